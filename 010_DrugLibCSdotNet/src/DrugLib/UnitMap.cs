/*
 * Turns a fixed table of Unit objects into the lists of unit texts offered for each administration
 * unit type, and maps a unit's text back to its Unit. Each Unit in unitList is reached through a
 * UnitIndexEnum member cast to int, so the two sequences must stay in step. The constructor
 * renders the chosen entries once into numbered string groups. The two lookup methods then only
 * pick a group by AdminUnitTypeEnum, and getUnitFromString scans unitList by rendered text. One
 * shared instance is created lazily through Instance, but the public constructor also allows
 * separate ones.
 */
using System;
using System.Linq;

using static Zalrevel.DrugFileLib.Enumerations;

namespace DrugLib
{
    public class UnitMap
    {
        /// <summary>
        /// Backing field for Instance. It stays null until Instance is first read.
        /// </summary>
        static UnitMap instance;

        /// <summary>
        /// The first read builds the map, and every later read returns that same object. Because of
        /// this, the group arrays it hands out are shared by all callers.
        /// </summary>
        public static UnitMap Instance
        {
            get 
            {
                if (instance == null)
                {
                    instance = new UnitMap();
                }
                return instance;
            }            
        }

        /// <summary>
        /// Groups of unit texts with indices 0 to 16. The constructor fills each slot, and the
        /// lookup methods return the stored arrays themselves.
        /// </summary>
        private string[][] enumerations;

        /// <summary>
        /// Entry n is the unit named by the UnitIndexEnum member with value n. Compound entries are
        /// built with div, so g.div(kgPt).div(l) holds three elements in that order. That order
        /// decides the rendered text, because Unit.toString walks the elements in list order. The
        /// ug_hr and mcg_hr entries are built identically and render to the same text.
        /// </summary>
        Unit[] unitList = new Unit[]
        {
            Unit.g,
            Unit.mg,
            Unit.ug,
            Unit.mol,
            Unit.mmol,
            Unit.l,
            Unit.ml,

            Unit.g.div(Unit.kgPt),
            Unit.mg.div(Unit.kgPt),
            Unit.ug.div(Unit.kgPt),
            Unit.mol.div(Unit.kgPt),
            Unit.mmol.div(Unit.kgPt),

            Unit.g.div(Unit.l),
            Unit.g.div(Unit.ml),
            Unit.mg.div(Unit.l),
            Unit.mg.div(Unit.ml),
            Unit.ug.div(Unit.l),
            Unit.ug.div(Unit.ml),
            Unit.mol.div(Unit.l),
            Unit.mol.div(Unit.ml),
            Unit.mmol.div(Unit.l),
            Unit.mmol.div(Unit.ml),

            Unit.g.div(Unit.kgPt).div(Unit.l),
            Unit.g.div(Unit.kgPt).div(Unit.ml),
            Unit.mg.div(Unit.kgPt).div(Unit.l),
            Unit.mg.div(Unit.kgPt).div(Unit.ml),
            Unit.ug.div(Unit.kgPt).div(Unit.l),
            Unit.ug.div(Unit.kgPt).div(Unit.ml),
            Unit.mol.div(Unit.kgPt).div(Unit.l),
            Unit.mol.div(Unit.kgPt).div(Unit.ml),
            Unit.mmol.div(Unit.kgPt).div(Unit.l),
            Unit.mmol.div(Unit.kgPt).div(Unit.ml),

            Unit.iu,
            Unit.iu.div(Unit.ml),
            Unit.iu.div(Unit.kgPt).div(Unit.ml),
            
            Unit.u,
            Unit.u.div(Unit.ml),

            Unit.l.div(Unit.hr),
            Unit.ml.div(Unit.hr),
            Unit.l.div(Unit.minute),
            Unit.ml.div(Unit.minute),
            Unit.l.div(Unit.s),
            Unit.ml.div(Unit.s),
            
            Unit.procent,
            new Unit(),
			Unit.ul,
            Unit.ug.div(Unit.kgPt).div(Unit.minute),
            Unit.ug.div(Unit.minute),
            Unit.mg.div(Unit.hr),
            Unit.mg.div(Unit.minute),
            Unit.ug.div(Unit.kgPt).div(Unit.hr),
            Unit.ul.div(Unit.hr),
            Unit.ul.div(Unit.minute),
            Unit.ul.div(Unit.s),

            Unit.g.div(Unit.hr),
            Unit.g.div(Unit.minute),
            Unit.ug.div(Unit.hr),

            Unit.mol.div(Unit.hr),
            Unit.mol.div(Unit.minute),

            Unit.mmol.div(Unit.hr),
            Unit.mmol.div(Unit.minute),

            Unit.iu.div(Unit.hr),
            Unit.iu.div(Unit.minute),

            Unit.g.div(Unit.kgPt).div(Unit.hr),
            Unit.g.div(Unit.kgPt).div(Unit.minute),

            Unit.mg.div(Unit.kgPt).div(Unit.hr),
            Unit.mg.div(Unit.kgPt).div(Unit.minute),

            Unit.mol.div(Unit.kgPt).div(Unit.hr),
            Unit.mol.div(Unit.kgPt).div(Unit.minute),

            Unit.mmol.div(Unit.kgPt).div(Unit.hr),
            Unit.mmol.div(Unit.kgPt).div(Unit.minute),

            Unit.iu.div(Unit.kgPt).div(Unit.hr),
            Unit.iu.div(Unit.kgPt).div(Unit.minute),

            Unit.iu.div(Unit.kgPt),
            
            new Unit(new UnitElement(UnitEnum.UNIT_CM, UnitPrefixEnum.NONE, 2)),
            Unit.ug.div(Unit.hr),
            Unit.ug.div(Unit.hr).div(new Unit(new UnitElement(UnitEnum.UNIT_CM, UnitPrefixEnum.NONE, 2))),

            Unit.inch,
            Unit.mg.div(Unit.inch)

        };

        /// <summary>
        /// Renders each selected entry with Unit.toString once. The groups therefore hold plain
        /// strings, and later changes to a Unit object do not change them.
        /// </summary>
        public UnitMap()
        {
            // Seventeen slots. The assignments below fill slots 16, 15 and 14 last, in that order,
            // but every index from 0 to 16 receives an array.
            enumerations = new string[17][];
            // Group 0 holds only the element-less Unit. Both lookup methods return it for any type
            // they do not list.
            enumerations[0] = new string[] { unitList[(int)UnitIndexEnum.empty].toString() };
            // Group 1, returned for UNITS_BOLUS doses. It lists plain amounts and volumes, then
            // the per-patient-weight amounts. Here ul comes right after ml, even though its
            // unitList position is much later.
            enumerations[1] = new string[] { 
                unitList[(int)UnitIndexEnum.g].toString(), 
                unitList[(int)UnitIndexEnum.mg].toString(), 
                unitList[(int)UnitIndexEnum.ug].toString(), 
                unitList[(int)UnitIndexEnum.mol].toString(), 
                unitList[(int)UnitIndexEnum.mmol].toString(),
                unitList[(int)UnitIndexEnum.l].toString(),
                unitList[(int)UnitIndexEnum.ml].toString(),
                unitList[(int)UnitIndexEnum.ul].toString(),
                unitList[(int)UnitIndexEnum.g_kgPt].toString(),
                unitList[(int)UnitIndexEnum.mg_kgPt].toString(), 
                unitList[(int)UnitIndexEnum.ug_kgPt].toString(), 
                unitList[(int)UnitIndexEnum.mol_kgPt].toString(), 
                unitList[(int)UnitIndexEnum.mmol_kgPt].toString() 
            };
            // Group 2, the concentration choices for both UNITS_BOLUS and UNITS_RATES. Each amount
            // is listed per l and then per ml, including mol and mmol, followed by the same
            // amounts per patient weight.
            enumerations[2] = new string[] {
                unitList[(int)UnitIndexEnum.g_l].toString(),
                unitList[(int)UnitIndexEnum.g_ml].toString(),
                unitList[(int)UnitIndexEnum.mg_l].toString(),
                unitList[(int)UnitIndexEnum.mg_ml].toString(),
                unitList[(int)UnitIndexEnum.ug_l].toString(),
                unitList[(int)UnitIndexEnum.ug_ml].toString(),
                unitList[(int)UnitIndexEnum.mol_l].toString(),
                unitList[(int)UnitIndexEnum.mol_ml].toString(),
                unitList[(int)UnitIndexEnum.mmol_l].toString(),
                unitList[(int)UnitIndexEnum.mmol_ml].toString(),
                unitList[(int)UnitIndexEnum.g_kgPt_l].toString(),
                unitList[(int)UnitIndexEnum.g_kgPt_ml].toString(),
                unitList[(int)UnitIndexEnum.mg_kgPt_l].toString(),
                unitList[(int)UnitIndexEnum.mg_kgPt_ml].toString(),
                unitList[(int)UnitIndexEnum.ug_kgPt_l].toString(),
                unitList[(int)UnitIndexEnum.ug_kgPt_ml].toString(),
                unitList[(int)UnitIndexEnum.mol_kgPt_l].toString(),
                unitList[(int)UnitIndexEnum.mol_kgPt_ml].toString(),
                unitList[(int)UnitIndexEnum.mmol_kgPt_l].toString(),
                unitList[(int)UnitIndexEnum.mmol_kgPt_ml].toString()
            };
            // Group 3, returned for UNITS_PROCENT doses. For the same type the concentration
            // lookup returns group 0 instead.
            enumerations[3] = new string[] {
                unitList[(int)UnitIndexEnum.procent].toString()
            };
            // Group 4, for UNITS_IU doses. It offers ml alongside the IU amounts.
            enumerations[4] = new string[] {
                unitList[(int)UnitIndexEnum.iu].toString(),
                unitList[(int)UnitIndexEnum.ml].toString(),
                unitList[(int)UnitIndexEnum.iu_kgPt].toString()
            };
            // Group 5, the IU concentrations for UNITS_IU. Group 9 lists the same two texts for
            // UNITS_RATES_IU.
            enumerations[5] = new string[] {
                unitList[(int)UnitIndexEnum.iu_ml].toString(),
                unitList[(int)UnitIndexEnum.iu_kgPt_ml].toString()
            };
            // Group 6, for UNITS_U doses: U or ml. Its concentration counterpart is group 7.
            enumerations[6] = new string[] {
                unitList[(int)UnitIndexEnum.u].toString(),
                unitList[(int)UnitIndexEnum.ml].toString()
            };
            // Group 7, the single U per ml concentration.
            enumerations[7] = new string[] {
                unitList[(int)UnitIndexEnum.u_ml].toString()
            };
            enumerations[8] = new string[] {
                unitList[(int)UnitIndexEnum.l_hr].toString(),
                unitList[(int)UnitIndexEnum.ml_hr].toString(),
                unitList[(int)UnitIndexEnum.l_minute].toString(),
                unitList[(int)UnitIndexEnum.ml_minute].toString(),
                unitList[(int)UnitIndexEnum.l_s].toString(),
                unitList[(int)UnitIndexEnum.ml_s].toString()
            };
            enumerations[9] = new string[] {
                unitList[(int)UnitIndexEnum.iu_ml].toString(),
                unitList[(int)UnitIndexEnum.iu_kgPt_ml].toString()
            };
            // Group 10, the concentrations for UNITS_RATES_GRAM and UNITS_MASS_AND_L_TIME. It
            // holds mass units only, with all per-l entries before the per-ml ones, unlike group
            // 2.
            enumerations[10] = new string[] {
                unitList[(int)UnitIndexEnum.g_l].toString(),
                unitList[(int)UnitIndexEnum.mg_l].toString(),
                unitList[(int)UnitIndexEnum.ug_l].toString(),
                unitList[(int)UnitIndexEnum.g_ml].toString(),
                unitList[(int)UnitIndexEnum.mg_ml].toString(),
                unitList[(int)UnitIndexEnum.ug_ml].toString(),
                unitList[(int)UnitIndexEnum.g_kgPt_l].toString(),
                unitList[(int)UnitIndexEnum.mg_kgPt_l].toString(),
                unitList[(int)UnitIndexEnum.ug_kgPt_l].toString(),
                unitList[(int)UnitIndexEnum.g_kgPt_ml].toString(),
                unitList[(int)UnitIndexEnum.mg_kgPt_ml].toString(),
                unitList[(int)UnitIndexEnum.ug_kgPt_ml].toString()
            };
            // Group 11, the plain mass amounts for UNITS_GRAM doses.
            enumerations[11] = new string[] {
                unitList[(int)UnitIndexEnum.g].toString(),
                unitList[(int)UnitIndexEnum.mg].toString(),
                unitList[(int)UnitIndexEnum.ug].toString()
            };
            // Group 12, the UNITS_GRAM concentrations. The scale steps down from g per l to mg per
            // ml and ug per ml.
            enumerations[12] = new string[] {
                unitList[(int)UnitIndexEnum.g_l].toString(),
                unitList[(int)UnitIndexEnum.mg_ml].toString(),
                unitList[(int)UnitIndexEnum.ug_ml].toString()
            };
            // Group 13, for UNITS_MASS_AND_L_TIME doses. It lists ml rates, then mass rates with
            // and without patient weight, then l rates. No IU or mol rates appear.
            enumerations[13] = new string[] {
                unitList[(int)UnitIndexEnum.ml_hr].toString(),
                unitList[(int)UnitIndexEnum.ml_minute].toString(),
                unitList[(int)UnitIndexEnum.ml_s].toString(),
                unitList[(int)UnitIndexEnum.ug_kgPt_minute].toString(),
                unitList[(int)UnitIndexEnum.ug_kgPt_hr].toString(),
                unitList[(int)UnitIndexEnum.mg_minute].toString(),
                unitList[(int)UnitIndexEnum.mg_hr].toString(),
                unitList[(int)UnitIndexEnum.ug_minute].toString(),
                unitList[(int)UnitIndexEnum.l_hr].toString(),
                unitList[(int)UnitIndexEnum.l_minute].toString(),
                unitList[(int)UnitIndexEnum.l_s].toString()
            };
            // Group 16, the broadest rate list, returned for UNITS_RATES doses. It covers volume,
            // mass and mol rates, and every kind except volume also appears per patient weight.
            enumerations[16] = new string[] {
                unitList[(int)UnitIndexEnum.l_hr].toString(),
                unitList[(int)UnitIndexEnum.ml_hr].toString(),
                unitList[(int)UnitIndexEnum.ml_minute].toString(),
                unitList[(int)UnitIndexEnum.ml_s].toString(),
                unitList[(int)UnitIndexEnum.mg_hr].toString(),
                unitList[(int)UnitIndexEnum.mg_minute].toString(),
                unitList[(int)UnitIndexEnum.ug_minute].toString(),
                unitList[(int)UnitIndexEnum.mol_hr].toString(),
                unitList[(int)UnitIndexEnum.mol_minute].toString(),
                unitList[(int)UnitIndexEnum.mmol_hr].toString(),
                unitList[(int)UnitIndexEnum.mmol_minute].toString(),
                unitList[(int)UnitIndexEnum.mg_kgPt_hr].toString(),
                unitList[(int)UnitIndexEnum.mg_kgPt_minute].toString(),
                unitList[(int)UnitIndexEnum.ug_kgPt_hr].toString(),
                unitList[(int)UnitIndexEnum.ug_kgPt_minute].toString(),
                unitList[(int)UnitIndexEnum.mol_kgPt_hr].toString(),
                unitList[(int)UnitIndexEnum.mol_kgPt_minute].toString(),
                unitList[(int)UnitIndexEnum.mmol_kgPt_hr].toString(),
                unitList[(int)UnitIndexEnum.mmol_kgPt_minute].toString()
            };
            // Group 15, for UNITS_RATES_GRAM. It is group 16 without any mol or mmol entry.
            enumerations[15] = new string[] {
                unitList[(int)UnitIndexEnum.l_hr].toString(),
                unitList[(int)UnitIndexEnum.ml_hr].toString(),
                unitList[(int)UnitIndexEnum.ml_minute].toString(),
                unitList[(int)UnitIndexEnum.ml_s].toString(),
                unitList[(int)UnitIndexEnum.mg_hr].toString(),
                unitList[(int)UnitIndexEnum.mg_minute].toString(),
                unitList[(int)UnitIndexEnum.ug_minute].toString(),
                unitList[(int)UnitIndexEnum.mg_kgPt_hr].toString(),
                unitList[(int)UnitIndexEnum.mg_kgPt_minute].toString(),
                unitList[(int)UnitIndexEnum.ug_kgPt_hr].toString(),
                unitList[(int)UnitIndexEnum.ug_kgPt_minute].toString()
            };
            // Group 14, for UNITS_RATES_IU. It lists volume rates plus IU rates with and without
            // patient weight.
            enumerations[14] = new string[] {
                unitList[(int)UnitIndexEnum.ml_hr].toString(),
                unitList[(int)UnitIndexEnum.ml_minute].toString(),
                unitList[(int)UnitIndexEnum.ml_s].toString(),
                unitList[(int)UnitIndexEnum.iu_hr].toString(),
                unitList[(int)UnitIndexEnum.iu_minute].toString(),
                unitList[(int)UnitIndexEnum.iu_kgPt_hr].toString(),
                unitList[(int)UnitIndexEnum.iu_kgPt_minute].toString(),
                unitList[(int)UnitIndexEnum.l_hr].toString(),
                unitList[(int)UnitIndexEnum.l_minute].toString(),
                unitList[(int)UnitIndexEnum.l_s].toString()
            };
        }

        /// <summary>
        /// Picks the dose unit group for an administration type. Any type without a case, including
        /// enum members added later, falls to group 0. The returned array is the stored one, so
        /// writing into it changes what every later caller sees.
        /// </summary>
        public string[] getDrugUnitEnumeration(AdminUnitTypeEnum unitType)
        {
            switch (unitType)
            {
                case AdminUnitTypeEnum.UNITS_BOLUS:
                    return enumerations[1];
                case AdminUnitTypeEnum.UNITS_PROCENT:
                    return enumerations[3];
                case AdminUnitTypeEnum.UNITS_IU:
                    return enumerations[4];
                case AdminUnitTypeEnum.UNITS_U:
                    return enumerations[6];
                case AdminUnitTypeEnum.UNITS_RATES:
                    return enumerations[16];
                case AdminUnitTypeEnum.UNITS_RATES_IU:
                    return enumerations[14];
                case AdminUnitTypeEnum.UNITS_RATES_GRAM:
                    return enumerations[15];
                case AdminUnitTypeEnum.UNITS_GRAM:
                    return enumerations[11];
                case AdminUnitTypeEnum.UNITS_MASS_AND_L_TIME:
                    return enumerations[13];
                default:
                    return enumerations[0];
            }
        }

        /// <summary>
        /// Gives the concentration choices for the same types as getDrugUnitEnumeration. Several
        /// types share a group: for example, UNITS_RATES_GRAM and UNITS_MASS_AND_L_TIME both return
        /// group 10.
        /// </summary>
        public string[] getDrugConcentrationUnitEnumeration(AdminUnitTypeEnum unitType)
        {
            switch (unitType)
            {
                case AdminUnitTypeEnum.UNITS_BOLUS:
                    return enumerations[2];
                case AdminUnitTypeEnum.UNITS_PROCENT:
                    return enumerations[0];
                case AdminUnitTypeEnum.UNITS_IU:
                    return enumerations[5];
                case AdminUnitTypeEnum.UNITS_U:
                    return enumerations[7];
                case AdminUnitTypeEnum.UNITS_RATES:
                    return enumerations[2];
                case AdminUnitTypeEnum.UNITS_RATES_IU:
                    return enumerations[9];
                case AdminUnitTypeEnum.UNITS_RATES_GRAM:
                    return enumerations[10];
                case AdminUnitTypeEnum.UNITS_GRAM:
                    return enumerations[12];
                case AdminUnitTypeEnum.UNITS_MASS_AND_L_TIME:
                    return enumerations[10];
                default:
                    return enumerations[0];
            }
        }


        public Unit getUnitFromString(string unitName)
        {
            // Unit itself allows more units to be defined.
            // These units are not supported from Unit alone.
            // We select the first matching unit definition. 
            var s = from u in unitList
                    where u.toString() == unitName
                    select u;
            // Matches the exact, case-sensitive text of each entry's toString. Count and First
            // each run the query again, so entries are rendered more than once. When no entry
            // renders to unitName, the result is null.
            if (s.Count() == 0)
            {
                return null;
            }
            else
            {
                // First returns the earliest match in unitList, so the ug_hr entry wins over the
                // identically built mcg_hr one. The returned object is the one stored in unitList,
                // often a shared static such as Unit.g.
                return s.First();
            }
        }        
    }
}
