using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace Dramevan.Repositories.Migrations
{
    public sealed class ChangedMonthToDay : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("ServerConfig", "Days", c => c.Int(nullable: false));
            DropColumn("ServerConfig", "Months");
        }

        public override void Down()
        {
            AddColumn("ServerConfig", "Months", c => c.Int(nullable: false));
            DropColumn("ServerConfig", "Days");
        }

        string IMigrationMetadata.Id
        {
            get { return "201207040954434_ChangedMonthToDay"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return "H4sIAAAAAAAEAOy9B2AcSZYlJi9tynt/SvVK1+B0oQiAYBMk2JBAEOzBiM3mkuwdaUcjKasqgcplVmVdZhZAzO2dvPfee++999577733ujudTif33/8/XGZkAWz2zkrayZ4hgKrIHz9+fB8/Iv7Hv/cffPx7vFuU6WVeN0W1/Oyj3fHOR2m+nFazYnnx2Ufr9nz74KPf4+g3Th6fzhbv0p807fbQjt5cNp99NG/b1aO7d5vpPF9kzXhRTOuqqc7b8bRa3M1m1d29nZ2Du7s7d3MC8RHBStPHr9bLtljk/Af9eVItp/mqXWflF9UsLxv9nL55zVDTF9kib1bZNP/so+PLZvwqX1VN0VZ1kTcfpcdlkREer/Py/D2R2nkIpD6y3VGHp4RYe/3mepVzp599dEL/1tnLulrldXvtt6XWv1d+HXxAH5mWr/JzhXA2+yi9G753t/uifc17B0jQb8v23t5H6Yt1WWaTkj44z8om/yhdffroNVEg/zxfEn5tPnuZtW1eL/FuzoNQYjxafXo7ejy8u7MHetzNlsuqzVqa6R7iHTSFOG/yxaokFDYg3dbr/HbAPhDIqzybfbksrw2QJ1VV5tkyQsDNcN5kFwbE67YmafgofVa8y2fP8+VFO7dAvsjemU/2d3ZIKL5aFiQ9Ftn3Q/4nsxKNfujdFk1Bjd+PZI/vOlHZKEDramevan7otpsUqW7Y/kp4ATfz7w59tbz5e0UTfTKvN4F4Xi3XJw3WQPl8Xs5sBvcguiwt+czOGH6WvcumhmRcrUfRjr83v32v/rK4W+C0A1W32+7+u1vUUE1Dd3PZNVl/k7YdLAOP3IykINDaR5IchCbeeLsfRP/yZup3k/L9CjzzNm2ldrGSKf9id0xyhy5+bkR9P2+LyPc1lH8pJnUPkDJin9MebYhEg855681lRwh+OaEvH0r+/NnIqsvtdTy/2GsSU4S31+Y3ohW2jWPpNNiEbtHtfnM+WDbHClLTjjSgHTaMYey02Iew3e198X+XTqkbUdiO6fssotq7BJmS9Vh9kHMFSP3w9+/9qi/j1XaoOoC/rC8J//sPXkK/zmnIKPzd9f7WafT29+o3o51vzvRP2H3H/D92bufUsWS33w5+kryXx35jqeN2S9RR+fy/+70M6Xc5ugnMbsb4xO3QrZPDuzzZz9XuFIjxezmDqlj8E7k43+AlCxqiPYHn99zeNnHvQ/a7nGfQafJBToAj80GXu/9WK8ZsJO3z1+nPHgPphMRCvKA/12zqOHGjSY8yhdt8Af5q894/49P+rHGZm8BacNth0gOOG238Q54lnTQtm58XPgU/y/2q+E9L8kLiv0/fTvMzbnHyb7Mtyltdv5plNin1dRS0g38xzQGxawP7uPF8+z5vmmwBPf05pap7Vef4aK6vP8/P2y+XTonn7YR7W0+y6+TAI363qtzRtT4s6R3hkl/J+tmZzSPaOm6aaFsx61o8bXCHoyCI5venNqwpWc8j4OusaNKp12Rarkv5urz/76Fs9wt2uF6Nver14KyZhT7vhaKgn4gxmxxROSLWEkmum2aw/l0TLWfgJ6Z68hhLISlJbFPRmxbLtK6piCZTL24+nA+KW2g4o2s663zzNV/kSCusWWOjc3QaLyIpbHynbd4eeN5Hv8V2PTzezby8LPMRNwylhx6jeKsnPJvdsQCrC15xMvFFsvhZHDtHkNgzwgWw4NPLbdB0mBH6u2S7I7t9iouOp/v93MGF0eeHravIPZckYoW7DHt8cZ8bIcRsM/t/FoP5azi14ILqwcxv23BmPdzeY8xsWhbwuvDTyZiZ7D3oMRd9D2N4Yijt0TWbpvahxUwjfg2+47GdJ7m4Y7224/gPl7gaK3AYDeffnTOZ6ycahyR/OPLpZd1n6Gyd8A+BBdvpZtS1fiwOHcL/NxH8g6w3Nx226/jnmufgi+C10cGxF/DZa/htllJswi7Dve8jF12LDjSS6DUN8IC9uJMRt+v9/gfNxUyJyiAlunZXsajObtU5DnriVEb45q/lzY4xvpMNtuOEDufGWFLoNJiGoHxJvShaM3mnpjbxWVI4vG3yUv+tgrs1f522As8e5qUurDTBEj9lCiEG02IcWBFi3B4XJugEcmtwI0umOGDTfKNwASHIxfRCSzLjhZT9g6YPwo4MbAHkWsQ/HMyQ3gDEe08Dc3/J9w/nDTOS02E3T5C+YROYp+LoDyxOUKCv1ksCp90afrTbnjANte4vMo46FEOtKSk9X3A6u0eBxuCo2XTclJNEtyNdLQkZotjlRGQxoMFXpjSKQ1A3EGcwwerAU52+SDOHkbaTGcP5saCDRDNqH0Saa+LolM34YpQJlt5FQg3mcoUHFMjkfRqZY4saDGIzlg4k0kBCIUWmo6fCgBt6I0Smu5W8FLUKj/nA+mFC9vEOEQptzE8FgBrMT3ih8y7qBLoP5iBvJ+zXIEA+FN8vUUMw8JACRqPnDJCoS7N6KzF+DPjf48sNydctALiIRN4YwfUbw3KQbBe7GuOQbEjyzmm7jCPvd47uvp/N8kekHj+9Sk2m+atdZ+QUt1ZeN+eKLbLXCPLo39ZP09SqbYkTbrz9K3y3KZfPZR/O2XT26e7dh0M14UUzrqqnO2/G0WtzNZtXdvZ2dg7s7D+8uBMbdaTAV3ajH9kSKObvIO99S14Tps6Ju2qdZm02yhqblZLboNbs5ajIdDQRP/ek0jqt5Eb/bEI101qpqCkKaXu7GWR1Ylp4Xz2iIi5wCWIxWx9qf/wgAAvF6mpVZbZp4EfRJVa4Xy+GIevjtkFG7sPrfvi/kOMT3g/Qqz2ZfLsvrEJL79PaQ3mQXIRD+4Pbv/2RWrvMQgn70HjCKppiUXSjmwz6cx3eV+wzndNlUhd/j047e6PL/raTjBrf3PSTDzxm8v1hsfPtnRybwb/i+fHJ7CJ0YrotO5Ovbww7zpz7YzZnV/zdwkgS03xQ3xeL59+OoOISfHa5CX33Ocp/+v2a+fC/xg6bKy8e9/yxtevlnZ4I+XOyf5s20LlaMdADIftFPTW6CRzQw5O1Juvvi9vCwAHbZAWU+uz2UkzonZ6Br182H/69h46Es1nswMGeD359146/97DDt17cGQxC/rC9eZu08BGY/vD0cyfL2Qfmf3x7aV6tZn+nsh7eH8/8R5t2cS3sPFvZWI96fkTe9/LPDzrfXwT9HE7MxIfMe8+JWd95/Wja8+7MzK9+8knndkhP2pujZNffx7WFR1qUPyX54ezjfXMCKee/EmfzJ7SFAPR4vZ7Aky55I9L78f410DOZu30My4jBuIRZDL/7syMQ340v9v17fdZOe38DU2mXkrzvFwwB+dqb6//WTFCyof9AMbYJ0i/nZ/PrPzuxIn/058j+/PbSneZm3ORLNX5azvH4zz3qhXKTB+8J/M8/xtmS0vzvPl8/zphnqa0Pj2/dLf05pxp7Vec4J/ef5efvl8mnRvO3Ylg3tbt/b0+y66QyFP7k9hO9W9VvitKdFncP/7OR++9/+8GUxXI3pCOTA+vmtkiXhK7f3ybH8NOi4xRbb+yS7lXj6QCOSCrpZPL42im9kgexrovjeeJHKmhVAIj1rXqzL8rOPzrOy6WqUTQPvLs/1eaa3StdtYjlWP7F/21U6XSH7wl+6Y5pgIY5p0ehqXXfJTJp8lBIBLosZlsteXzdtvhijwfj1LypVdefj/fGOa/ZFtizOSfW8qd7mtOjK3x2XRdbIAux7rQg+vLuzdzefLe42zaz0Z9YzUYHXYSYr5ILHv1femz7T8lV+7nFEd4K6L9rXvHeAxGcfFbTYIJL3eU4TheQAOd1tXi/RKmd0P0rBKNkEy73KLJ0Oo/GFv5jmdeZgkQjcEtQHgXDLZwJiUgQgbjUiXj2T15eXWT2dZ/VH6RfZu+f58qKdE7vs7Oy8L166nvZNQzXra7cdrG8dNrLq4PrU/2f5FP9+4xMQWfKKsu6tMAyzDgJnvSx+0ToveNDnRV7/LMxvf7Xofec4TU3vP8dz7JadPmieb03FodWcHwYB35MzfkgCESwJfcOwg+Whbxi2yXHcVpFGjJfJtgsIpPDbAph+MwLbX335YTDZz4qUfgN6rg/ULuV8w4zhr+t8w6DtOs97ccwPnfOGQrP/z/Lfz4oC6URRN3P1B5idgZWSH8aEfLCc/qwIv7fA8l4y0IdkF1iG4dyGG26IZG6FCt78xtm0t8jyQfBvzbGxRYwfBrv+rOiPD/cVvgEN9J6kjy8u/H92Cn6YBBzO/v9/lnz+IsIHEbEP+mlsIeHrS8rTm9YKvj7olxvWBL6+1pYVga//fn8N4IMmaIjLvaxuoCd+/yBHWXSXRpHpThFlW5Wu6CFtata40y/WZVusSsovtNeffbQzHu/2Rt2FY6gQgee+CuF+qweUZC6vIRJZSeJKXivlo3vrIy/rYonERxmOo9PslpIMAluA3W+e5qt8CRGNj/Q2PTo/ot+vBd/RLTdRIUjp34YnjO14X96wNqc/p+6r/w/yyoaV/v/38IyfkP854R0vw/j7b842uvnttvMnuPddOMO7vXVD0uVsPFL4a9UShGmm2ayvgbGCdguMhrD5WeK1jTTTN75hZhtM+nPrfneR7PfPCat5sbeH0rB68tK2/pz6H///nLmGEtfa+P346hvnqzBH8HPNUoiV/9/PS5wf9jGQD/5/wD39zDc3+38727i06TfIPDf4R16q1ofnf/z/A4YYSkhz401s8fv/nPGFzdiqD/3hUdXPkhpxqWUfBe/TnxX++eHFYAOpc277/7rwy+Nci/c3qEy+QRb6uWehH64Kej82+qEbplPO+dA7Lb2R14abq1n+rKglizbJmn4chrde523A/S6klu83xNyvp/N8kdGqyaSiuZeUVC9n0LdeYa+B89vrMvg21l8QALxHXxJTbupPWtzQJxrd3K8vk70u/S9jvbnvb+5InMBeF/JxDLg4uzeB9R2KHnD/y1gXvmN0U0ee1uj1430X68bTmDf1YizsAINvYuzbAncJr4FOXIPhzkybmzsN1iwiLBZ8HWWyoEWnN0/rdMfZzxGmXutgxDekEwPbFs4Qdeo+6qnT7ltdBea97b7qukjhEG89/OFU6SAZbpldjQysy1PewNxX/y8hz6ZsYIQ0t04eBgMaUOc8ot53GwgTMUFdGN8ASYayVhFy3CrBFQyhb2F4BP7H/28igJqdjSOP5GG+wSH7lpLfkw++yUEGhm/jUAdzB9/ggPs2nN/2P/7gwffC3siwN4fGEYX1vlag50Pwi96nHzzMeJy2eYqHArpvcIa/uYGbVWQbUdjvHt8V70E/oD+Jc7KL/AuKNcqGP6U4Zk1vL2T9mUKpprhwIB4TzGXOGQsH1LQ5W55Xxgh1MDJNzNc6FV/kbTaj8OaYFNV5Nm1fYpG/aXi4P5mVa2pyupjks7Pll+t2tW5pyPliUgYmDgHZpv4f3+3h/PjLFf5qvokhEJoFDSH/cvlkXZQzi/ezrGy6q/sDIBDpfZ7T5zKXFDi2+cW1hfSiWt4SkJLvqQlQrQf65fJ1dpkzxChuN9MwpNjjp0V2UWcLn4LyiZGxjHr2uqAO/Ddcf/Qnsets8e7o/wkAAP//P93WqJWQAAA="; }
        }
    }
}
