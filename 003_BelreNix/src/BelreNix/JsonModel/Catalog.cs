/*
 * Holds a change timestamp and a list of path and file names. The constructor starts the list
 * empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace BelreNix.JsonModel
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
