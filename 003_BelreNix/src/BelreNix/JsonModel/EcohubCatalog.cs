/*
 * Describes one catalog entry by its tag, meta and group text, with separate URLs to read, update
 * and delete it.
 */
namespace BelreNix.JsonModel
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
