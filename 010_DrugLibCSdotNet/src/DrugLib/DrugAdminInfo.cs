using System;
using UtilLib;
using Zalrevel.DrugFileLib;
using static Zalrevel.DrugFileLib.Enumerations;

namespace DrugLib
{
    /// <summary>
    /// One administration route of a drug (from a DrugAdminInfo of the drug library file), and the conversion of its doses to and from g/kg/s.
    /// </summary>
    public class DrugAdminInfo
    {
        /// <summary>
        /// Weight of the patient that doses per kg and g/kg/s refer to
        /// </summary>
        static UnitValue patientWeight = new UnitValue(75, Unit.kgPt);

        public DrugEnum drugEnum;
        public AdminTypeEnum adminType;
        public AdminUnitTypeEnum unitType;
        public int edition;
        public bool inDemo;
        public string drugRFID;
        public int displayDecimals;
        public FocusPictureTypeEnum focusPicture;
        public UnitValue maxValue;
        public UnitValue concentration;
        public UnitValue defaultValue;

        public DrugAdminInfo(DrugAdminInfoType xml, UnitValue maxValue_)
        {
            drugEnum = xml.DrugId;
            adminType = xml.AdminType;
            unitType = xml.UnitType;
            edition = xml.IsValidEdition ? (int)xml.Edition : 0;
            inDemo = xml.InDemo;
            drugRFID = xml.DrugRFID;
            displayDecimals = xml.DisplayDecimals.IntValue();
            focusPicture = xml.FocusPicture;
            maxValue = maxValue_;
        }

        DrugAdminInfo()
        {
        }

        public static void setPatientWeight(UnitValue weight)
        {
            patientWeight = weight;
        }

        public static UnitValue getPatientWeight()
        {
            return patientWeight;
        }

        public DrugAdminInfo DeepCopy()
        {
            DrugAdminInfo copy = (DrugAdminInfo)MemberwiseClone();
            copy.maxValue = copyOf(maxValue);
            copy.concentration = copyOf(concentration);
            copy.defaultValue = copyOf(defaultValue);
            return copy;
        }

        static UnitValue copyOf(UnitValue value)
        {
            return value == null ? null : new UnitValue(value);
        }

        /// <summary>
        /// The patient weight in kg
        /// </summary>
        static double patientKg()
        {
            return patientWeight.getAsIsoValue().value / 1000.0;
        }

        /// <summary>
        /// Converts a dose (or rate) of this route to ISO units of the whole patient: volumes are multiplied by the concentration, amounts per kg by the patient weight.
        /// </summary>
        public UnitValue normalizeUnit(UnitValue unitValue)
        {
            UnitValue uv = unitValue;
            if (uv.unit.unitIsVolume() && concentration != null && concentration.value != 0)
            {
                uv = uv.mul(concentration);
            }
            if (uv.unit.unitIsPrPt())
            {
                uv = uv.mul(new UnitValue(patientKg(), Unit.kgPt));
            }
            return uv.getAsIsoValue();
        }

        /// <summary>
        /// Converts a value in the ISO units of normalizeUnit to the target unit.
        /// </summary>
        public UnitValue denormalizeUnit(double isoWeight, Unit targetUnit)
        {
            return new UnitValue(isoWeight / normalizeUnit(new UnitValue(1, targetUnit)).value, targetUnit);
        }

        /// <summary>
        /// Grams (per second) for the whole patient: normalized, with moles converted by the drug's gram per mol
        /// </summary>
        UnitValue toGrams(UnitValue unitValue)
        {
            UnitValue uv = normalizeUnit(unitValue);
            UnitValue gramPrMol = DrugListManager.gramPrMol(drugEnum);
            if (uv.unit.unitIsMol() && gramPrMol != null)
            {
                uv = uv.mul(gramPrMol).getAsIsoValue();
            }
            return uv;
        }

        public UnitValue convertToGramPerKgPerSecond(UnitValue unitValue)
        {
            UnitValue uv = toGrams(unitValue);
            return new UnitValue(uv.value / patientKg(), uv.unit.dividend().div(Unit.kgPt).div(uv.unit.divisor()));
        }

        public UnitValue convertFromGramPerKgPerSecond(double isoWeight, Unit targetUnit)
        {
            return new UnitValue(isoWeight * patientKg() / toGrams(new UnitValue(1, targetUnit)).value, targetUnit);
        }
    }
}
