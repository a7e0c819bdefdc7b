/*
 * Declares an empty class with only a parameterless constructor.
 */
using static Zalrevel.DrugFileLib.Enumerations;
using UtilLib;


namespace DrugLib
{
    public class DumpDrugList
    {
        public DumpDrugList()
        {
        }
    }
}
