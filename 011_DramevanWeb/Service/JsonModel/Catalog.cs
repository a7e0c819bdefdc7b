// The server's side of the JSON contract; 003 holds the client's copy as BelreNix.JsonModel (Catalog.cs).
using System;
using System.Collections.Generic;

namespace Dramevan.Web.JsonModel
{
    public class Catalog
    {
        public DateTime ChangeDate { get; set; }
        public List<String> PathAndFileNames { get; set; }

        public Catalog()
        {
            PathAndFileNames = new List<string>();
        }
    }
}
