using System;
using System.Collections.Generic;

namespace DrugLib
{
    /// <summary>
    /// Sorts drugs by their translated name
    /// </summary>
    public class DrugSortingClass : IComparer<Drug>
    {
        public int Compare(Drug x, Drug y)
        {
            return String.Compare(x.getTranslatedName(), y.getTranslatedName(), StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
