/*
 * Declares three enumerations numbered from zero by default; UnitSetEnum has no access modifier,
 * so it is internal to this assembly, while UnitTypeEnum and VersionEnum are public.
 */
using UtilLib;

namespace DrugLib
    {
    //---------------------------------------------------------------------------------------

    // Unit set categories.
    enum UnitSetEnum
        {
        /// <summary>
        /// Members take consecutive values, so UNIT_SET_EMPTY is 0.
        /// </summary>
        UNIT_SET_EMPTY,
        UNIT_SET_MASS_AND_MASS_KGPT,
        UNIT_SET_MASS_L_AND_MASS_KGPT_L,
        UNIT_SET_PROCENT,
        UNIT_SET_IU_AND_ML,
        UNIT_SET_IU_ML,
        UNIT_SET_U_AND_ML,
        UNIT_SET_U_ML,
        UNIT_SET_L_TIME,
        UNIT_SET_IU_L_AND_IU_KGPT_L,
        UNIT_SET_G_L_AND_G_KGPT_L,
        UNIT_SET_G,
        UNIT_SET_G_L,
        UNIT_SET_MASS_AND_L_TIME,
        UNIT_SET_RATE_IU,
        UNIT_SET_RATE_G,
        UNIT_SET_RATE,
        /// <summary>
        /// Its value, 17, equals the number of members above it.
        /// </summary>
        UNIT_SET_LAST
        }


    public enum UnitTypeEnum
        {
        UNITS_BOLUS,
        UNITS_PROCENT,
        UNITS_IU,
        UNITS_U,
        UNITS_RATES,        // Typ mmol/l/h eller BE
        UNITS_RATES_IU,     // Ergotamine IE/t
        UNITS_RATES_GRAM,   // Heparin g/t
        UNITS_GRAM,
        UNITS_MASS_AND_L_TIME,  // Heparin µg/kg/h
        UNITS_DERMAL,
        /// <summary>
        /// Its value, 10, equals the count of unit types above it.
        /// </summary>
        UNITS_NUMBER_OF
        }


    public enum VersionEnum
        {
        BASIC,
        STANDARD,
        PROFESSIONAL,
        TELDAFEN,
        /// <summary>
        /// Its value, 4, equals the count of versions above it.
        /// </summary>
        NUMBER_OF
        }
    }   // namespace DrugLib
