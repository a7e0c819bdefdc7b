/*
 * Moves every member of the "Admin" role into a new "Administrator" role and then deletes "Admin",
 * using the ASP.NET Membership and Roles providers rather than schema operations. Up first checks
 * whether "Administrator" exists. If it does, nothing else happens. Otherwise it creates the role,
 * pages through the membership store, and moves each user who is in "Admin". Deleting "Admin"
 * comes last, after it has been emptied. The explicit IMigrationMetadata members give Entity
 * Framework this migration's identity and model data.
 */
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace Dramevan.Repositories.Migrations
{
    public sealed class ChangeRoleFromAdminToAdministrator : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            // The existing "Administrator" role works as the marker that this conversion already
            // ran. In that case Up returns early and leaves any "Admin" role and its members as
            // they are.
            if (!System.Web.Security.Roles.RoleExists("Administrator"))
            {
                System.Web.Security.Roles.CreateRole("Administrator");
            }
            else
            {
                // Returning here skips both the user loop and the DeleteRole call, so re-running
                // Up does nothing.
                return;
            }
            int nrOfUsers;
            // Only page index 0 with a page size of 10000 is read, so at most 10000 users are
            // visited in this pass. The total count written to nrOfUsers is not consulted
            // afterwards.
            var users = System.Web.Security.Membership.GetAllUsers(0, 10000, out nrOfUsers);
            foreach(System.Web.Security.MembershipUser user in users)
            {
                // Only users currently holding "Admin" are changed. Every other user is left
                // alone, including one who already has some unrelated role.
                if (System.Web.Security.Roles.IsUserInRole(user.UserName, "Admin"))
                {
                    // Adding the new role before removing the old one means a user is never left
                    // with neither role if a call between the two fails.
                    System.Web.Security.Roles.AddUserToRole(user.UserName, "Administrator");
                    // The role must be emptied here because the single-argument Roles.DeleteRole
                    // below throws when the role still has members.
                    System.Web.Security.Roles.RemoveUserFromRole(user.UserName, "Admin");
                }


            }
            // This runs only after the loop has stripped "Admin" from every user it visited. If
            // any member remains outside the visited page, the delete will fail with an exception.
            System.Web.Security.Roles.DeleteRole("Admin");
        }

        /// <summary>
        /// Entity Framework orders migrations and records them in its history table by this Id. It
        /// matches the timestamped file name and must stay unique and unchanged once applied.
        /// </summary>
        string IMigrationMetadata.Id
        {
            get { return "201207031345581_ChangeRoleFromAdminToAdministrator"; }
        }

        /// <summary>
        /// A null Source means no model snapshot is supplied for the state before this migration.
        /// </summary>
        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        /// <summary>
        /// Entity Framework uses this compressed, Base64-encoded model snapshot to compare against
        /// the current model. Any edit to it would make that comparison report model changes.
        /// </summary>
        string IMigrationMetadata.Target
        {
            get { return "H4sIAAAAAAAC/+1dWW/cthZ+z68YzOMF6nFyi6AN7BSulyK4sR143PbRoEecMREtU0lj2P++pDSSuIukqGVy/RLEFPlxOzwkD8+c7+S3lyicPcM0Q0l8On9/dDyfwXiVBCjenM53+fqnX+a/fX53chlEL7O/qmwfSDZcMM5O5095vv20WGSrJxiB7ChCqzTJknV+tEqiBQiSxYfj418W748XEEPMP7+bzU7udnGOIkj+j/86T+IV3OY7EF4nAQyzMhl/WBaQsxsQwWwLVvB0fvacHd3BbZKhPEkRzOazsxAB3IglDNeWLTr+lbRoXtWG67vErcpf71+3sKjzdH4Bn9EKfkuTLUzzVyorzvw/+Er/jVOqfHdwvS//JZjPFkypBVesLkSVIA3A/4vz/36Yz252YQgeQ5ywBmEG57Ptx09L3Hn4B4xhCnIYfAN5DtOYlIVFB/bj8Gn70Wwofl0cfyBDsQBxnOQgxzPMN5trZTku9zDahrgFmjbn6Q4aYXXDuIMguI3D1wrj9yQJIYglo6eFuQebCmGZp3gBzGdX6AUGX2G8yZ9qjGvwUqX8fHyMF8KfMcILpm6qVdP/AiHJM3StKEM4r+143YBntCkERDqJVeLtlmQpeoZX6B0MiyLZE9qWC/WIzf6gK32VJtFdEgp1aAo9LJNduiKdS2xL3oN0A3Om2yeLRi2Y6woK9U1tyKWkvc1aMHqEh14+5N+eKzUVu28gzdEKbUGcvwnagPMjVkrNBFE7HcV7iaJdqTcboD92KHDX0Vz7pIqZyvMg5G9UsSaboHx1eTuoW751b7JfnYXwaExIPzVyPOwUGa2VKaiNC5itUrQtZ3bguvHkkBpH6ffZKkfPsOOJ/Qo843tg3hXmPIVktVYoF/iPexRBaxis+rJxRvM8BFk2Ss3LFYxBipJxKofpM0yHqVq5sV6hUHHPaZTfwz5Ts4fy34SNU8gg2S0N9/vW1rF5pY2ks+jayuSzbPKXOMMjv8JbaGuLmazSBlM5dO2ls1k29w6ukpQYylpbS+eUNrbJoGsrlavD0YlI09t5qfNBm7+Pphvc+qeRVOAoVf+5Dbxsmy67r6mwN8v7TeQnaL6oNdr0bwe+FMUyxztkKeDd1s1lHLTB+LC/G1nOcdERDC7501kckO0sHvcEWI6h9BBQC/hDlanZ//lvwtYvZOhsn35Tgl7vnyNZDEJI7Zd+H2+Q9snmQczLP9AIWRTPMWK+zsJdPUi+Cfmw8ulDsqq5M5AwZVaFpKnzd5C48th9nsRrtHmTtzHsMVKtiA9B4DYMYHr/BOKOyr1EvH+CBDDLCfTfTzD+CrPMAzr+c4Wn5SqFcEmcW77CdX4bX6Dse6eT2HUS509ZJ4i/k/Q7nrMLlEJyb3odfCovY5L1fBeAjmO8B0qiCBaGrU5gX7HuiDN4tsEzRvA6wi2jfFsul4lcxfb9e1Nm3ITjvgy+Aq4B7sHNLnpspAOP1PuPtkJWHHKLvt5+n4iY7Vfjm5j5tiuchwg32QfGKPv3PXzJhzee4hnaZcO/1pVrYLl7jBCWt+AahSHK8GU/Drpt3T5NqWdZlqxQIZhS/y2d2x7Txss4mDm78JUTIzoN4hnZhTnahmiFm346fz/nFAg+SxXntxnRgcRn+RxkKxAII4g7H3RubnWRUDaX8VZjW/4fvkVY5cGUaB8Q4vtFlqcAxbmgHlFMHtlC15Fl8cwULhmtumLuwwXcwpjoTNexM2iQ6D8oNK9uBjvHLUN6sqCEXbsEdA5SCikycpZq5IZ26GuTFLNKJMIp+Hb1tZhcZNmgL31Lr8GcGTRB4hE4uMAKLggKAVK7IzRSQ/lyDaB9lf4PVIuKp+w+9KlqOPoWPFWnDeplz5FjChrjTdI+u3LPkgmIndSVxVFVdxRC2RgNKIuykTgokaTdhdonXuo6ZCKQx0dH79WbdIvXEVUD5bWgFSzzsVC932iPvhoLO3/QtRuJticg42O/x8OzsrPDHJWVg2F8MB5ljQnv24oZV791N1PdOIOYH3yVT+StEjruIVfV7r6FTTUP05YyuStlu5qVuVVO4GAh8eN0WgYdDxXi6Ax4pBDHYPoHiranau1uZ/Bszaus2qHBYXNtf/UeY5NtHYRhNtvWwTFWh/SP4HuWx9JKi0vkOD9Mqyee54wkEes5Jw8k9xLmSl+MxuqrkIKFOSD3q+0WaMYaqq+F/WWCgMtcwYyRiCi0oJVmMT1io41kYPTuosfZ/zZEQCitG/qyzO8gBAT6HqHHoX+hIMBQO5KJTCjn36x4taTUctToxZYJop10JDPEfNZDVa/jIkr9RQ/QeCEICNWTKIdAaQHVqtOGTqDKW8dd4DRZlyeceiBkOmjhoaJqP1NVxA0Ld2BjR7l9ArQ/kRaH3PTBwPrJgOotqyMXTrCSQRQVZsehE38OJ46X1l5tZrGmusBo6IU5lGQ09i32NwTsrGlHQmlQtTKpdhoXqS3UTAY7jRKzv2kHSWXiszHydRoimU2PAmR60nGAlN7YKp2vv6tYmf4ENduuxdV3EPPNwX6QxJ9eiKOjNV+ZGbCoLtCHqIU5knIwfC4kum3adaQwsFiYWDqtIoltxGSEXdeQxu9ctZbM7v9OFgBBAqiz8MIZ3ediq5yF6mtoHa1vUYbr2wf1W8ij+p1cg+2WTF9dbJ8wW5YR/s5/WtrH8YtKjMUqm6vvy3VFWAODDeS+kgN6AK9QWjp6PwJyoj8PIiFb6327qkdx7RZmsboMVOWqiBxitMMjTTxCeiyvcP/IhaLoKlQei4XyRchFEIJU4kd5noS7KFYaYNSFRTMJDdVqRGkDlgNaATXRA2mgJtUYqIgfSGMUCcbF9/YQGkBmItFCVHH9GJAqUYA5WXASwxuwBOnkjd2szFsviJZLp/PSUIXfc1glOqgeFwzt5SbKt8YHTg3MWN1oTLU5TgdXegnTOGXKJKRMf2OykCtVfD0jSdIV7kV2jOdEBSBxWaPR2j3a1NDs2w2Nqn3VGV1+StuHJxmS2H3s5EgK0IssNYHkmG2xTp3EPNH3iy5TpAhTZzQ7mrLTXORMyDl2c6E+2CzsJooct66bD8Zw1Q/zaaQqzRikCQxHwzSpxkD1LyponDrRHIYKDccgUenmYE2wNwarSTafOyZ6GzN5zBdzQOoXwAwclT4JzaGwLlvoDCGOlpG2kJbqRU84b7jKA2QV4oo5PFaJliIiItHpxmB1DCoaqU7sa5mPIbBa+7aF2CoiYhkJr6bsuFvdGBOiM5RazIc8BJbRdKiLHoZCoUJhMWhNsjFUHQyLBqoThzcqlRGxGGNQkWJxE+OiW7H3MO7jhEw7Hsw4rjabYZaBlwOqh0P8PgoUK6j7xAnJQ/OE0V0wpBGeLAREWf7/b/dSBjCyvjqrgUwuz7rS/exiLjcU/Srkog6JK5LLYAmvCUEkVqXJbL73aGITMduQJp9xZVXEIhq4SjMGEWMW0XDiV4tzRROLiD1aNOm2YLUnoASw/mYMKsYlomHFr+YLhYpQxCwUKn0SqkwWuchWi8kxDBSYqmAvuosOSSSZ5SLdfOHRQYaY1Ud/sDsW1bGGhMNR/WUSIlOvsy4yIwtlZCQzqoKHcWtrAg2x1scq1RJIZshs0s0vXEX8IObCVaTYXEaLWEDcTbRIs7Dz6iL7sJZfXc6DNFyxPkOqhxrWpdPoTYYtYmyUIi5SysUg8/8URstoNdKYsl8BUa1wbZ/qV0mu2kLXKHwWD1Dxo7cvGQkbVYeMMu0z7zwmiIrgQ8blqIW08iVjncZO9h5crWyxgkdXmWU+wz1/RgHx5lq+ZjmMjkiGo+U/4f42Ao9+JgS3VbZrEKM1PlHfJ99hfDovvrnyztbx4bIsCCdLPovIQbE1Mp5tOFU5aWxRV6eQ9fYIPGHsI8o7kMXGzyBdPYFUEiXOnQvWGyhL9dra0wPjO+1PUkWeUk7OHFlKfU0sHaXRDXPyHKN9TG73YbOg/nSQGFk40F2M/tlBVPR4jcitzMcKHpVCs4+p5akv+10VYzFb2gnDMAtAQmLpC1rCUekLmqUAcTgD8PSTDhBcxFbit5B7oZ70NUgCs6S3iZUQR3rDFngI+tUFw1Pq9aE/u289rbR4fie4D2SO1M55Qbqs66mT2h3KeYyzTrRL8qHx13VdlX2sdIHXznXpcLx2MpjuRgJbVjt/VwUpaV2/29MY3G996IrOB7Z+zr4MHZtnA8s4nGbTVPTT5+bq5VTm6SxrRZnlsLYM6bIckNupshyUO0uU5QCgosnyNTsiC5bD0MkZsByAVOxXDlAi81W/6mAUYqs+NIFISOVL1iR8U1kEwtBhWcgop/qd31EYpQ7l/s2zQvnB62M3ogmgvF0EGX4nbyYxA/omh5Xj02TgKQC8p0DvTUjRMWLODsx1NPFQ2l5iGHuOVTyufKh/VDARORkwxnDvpG+TonSTvM6Pzt02sBRqI+X8gBRsZZzWMajQpM0ZlE+oNQ5JfyxqB0iXZsdiNSKxxFjipIuZMq4kTYd3ypBzb0TpKYPMD8up17u8yENz/DAEZV7YyGhuAAfqsekLgS7QhU4UHiZNpGV8Me9DWVBEEIMRFg10ideE4fgRqLBG3GHGEJoB1YyV4Ay64cgJg8Q4xxY0PwasQeWPbE7nwWOCJ7y0W7aFmzbmFrKjFmptipYaREMg1MZEJKtYx5DQwlVkQlXUUqWUwUNNaNTCZySrTB3qXUp4pOQ7kmFLyTfUVEgtTEiyGjTsDEqqJD1TkqwWdfh6ayYltWxndjRLBixL6rpU8em7UTFJxcsvWZOsiv3HzJDKScfkJINXxHYYi+HDicmD3wdkYeUPl5hBQ8AwpaGZCvuXeU9NbfBGUdgPjMGL3sCl0ZzNGLtUEAdCSaVghZlQ571Skjl0lz4UNZFiD4FKy6Gz4lmND+UwLfYnpy1TOChyQTunz+7kMLO+Om1MNCREg8D35V1MPGeKPy5ghjZ1cRLdIoYr+qJc5/gSr5Nqv2GbUuXgveZgDgJ8iT7D+mgNVnnhp5plRS+Lrep0fhk9wuBLfLvLt7scdxVGjwylDLnya2ovaJSY9p6UO2HWvfW4hYj4GN3Gv+9QGNRNvhJ9jBQIxJKw934js5cTL7jNaw10k8RmOPtxq40f9aXiNl4C4u+vaFnr4DFjdXKBwCYFETV0ZUK1mgCutYHH4FT+pqrP77BkBtHL538BHJRHEzq7AAA="; }
        }
    }
}
