using Zalrevel.DrugFileLib;
using static Zalrevel.DrugFileLib.Enumerations;

namespace DrugLib
{
    /// <summary>
    /// The facts of one drug (from a DrugInfo of the drug library file)
    /// </summary>
    public class DrugInformation
    {
        public string displayName;
        public DrugCategoryEnum cat;
        public UnitValue gramPrMol;
        public string variableConcentration;
        public string variableConcentrationNebulizer;
        public bool convertVolumeToAmount;
        public string variableBase;
        public bool inEdition;
        public bool inDemo;

        public DrugInformation(DrugInfoType xml)
        {
            displayName = xml.DisplayName;
            cat = xml.Category;
            variableConcentration = xml.VariableConcentration;
            variableConcentrationNebulizer = xml.VariableConcentrationNebulizer;
            convertVolumeToAmount = xml.ConvertVolumeToAmount;
            variableBase = xml.VariableBase;
            inEdition = xml.InEdition;
            inDemo = xml.InDemo;
        }
    }
}
