/*
 * Declares two enumerations: the application sites, whose last member NumberOf equals the count of
 * sites before it (12), and the positions of the units held in UnitMap's unit list.
 */
using UtilLib;
using Zalrevel.DrugFileLib;
using static Zalrevel.DrugFileLib.Enumerations;

namespace DrugLib
{
    public enum DropEnum { NeckLeft = 0, NeckRight, ArmLeft, ArmRight, HandLeft, HandRight, FootLeft, FootRight, FemoralVeinLeft, FemoralVeinRight, TibiaLeft, TibiaRight, NumberOf };

    public enum UnitIndexEnum
    {
        /// <summary>
        /// Each member's value is the position of the matching Unit in UnitMap.unitList, which
        /// reads entries by casting these members to int. Adding, removing or reordering a member
        /// without making the same change to that array makes every lookup return the wrong unit.
        /// </summary>
        g, mg, ug, mol, mmol, l, ml, g_kgPt, mg_kgPt, ug_kgPt, mol_kgPt, mmol_kgPt, g_l, g_ml, mg_l,
        mg_ml, ug_l, ug_ml, mol_l, mol_ml, mmol_l, mmol_ml, g_kgPt_l, g_kgPt_ml, mg_kgPt_l, mg_kgPt_ml, ug_kgPt_l,
        ug_kgPt_ml, mol_kgPt_l, mol_kgPt_ml, mmol_kgPt_l, mmol_kgPt_ml, iu, iu_ml, iu_kgPt_ml, u, u_ml, l_hr,
        ml_hr, l_minute, ml_minute, l_s, ml_s, procent, empty, ul, ug_kgPt_minute, ug_minute, mg_hr, mg_minute, 
        ug_kgPt_hr, ul_hr, ul_minute, ul_s, g_hr, g_minute, ug_hr, mol_hr, mol_minute, mmol_hr, mmol_minute, iu_hr, 
        iu_minute, g_kgPt_hr, g_kgPt_minute, mg_kgPt_hr, mg_kgPt_minute, mol_kgPt_hr, mol_kgPt_minute, mmol_kgPt_hr,
        mmol_kgPt_minute, iu_kgPt_hr, iu_kgPt_minute, iu_kgPt, cm2, mcg_hr, mcg_hr_cm2, inch, mg_inch
    }    
}
