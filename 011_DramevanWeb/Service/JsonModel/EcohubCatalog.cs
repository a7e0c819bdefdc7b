// The server's side of the JSON contract; 003 holds the client's copy as BelreNix.JsonModel (EcohubCatalog.cs).
namespace Dramevan.Web.JsonModel
{
    public class EcohubCatalog
    {
        public string Tag { get; set; }

        public string Meta { get; set; }

        public string Group { get; set; }

        public string ReadUrl { get; set; }

        public string UpdateUrl { get; set; }

        public string DeleteUrl { get; set; }
    }
}
