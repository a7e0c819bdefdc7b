/*
 * getIsDrugInCurrentEdition returns true for whatever edition value is passed.
 */
namespace UtilLib
{
    public class DrugConfiguration
    {
        public static bool getIsDrugInCurrentEdition(int edition)
        {
            return true;
        }
    }
}
