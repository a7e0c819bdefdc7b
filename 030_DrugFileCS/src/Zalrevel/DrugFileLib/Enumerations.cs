/*
 * Converts between the enum types nested at the bottom of Enumerations and their text forms, and
 * lists each enum's text forms. Each enum gets three static methods. XToString maps a member to a
 * fixed string through a switch. XFromString passes the input through WhitespaceUtils.Collapse and
 * switches on the result to get the member back. XNames asks EnumHelper.GetValues for every
 * declared member and feeds each one through XToString. Both directions throw
 * LtInvalidValueException for anything outside their cases, so each enum and its two switches must
 * be edited together. There is no shared state, and every list is built fresh per call.
 */
namespace Zalrevel.DrugFileLib
{
    using global::LiquidTechnologies.Runtime.Net40;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Schemas = global::Zalrevel.DrugFileLib;

    /// <summary>
    /// Has no instance state: every method is static and every enum is a nested type, so callers
    /// name them as Enumerations.DrugEnum, Enumerations.ActionEnum and so on. That nested path is
    /// the one each exception message spells out, so a thrown message points straight at the enum
    /// and conversion that raised it.
    /// </summary>
    public class Enumerations
    {

        /// <summary>
        /// Reflection helper used by every Names method in the class. It is where each enum's
        /// member set is discovered, so a Names list follows the enum declaration rather than the
        /// switch statements, and any gap between the two shows up as an exception while the list
        /// is built.
        /// </summary>
        public static class EnumHelper
        {
            /// <summary>
            /// Returns the value of every declared member of enumType as boxed objects. It walks
            /// the type's public fields, keeps the literal ones and reads each value, and the
            /// caller unboxes them with a typed foreach. Order is whatever GetFields reports. For
            /// TemperatureTypeEnum the array holds four boxed values, Temp_C through Temp_Last.
            /// </summary>
            public static object[] GetValues(Type enumType)
            {
                // Only enum types get past this check. Calling GetValues(typeof(int)) throws
                // ArgumentException with the text "Type 'Int32' is not an enum.", built from
                // Type.Name, so the namespace does not appear in the message.
                if (!enumType.IsEnum)
                {
                    throw new ArgumentException(
                        string.Format("Type '{0}' is not an enum.", enumType.Name)
                    );
                }
                // Values are gathered as object because the element type is known only at run
                // time, which lets one method serve every enum in the class.
                List<object> values = new List<object>();

                //we just want to return the literal fields (the enum fields)
                foreach (System.Reflection.FieldInfo fi in enumType.GetFields())
                {
                    // Enum members are public static literal (const) fields, while the instance
                    // field that holds an enum's underlying value is not literal. This test keeps
                    // the members and drops that field. For DrugEnum exactly its 150 members come
                    // through. GetValue ignores its argument for static fields, so passing the
                    // Type there does not matter.
                    if (fi.IsLiteral)
                    {
                        //now we can just get the value of the field
                        object val = fi.GetValue(enumType);

                        //add the enum value to the collection...
                        values.Add(val);
                    }
                }

                // ToArray gives a new array on each call, so a caller can keep or change it
                // without affecting later calls. The elements are boxed values of enumType, which
                // is why each Names method loops with a variable of that same enum type.
                return values.ToArray();

            }
        }

		/// <summary>
		/// Returns the member's name as text, e.g. TemperatureTypeEnum.Temp_F gives "Temp_F".
		/// TemperatureTypeEnumFromString accepts exactly these four strings, so each declared
		/// member round-trips. The mixed case is significant, because the match on the way back is
		/// case-sensitive.
		/// </summary>
		public static string TemperatureTypeEnumToString(TemperatureTypeEnum enumValue)
		{
		
			// The text comes from the literal in each arm, not from Enum.ToString. Renaming a
			// member identifier therefore does not change the text produced for it, but editing a
			// literal does, and the matching FromString case must then change with it.
			switch(enumValue)
			{
					case TemperatureTypeEnum.Temp_C: return "Temp_C";
				
					case TemperatureTypeEnum.Temp_K: return "Temp_K";
				
					case TemperatureTypeEnum.Temp_F: return "Temp_F";
				
					// Temp_Last is an ordinary member with value 3. It gets its own text like the
					// other three, and nothing in these conversions treats it differently.
					case TemperatureTypeEnum.Temp_Last: return "Temp_Last";
				
				// Reached only for a value that names no member, which takes an integer cast such
				// as (TemperatureTypeEnum)9. Enum.ToString of an undefined value gives the number,
				// so the message ends in "[9]".
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.TemperatureTypeEnum [" + enumValue.ToString() + "]"); 
			}
		}

		/// <summary>
		/// Parses text into a TemperatureTypeEnum. The input goes through WhitespaceUtils.Collapse
		/// first, and the result must then equal one of the four literals exactly. C# string
		/// switches compare ordinally and case-sensitively, so "temp_c" throws instead of returning
		/// Temp_C.
		/// </summary>
		public static TemperatureTypeEnum TemperatureTypeEnumFromString(string enumValue)
		{
			// Only the collapsed copy is matched. The error message below quotes the original
			// argument, so the text shown in a failure is the raw input, not the string that was
			// compared.
			switch(WhitespaceUtils.Collapse(enumValue))
			{
					case @"Temp_C": return TemperatureTypeEnum.Temp_C;
				
					case @"Temp_K": return TemperatureTypeEnum.Temp_K;
				
					case @"Temp_F": return TemperatureTypeEnum.Temp_F;
				
					case @"Temp_Last": return TemperatureTypeEnum.Temp_Last;
				
				// Any text other than the four names lands here, e.g. "Celsius" produces "...
				// TemperatureTypeEnum [Celsius]". Nothing falls back to a default member, so bad
				// input cannot silently become Temp_C (value 0).
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.TemperatureTypeEnum [" + enumValue + "]"); 
			}
		}

		/// <summary>
		/// Builds the text form of every TemperatureTypeEnum member. GetValues finds the members by
		/// reflection and TemperatureTypeEnumToString formats each one, so every entry is a string
		/// that TemperatureTypeEnumFromString accepts. With values 0 to 3 declared, the list has
		/// four entries.
		/// </summary>
		public static List<string> TemperatureTypeEnumNames()
		{
			List<string> res = new List<string>();
			// The foreach unboxes each object back to TemperatureTypeEnum. This works because
			// GetValues was given that same type.
			foreach (TemperatureTypeEnum e in EnumHelper.GetValues(typeof(TemperatureTypeEnum)))
			{
				// Formatting goes through the switch rather than Enum.GetName. A member added to
				// the enum without a case in TemperatureTypeEnumToString makes this line throw
				// LtInvalidValueException, so the gap shows up as soon as the list is requested.
				res.Add(TemperatureTypeEnumToString(e));
			}
			// A new list is built per call, so callers may sort or extend it without affecting
			// other callers. The reflection work is repeated each time.
			return res;
		}

		/// <summary>
		/// Maps an AdminTypeEnum to its upper-case name, e.g. GASTRIC_TUBE gives "GASTRIC_TUBE".
		/// DrugCategoryEnumToString also produces "FLUID" for DrugCategoryEnum.FLUID, so the text
		/// alone does not say which enum it came from. The reader of the text must know which
		/// FromString to call.
		/// </summary>
		public static string AdminTypeEnumToString(AdminTypeEnum enumValue)
		{
		
			// Sixteen arms cover values 0 to 15, one per declared member. The default below is
			// therefore reached only through out-of-range casts such as (AdminTypeEnum)16.
			switch(enumValue)
			{
					case AdminTypeEnum.FLUID: return "FLUID";
				
					case AdminTypeEnum.BOLUS: return "BOLUS";
				
					case AdminTypeEnum.RECTAL: return "RECTAL";
				
					case AdminTypeEnum.INTRAMUSCULAR: return "INTRAMUSCULAR";
				
					case AdminTypeEnum.ORAL: return "ORAL";
				
					case AdminTypeEnum.ENDOTRACHEAL: return "ENDOTRACHEAL";
				
					case AdminTypeEnum.SUBCUTAN: return "SUBCUTAN";
				
					case AdminTypeEnum.NEBULIZED: return "NEBULIZED";
				
					case AdminTypeEnum.GAS: return "GAS";
				
					case AdminTypeEnum.SPRAY: return "SPRAY";
				
					case AdminTypeEnum.MEDICINE_INFUSION: return "MEDICINE_INFUSION";
				
					case AdminTypeEnum.AUTO_INJECTION: return "AUTO_INJECTION";
				
					case AdminTypeEnum.GASTRIC_TUBE: return "GASTRIC_TUBE";
				
					// BOLUS, BOLUS_LARGE and BOLUS_ALTERNATE_CONCENTRATION are distinct members
					// (1, 13 and 14) with distinct text. The FromString match is on whole strings,
					// so "BOLUS" never matches the longer names by prefix.
					case AdminTypeEnum.BOLUS_LARGE: return "BOLUS_LARGE";
				
					case AdminTypeEnum.BOLUS_ALTERNATE_CONCENTRATION: return "BOLUS_ALTERNATE_CONCENTRATION";
				
					case AdminTypeEnum.DERMAL: return "DERMAL";
				
				// An undefined value such as (AdminTypeEnum)20 ends up here, and the message reads
				// "... AdminTypeEnum [20]" because Enum.ToString falls back to the number.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum [" + enumValue.ToString() + "]"); 
			}
		}

		/// <summary>
		/// Returns the AdminTypeEnum whose name equals the collapsed input. "ORAL" gives ORAL
		/// (value 4), while "Oral" throws because the comparison is ordinal and case-sensitive.
		/// </summary>
		public static AdminTypeEnum AdminTypeEnumFromString(string enumValue)
		{
			// Matching uses the output of WhitespaceUtils.Collapse, not the raw argument. None of
			// the sixteen case literals contains whitespace.
			switch(WhitespaceUtils.Collapse(enumValue))
			{
					case @"FLUID": return AdminTypeEnum.FLUID;
				
					case @"BOLUS": return AdminTypeEnum.BOLUS;
				
					case @"RECTAL": return AdminTypeEnum.RECTAL;
				
					case @"INTRAMUSCULAR": return AdminTypeEnum.INTRAMUSCULAR;
				
					case @"ORAL": return AdminTypeEnum.ORAL;
				
					case @"ENDOTRACHEAL": return AdminTypeEnum.ENDOTRACHEAL;
				
					case @"SUBCUTAN": return AdminTypeEnum.SUBCUTAN;
				
					case @"NEBULIZED": return AdminTypeEnum.NEBULIZED;
				
					case @"GAS": return AdminTypeEnum.GAS;
				
					case @"SPRAY": return AdminTypeEnum.SPRAY;
				
					case @"MEDICINE_INFUSION": return AdminTypeEnum.MEDICINE_INFUSION;
				
					case @"AUTO_INJECTION": return AdminTypeEnum.AUTO_INJECTION;
				
					case @"GASTRIC_TUBE": return AdminTypeEnum.GASTRIC_TUBE;
				
					case @"BOLUS_LARGE": return AdminTypeEnum.BOLUS_LARGE;
				
					case @"BOLUS_ALTERNATE_CONCENTRATION": return AdminTypeEnum.BOLUS_ALTERNATE_CONCENTRATION;
				
					case @"DERMAL": return AdminTypeEnum.DERMAL;
				
				// Unrecognised text throws LtInvalidValueException quoting the uncollapsed input.
				// The method never returns FLUID (value 0) as a fallback.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum [" + enumValue + "]"); 
			}
		}

		/// <summary>
		/// Returns the sixteen AdminTypeEnum names by reflecting over the enum and formatting each
		/// value with AdminTypeEnumToString. If the enum and that switch drift apart, this method
		/// throws instead of returning a short list.
		/// </summary>
		public static List<string> AdminTypeEnumNames()
		{
			List<string> res = new List<string>();
			foreach (AdminTypeEnum e in EnumHelper.GetValues(typeof(AdminTypeEnum)))
			{
				// Each name added here parses back through AdminTypeEnumFromString, because both
				// switches use the same sixteen literals.
				res.Add(AdminTypeEnumToString(e));
			}
			return res;
		}

		/// <summary>
		/// Maps a DrugCategoryEnum to its name. UNINITIALIZED is value 0 and has its own arm, so a
		/// field left at default(DrugCategoryEnum) formats as "UNINITIALIZED" instead of throwing.
		/// </summary>
		public static string DrugCategoryEnumToString(DrugCategoryEnum enumValue)
		{
		
			// Twenty-two arms, one per member, from UNINITIALIZED (0) to OTHER (21), in
			// declaration order.
			switch(enumValue)
			{
					case DrugCategoryEnum.UNINITIALIZED: return "UNINITIALIZED";
				
					case DrugCategoryEnum.ANALGESIC: return "ANALGESIC";
				
					case DrugCategoryEnum.ANESTHETICS: return "ANESTHETICS";
				
					case DrugCategoryEnum.ANTIARR: return "ANTIARR";
				
					// The text "ANTIBIOTICS" is also produced for DrugEnum.ANTIBIOTICS and
					// ActionEnum.ANTIBIOTICS. Those three members are 4, 115 and 384, so casting
					// the integer from one of these enums to another lands on an unrelated member.
					case DrugCategoryEnum.ANTIBIOTICS: return "ANTIBIOTICS";
				
					case DrugCategoryEnum.ANTICOAGULANTIA: return "ANTICOAGULANTIA";
				
					case DrugCategoryEnum.ANTAGONIST: return "ANTAGONIST";
				
					case DrugCategoryEnum.ANTIALLERGIC: return "ANTIALLERGIC";
				
					case DrugCategoryEnum.ANTIPSYCHOTIC: return "ANTIPSYCHOTIC";
				
					case DrugCategoryEnum.ANTITHROMBOTIC: return "ANTITHROMBOTIC";
				
					case DrugCategoryEnum.CV: return "CV";
				
					case DrugCategoryEnum.DIURETIC: return "DIURETIC";
				
					case DrugCategoryEnum.ELECTROLYTE: return "ELECTROLYTE";
				
					case DrugCategoryEnum.EMETIC: return "EMETIC";
				
					case DrugCategoryEnum.FIBRINOLYTICS: return "FIBRINOLYTICS";
				
					case DrugCategoryEnum.FLUID: return "FLUID";
				
					case DrugCategoryEnum.GLUCOSEREG: return "GLUCOSEREG";
				
					case DrugCategoryEnum.HYPNOTIC: return "HYPNOTIC";
				
					case DrugCategoryEnum.PULMONARY: return "PULMONARY";
				
					case DrugCategoryEnum.STEROID: return "STEROID";
				
					case DrugCategoryEnum.VITAMIN: return "VITAMIN";
				
					case DrugCategoryEnum.OTHER: return "OTHER";
				
				// Reached for undefined values only, e.g. (DrugCategoryEnum)22, one past OTHER.
				// The message then ends in "[22]".
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.DrugCategoryEnum [" + enumValue.ToString() + "]"); 
			}
		}

		/// <summary>
		/// Reverse of DrugCategoryEnumToString. "UNINITIALIZED" is accepted like any other name and
		/// returns 0. Lower-case text such as "analgesic" is rejected because the match is ordinal.
		/// </summary>
		public static DrugCategoryEnum DrugCategoryEnumFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
					case @"UNINITIALIZED": return DrugCategoryEnum.UNINITIALIZED;
				
					case @"ANALGESIC": return DrugCategoryEnum.ANALGESIC;
				
					case @"ANESTHETICS": return DrugCategoryEnum.ANESTHETICS;
				
					case @"ANTIARR": return DrugCategoryEnum.ANTIARR;
				
					case @"ANTIBIOTICS": return DrugCategoryEnum.ANTIBIOTICS;
				
					case @"ANTICOAGULANTIA": return DrugCategoryEnum.ANTICOAGULANTIA;
				
					case @"ANTAGONIST": return DrugCategoryEnum.ANTAGONIST;
				
					case @"ANTIALLERGIC": return DrugCategoryEnum.ANTIALLERGIC;
				
					case @"ANTIPSYCHOTIC": return DrugCategoryEnum.ANTIPSYCHOTIC;
				
					case @"ANTITHROMBOTIC": return DrugCategoryEnum.ANTITHROMBOTIC;
				
					case @"CV": return DrugCategoryEnum.CV;
				
					case @"DIURETIC": return DrugCategoryEnum.DIURETIC;
				
					case @"ELECTROLYTE": return DrugCategoryEnum.ELECTROLYTE;
				
					case @"EMETIC": return DrugCategoryEnum.EMETIC;
				
					case @"FIBRINOLYTICS": return DrugCategoryEnum.FIBRINOLYTICS;
				
					case @"FLUID": return DrugCategoryEnum.FLUID;
				
					case @"GLUCOSEREG": return DrugCategoryEnum.GLUCOSEREG;
				
					case @"HYPNOTIC": return DrugCategoryEnum.HYPNOTIC;
				
					case @"PULMONARY": return DrugCategoryEnum.PULMONARY;
				
					case @"STEROID": return DrugCategoryEnum.STEROID;
				
					case @"VITAMIN": return DrugCategoryEnum.VITAMIN;
				
					case @"OTHER": return DrugCategoryEnum.OTHER;
				
				// Text that names no category throws, quoting the input as given rather than its
				// collapsed form.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.DrugCategoryEnum [" + enumValue + "]"); 
			}
		}

		/// <summary>
		/// Returns all twenty-two category names, "UNINITIALIZED" included. Callers that offer
		/// these as choices get that entry along with the others.
		/// </summary>
		public static List<string> DrugCategoryEnumNames()
		{
			List<string> res = new List<string>();
			foreach (DrugCategoryEnum e in EnumHelper.GetValues(typeof(DrugCategoryEnum)))
			{
				res.Add(DrugCategoryEnumToString(e));
			}
			return res;
		}

		/// <summary>
		/// Maps a UnitPrefixEnum to its name. NONE is a real member with value 3 and returns
		/// "NONE". default(UnitPrefixEnum) is NANO (0), not NONE, so an unset field formats as
		/// "NANO".
		/// </summary>
		public static string UnitPrefixEnumToString(UnitPrefixEnum enumValue)
		{
		
			// Seven arms in numeric order: NANO 0, MICRO 1, MILLI 2, NONE 3, KILO 4, MEGA 5, GIGA
			// 6. A numeric comparison such as prefix > NONE selects exactly KILO, MEGA and GIGA.
			switch(enumValue)
			{
					case UnitPrefixEnum.NANO: return "NANO";
				
					case UnitPrefixEnum.MICRO: return "MICRO";
				
					case UnitPrefixEnum.MILLI: return "MILLI";
				
					case UnitPrefixEnum.NONE: return "NONE";
				
					case UnitPrefixEnum.KILO: return "KILO";
				
					case UnitPrefixEnum.MEGA: return "MEGA";
				
					case UnitPrefixEnum.GIGA: return "GIGA";
				
				// Negative casts reach this arm too. (UnitPrefixEnum)(-1) produces a message
				// ending in "[-1]".
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.UnitPrefixEnum [" + enumValue.ToString() + "]"); 
			}
		}

		/// <summary>
		/// Maps collapsed text to a prefix member, e.g. "KILO" gives value 4. Only the enum member
		/// is returned: no scaling factor is attached anywhere in this method.
		/// </summary>
		public static UnitPrefixEnum UnitPrefixEnumFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
					case @"NANO": return UnitPrefixEnum.NANO;
				
					case @"MICRO": return UnitPrefixEnum.MICRO;
				
					case @"MILLI": return UnitPrefixEnum.MILLI;
				
					case @"NONE": return UnitPrefixEnum.NONE;
				
					case @"KILO": return UnitPrefixEnum.KILO;
				
					case @"MEGA": return UnitPrefixEnum.MEGA;
				
					case @"GIGA": return UnitPrefixEnum.GIGA;
				
				// Text outside the seven names throws LtInvalidValueException. A caller that wants
				// NONE for unknown text has to catch the exception and supply it.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.UnitPrefixEnum [" + enumValue + "]"); 
			}
		}

		/// <summary>
		/// Returns the seven prefix names, one per declared member, each formatted through
		/// UnitPrefixEnumToString.
		/// </summary>
		public static List<string> UnitPrefixEnumNames()
		{
			List<string> res = new List<string>();
			foreach (UnitPrefixEnum e in EnumHelper.GetValues(typeof(UnitPrefixEnum)))
			{
				res.Add(UnitPrefixEnumToString(e));
			}
			return res;
		}

		/// <summary>
		/// Maps an EditionTypeEnum to its name, e.g. SAPS gives "SAPS". UnitPrefixEnumToString also
		/// produces "NONE", for a member that is 3 there but 0 here, so the text needs its enum
		/// known to be read back correctly.
		/// </summary>
		public static string EditionTypeEnumToString(EditionTypeEnum enumValue)
		{
		
			// Ten arms covering values 0 to 9, one per declared member.
			switch(enumValue)
			{
					case EditionTypeEnum.NONE: return "NONE";
				
					case EditionTypeEnum.PH: return "PH";
				
					case EditionTypeEnum.RI: return "RI";
				
					case EditionTypeEnum.SKAGERAK: return "SKAGERAK";
				
					case EditionTypeEnum.ALS: return "ALS";
				
					case EditionTypeEnum.HCIH: return "HCIH";
				
					case EditionTypeEnum.HCPH: return "HCPH";
				
					case EditionTypeEnum.VERDI: return "VERDI";
				
					case EditionTypeEnum.SIMMAN: return "SIMMAN";
				
					case EditionTypeEnum.SAPS: return "SAPS";
				
				// Reached only for undefined values, such as (EditionTypeEnum)10.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.EditionTypeEnum [" + enumValue.ToString() + "]"); 
			}
		}

		/// <summary>
		/// Parses an edition name. "NONE" returns EditionTypeEnum.NONE, which is value 0 and equal
		/// to default(EditionTypeEnum), so after parsing, an explicit NONE and an unset field look
		/// the same.
		/// </summary>
		public static EditionTypeEnum EditionTypeEnumFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
					case @"NONE": return EditionTypeEnum.NONE;
				
					case @"PH": return EditionTypeEnum.PH;
				
					case @"RI": return EditionTypeEnum.RI;
				
					case @"SKAGERAK": return EditionTypeEnum.SKAGERAK;
				
					case @"ALS": return EditionTypeEnum.ALS;
				
					case @"HCIH": return EditionTypeEnum.HCIH;
				
					case @"HCPH": return EditionTypeEnum.HCPH;
				
					case @"VERDI": return EditionTypeEnum.VERDI;
				
					case @"SIMMAN": return EditionTypeEnum.SIMMAN;
				
					case @"SAPS": return EditionTypeEnum.SAPS;
				
				// Unknown text throws, quoting the input as given.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.EditionTypeEnum [" + enumValue + "]"); 
			}
		}

		/// <summary>
		/// Returns the ten edition names formatted through EditionTypeEnumToString.
		/// </summary>
		public static List<string> EditionTypeEnumNames()
		{
			List<string> res = new List<string>();
			foreach (EditionTypeEnum e in EnumHelper.GetValues(typeof(EditionTypeEnum)))
			{
				res.Add(EditionTypeEnumToString(e));
			}
			return res;
		}

		/// <summary>
		/// Maps each of the 150 DrugEnum members (0 to 149) to its name. The names carry
		/// underscores where ActionEnum's names for the same substances often do not, so this text
		/// is not always valid input to ActionEnumFromString.
		/// </summary>
		public static string DrugEnumToString(DrugEnum enumValue)
		{
		
			// The arms follow declaration order, so an arm's position matches its member's number,
			// e.g. the arm for ADENOSINE is third and ADENOSINE is 2. Keeping new arms in that
			// order keeps the switch easy to check against the enum.
			switch(enumValue)
			{
					case DrugEnum.ACETYLSALICYLIC: return "ACETYLSALICYLIC";
				
					case DrugEnum.CHARCOAL: return "CHARCOAL";
				
					case DrugEnum.ADENOSINE: return "ADENOSINE";
				
					case DrugEnum.ALNOTOX: return "ALNOTOX";
				
					case DrugEnum.AMINOPHYLINE: return "AMINOPHYLINE";
				
					case DrugEnum.AMIODARONE: return "AMIODARONE";
				
					case DrugEnum.ATROPINE: return "ATROPINE";
				
					case DrugEnum.BRETYLIUM_NOT_USED: return "BRETYLIUM_NOT_USED";
				
					case DrugEnum.CALCIUM: return "CALCIUM";
				
					case DrugEnum.DEXTROSE_NOT_USED: return "DEXTROSE_NOT_USED";
				
					case DrugEnum.DIAZEPAM: return "DIAZEPAM";
				
					case DrugEnum.DIPHENHYDRAMINE: return "DIPHENHYDRAMINE";
				
					case DrugEnum.DOBUTAMINE: return "DOBUTAMINE";
				
					case DrugEnum.DOPAMINE: return "DOPAMINE";
				
					case DrugEnum.EPINEPHRINE: return "EPINEPHRINE";
				
					case DrugEnum.FLUMAZENIL: return "FLUMAZENIL";
				
					case DrugEnum.FUROSEMID: return "FUROSEMID";
				
					case DrugEnum.GLUCAGON: return "GLUCAGON";
				
					case DrugEnum.GLUCOSE: return "GLUCOSE";
				
					case DrugEnum.GTN: return "GTN";
				
					case DrugEnum.HAES: return "HAES";
				
					case DrugEnum.HALOPERIDOL: return "HALOPERIDOL";
				
					case DrugEnum.INSULIN: return "INSULIN";
				
					case DrugEnum.IPRATROPIUM: return "IPRATROPIUM";
				
					case DrugEnum.LABETALOL: return "LABETALOL";
				
					case DrugEnum.LIDOCAINE: return "LIDOCAINE";
				
					case DrugEnum.MAGNESIUM: return "MAGNESIUM";
				
					case DrugEnum.METHYLPREDNISOLONE: return "METHYLPREDNISOLONE";
				
					case DrugEnum.MORPHINE: return "MORPHINE";
				
					case DrugEnum.NALOXONE: return "NALOXONE";
				
					case DrugEnum.NIFEDIPINE: return "NIFEDIPINE";
				
					case DrugEnum.NOREPINEPHRINE: return "NOREPINEPHRINE";
				
					case DrugEnum.KCL: return "KCL";
				
					case DrugEnum.PROCAINAMIDE: return "PROCAINAMIDE";
				
					case DrugEnum.PROMETHAZINE: return "PROMETHAZINE";
				
					// "RINGER_LACTATE" has no counterpart spelled the same way in ActionEnum,
					// which has RINGER. Passing this text to ActionEnumFromString throws, so
					// converting between the two enums needs a name mapping of its own for such
					// members.
					case DrugEnum.RINGER_LACTATE: return "RINGER_LACTATE";
				
					case DrugEnum.SALBUTAMOL: return "SALBUTAMOL";
				
					case DrugEnum.SALINE: return "SALINE";
				
					// DrugEnum writes WARM_SALINE while ActionEnum writes WARMSALINE. The texts
					// differ by the underscore, and whole-string matching treats them as
					// unrelated.
					case DrugEnum.WARM_SALINE: return "WARM_SALINE";
				
					// "SODIUM_BICARBONATE" here corresponds in spelling to nothing in ActionEnum,
					// whose nearest name is BICARBONATE.
					// ActionEnumFromString("SODIUM_BICARBONATE") throws.
					case DrugEnum.SODIUM_BICARBONATE: return "SODIUM_BICARBONATE";
				
					case DrugEnum.SYRUP: return "SYRUP";
				
					case DrugEnum.TERBUTALINE: return "TERBUTALINE";
				
					case DrugEnum.THIAMIN: return "THIAMIN";
				
					case DrugEnum.VASOPRESSIN: return "VASOPRESSIN";
				
					case DrugEnum.VERAPAMIL: return "VERAPAMIL";
				
					case DrugEnum.CLONAZEPAM: return "CLONAZEPAM";
				
					case DrugEnum.DEXAMETHASON: return "DEXAMETHASON";
				
					case DrugEnum.DIMETHYLAMINOPHENOL: return "DIMETHYLAMINOPHENOL";
				
					case DrugEnum.ESMOLOL: return "ESMOLOL";
				
					case DrugEnum.FENTANYL: return "FENTANYL";
				
					case DrugEnum.FYSIOSTIGMIN: return "FYSIOSTIGMIN";
				
					case DrugEnum.KETAMIN: return "KETAMIN";
				
					case DrugEnum.METOCLOPRAMID: return "METOCLOPRAMID";
				
					case DrugEnum.MIDAZOLAM: return "MIDAZOLAM";
				
					case DrugEnum.NATRIUMTHIOSULFAT: return "NATRIUMTHIOSULFAT";
				
					case DrugEnum.OBIDOXIM: return "OBIDOXIM";
				
					case DrugEnum.PANCURONIUM: return "PANCURONIUM";
				
					case DrugEnum.PREDNISOLON: return "PREDNISOLON";
				
					// DrugEnum spells this PROPANOLOL, while ActionEnum spells PROPRANOLOL. The
					// texts differ, so ActionEnumFromString("PROPANOLOL") throws.
					case DrugEnum.PROPANOLOL: return "PROPANOLOL";
				
					case DrugEnum.SCOPOLAMIN: return "SCOPOLAMIN";
				
					case DrugEnum.SOTALOL: return "SOTALOL";
				
					// SUXAMETHONIUM has no same-named ActionEnum member, and ActionEnum's list has
					// SUXINYLCHOLINCHLORIDE at that point. A text-based conversion needs an
					// explicit pair for these two.
					case DrugEnum.SUXAMETHONIUM: return "SUXAMETHONIUM";
				
					case DrugEnum.DILTIAZEM: return "DILTIAZEM";
				
					case DrugEnum.PROPOFOL: return "PROPOFOL";
				
					case DrugEnum.DIGOXIN: return "DIGOXIN";
				
					case DrugEnum.FLECAINIDE: return "FLECAINIDE";
				
					case DrugEnum.QUINIDINE: return "QUINIDINE";
				
					case DrugEnum.KAYEXALATE: return "KAYEXALATE";
				
					// GLUCOSE_INSULIN here and GLUCOSEINSULININF in ActionEnum are different
					// strings, so neither FromString accepts the other's text.
					case DrugEnum.GLUCOSE_INSULIN: return "GLUCOSE_INSULIN";
				
					case DrugEnum.ENALAPRIL: return "ENALAPRIL";
				
					case DrugEnum.RAMIPRIL: return "RAMIPRIL";
				
					case DrugEnum.CAPTOPRIL: return "CAPTOPRIL";
				
					case DrugEnum.LISINOPRIL: return "LISINOPRIL";
				
					case DrugEnum.AMRINONE: return "AMRINONE";
				
					case DrugEnum.CLOPIDOGREL: return "CLOPIDOGREL";
				
					case DrugEnum.TICLOPIDINE: return "TICLOPIDINE";
				
					case DrugEnum.DIPYRIDAMOL: return "DIPYRIDAMOL";
				
					case DrugEnum.DIGIBIND: return "DIGIBIND";
				
					case DrugEnum.ABCIXIMAB: return "ABCIXIMAB";
				
					case DrugEnum.TIROFIBAN: return "TIROFIBAN";
				
					case DrugEnum.EPTIFIBITIDE: return "EPTIFIBITIDE";
				
					case DrugEnum.HEPARIN: return "HEPARIN";
				
					case DrugEnum.ISOPRENALINE: return "ISOPRENALINE";
				
					case DrugEnum.DALTEPARIN: return "DALTEPARIN";
				
					case DrugEnum.NADROPARIN: return "NADROPARIN";
				
					case DrugEnum.ENOXAPARIN: return "ENOXAPARIN";
				
					case DrugEnum.MANNITOL: return "MANNITOL";
				
					// PROTAMINE (87) here, PROTAMINESULFATE (372) in ActionEnum. The names differ,
					// and so do the numbers.
					case DrugEnum.PROTAMINE: return "PROTAMINE";
				
					case DrugEnum.SODIUM_NITROPRUSSIDE: return "SODIUM_NITROPRUSSIDE";
				
					case DrugEnum.TENECTEPLASE: return "TENECTEPLASE";
				
					case DrugEnum.RETEPLASE: return "RETEPLASE";
				
					case DrugEnum.ANISTREPLASE: return "ANISTREPLASE";
				
					case DrugEnum.ALTEPLASE: return "ALTEPLASE";
				
					case DrugEnum.STREPTOKINASE: return "STREPTOKINASE";
				
					case DrugEnum.EPHEDRINE: return "EPHEDRINE";
				
					// CUSTOMDRUG1 to CUSTOMDRUG4 are 95 to 98 here but 380 to 383 in ActionEnum.
					// Their text is identical in both enums, so a conversion by name works for
					// them and a numeric cast does not.
					case DrugEnum.CUSTOMDRUG1: return "CUSTOMDRUG1";
				
					case DrugEnum.CUSTOMDRUG2: return "CUSTOMDRUG2";
				
					case DrugEnum.CUSTOMDRUG3: return "CUSTOMDRUG3";
				
					case DrugEnum.CUSTOMDRUG4: return "CUSTOMDRUG4";
				
					case DrugEnum.SODIUM_NITRITE: return "SODIUM_NITRITE";
				
					case DrugEnum.PENICILLIN: return "PENICILLIN";
				
					case DrugEnum.DOXYCYCLINE: return "DOXYCYCLINE";
				
					case DrugEnum.CEFAZOLIN: return "CEFAZOLIN";
				
					case DrugEnum.IBUPROFEN: return "IBUPROFEN";
				
					case DrugEnum.PARACETAMOL: return "PARACETAMOL";
				
					case DrugEnum.CIPROFLOXACIN: return "CIPROFLOXACIN";
				
					// TETANUS_TOXOID and TETANUS_IMMUNOGLOBULIN keep their underscores here, while
					// ActionEnum writes TETANUSTOXOID and TETANUSIMMUNOGLOBULIN.
					case DrugEnum.TETANUS_TOXOID: return "TETANUS_TOXOID";
				
					case DrugEnum.TETANUS_IMMUNOGLOBULIN: return "TETANUS_IMMUNOGLOBULIN";
				
					case DrugEnum.ATNAA: return "ATNAA";
				
					case DrugEnum.ATENOLOL: return "ATENOLOL";
				
					case DrugEnum.METOPROLOL: return "METOPROLOL";
				
					case DrugEnum.HYDROCORTISONE: return "HYDROCORTISONE";
				
					case DrugEnum.BETAMETHASONE: return "BETAMETHASONE";
				
					case DrugEnum.ETOMIDATE: return "ETOMIDATE";
				
					// COLD_SALINE (114) here corresponds in spelling to nothing in ActionEnum,
					// whose member is COLDSALINE (400).
					case DrugEnum.COLD_SALINE: return "COLD_SALINE";
				
					case DrugEnum.ANTIBIOTICS: return "ANTIBIOTICS";
				
					case DrugEnum.WARM_RINGER_LACTATE: return "WARM_RINGER_LACTATE";
				
					case DrugEnum.VOLUVEN: return "VOLUVEN";
				
					case DrugEnum.DEXTRAN: return "DEXTRAN";
				
					// SAG_M here, SAGM in ActionEnum, and likewise FRESH_FROZEN_PLASMA against
					// FRESHFROZENPLASMA below. Each underscore is part of the literal the
					// FromString switch compares against.
					case DrugEnum.SAG_M: return "SAG_M";
				
					case DrugEnum.FRESH_FROZEN_PLASMA: return "FRESH_FROZEN_PLASMA";
				
					case DrugEnum.THROMBOCYTES: return "THROMBOCYTES";
				
					case DrugEnum.BUDESONIDE: return "BUDESONIDE";
				
					case DrugEnum.VECURONIUM: return "VECURONIUM";
				
					// EPINEPHRINE_RACEMIC reverses the word order of ActionEnum's
					// RACEMICEPINEPHRINE, so neither text parses in the other enum.
					case DrugEnum.EPINEPHRINE_RACEMIC: return "EPINEPHRINE_RACEMIC";
				
					case DrugEnum.THIOPENTAL: return "THIOPENTAL";
				
					case DrugEnum.HYPERTONIC_SALINE: return "HYPERTONIC_SALINE";
				
					case DrugEnum.DEX5NS: return "DEX5NS";
				
					case DrugEnum.METHOXYFLURANE: return "METHOXYFLURANE";
				
					case DrugEnum.METARAMINOL: return "METARAMINOL";
				
					case DrugEnum.NEOSYNEPHRINE: return "NEOSYNEPHRINE";
				
					case DrugEnum.FACTORVII: return "FACTORVII";
				
					case DrugEnum.PROMITEN: return "PROMITEN";
				
					case DrugEnum.MILRINONE: return "MILRINONE";
				
					case DrugEnum.ROCURONIUM: return "ROCURONIUM";
				
					case DrugEnum.CEFTRIAXONE: return "CEFTRIAXONE";
				
					case DrugEnum.ONDANSETRON: return "ONDANSETRON";
				
					case DrugEnum.CIMETIDINE: return "CIMETIDINE";
				
					case DrugEnum.INSULININTERMEDIATE: return "INSULININTERMEDIATE";
				
					case DrugEnum.INSULINLONG: return "INSULINLONG";
				
					case DrugEnum.PHENYTOIN: return "PHENYTOIN";
				
					case DrugEnum.DEX5NSKCL: return "DEX5NSKCL";
				
					case DrugEnum.NSKCL: return "NSKCL";
				
					case DrugEnum.OMEPRAZOLE: return "OMEPRAZOLE";
				
					case DrugEnum.ESOMEPRAZOLE: return "ESOMEPRAZOLE";
				
					case DrugEnum.HYDROMORPHONE: return "HYDROMORPHONE";
				
					case DrugEnum.NATRECOR: return "NATRECOR";
				
					case DrugEnum.CALCIUMGLUCONATE: return "CALCIUMGLUCONATE";
				
					case DrugEnum.PHENOBARBITAL: return "PHENOBARBITAL";
				
					// LORAZEPAM, 149, is the highest member. (DrugEnum)150 and anything above it
					// reach the default arm.
					case DrugEnum.LORAZEPAM: return "LORAZEPAM";
				
				// The message shows the number for undefined values, e.g. "... DrugEnum [150]".
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.DrugEnum [" + enumValue.ToString() + "]"); 
			}
		}

		/// <summary>
		/// Parses a drug name against 150 literals, exactly and case-sensitively. "EPINEPHRINE"
		/// gives 14 and "EPINEPHRINE_RACEMIC" gives 124; whole-string matching keeps the two apart.
		/// </summary>
		public static DrugEnum DrugEnumFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
					case @"ACETYLSALICYLIC": return DrugEnum.ACETYLSALICYLIC;
				
					case @"CHARCOAL": return DrugEnum.CHARCOAL;
				
					case @"ADENOSINE": return DrugEnum.ADENOSINE;
				
					case @"ALNOTOX": return DrugEnum.ALNOTOX;
				
					case @"AMINOPHYLINE": return DrugEnum.AMINOPHYLINE;
				
					case @"AMIODARONE": return DrugEnum.AMIODARONE;
				
					case @"ATROPINE": return DrugEnum.ATROPINE;
				
					case @"BRETYLIUM_NOT_USED": return DrugEnum.BRETYLIUM_NOT_USED;
				
					case @"CALCIUM": return DrugEnum.CALCIUM;
				
					case @"DEXTROSE_NOT_USED": return DrugEnum.DEXTROSE_NOT_USED;
				
					case @"DIAZEPAM": return DrugEnum.DIAZEPAM;
				
					case @"DIPHENHYDRAMINE": return DrugEnum.DIPHENHYDRAMINE;
				
					case @"DOBUTAMINE": return DrugEnum.DOBUTAMINE;
				
					case @"DOPAMINE": return DrugEnum.DOPAMINE;
				
					case @"EPINEPHRINE": return DrugEnum.EPINEPHRINE;
				
					case @"FLUMAZENIL": return DrugEnum.FLUMAZENIL;
				
					case @"FUROSEMID": return DrugEnum.FUROSEMID;
				
					case @"GLUCAGON": return DrugEnum.GLUCAGON;
				
					case @"GLUCOSE": return DrugEnum.GLUCOSE;
				
					case @"GTN": return DrugEnum.GTN;
				
					case @"HAES": return DrugEnum.HAES;
				
					case @"HALOPERIDOL": return DrugEnum.HALOPERIDOL;
				
					case @"INSULIN": return DrugEnum.INSULIN;
				
					case @"IPRATROPIUM": return DrugEnum.IPRATROPIUM;
				
					case @"LABETALOL": return DrugEnum.LABETALOL;
				
					case @"LIDOCAINE": return DrugEnum.LIDOCAINE;
				
					case @"MAGNESIUM": return DrugEnum.MAGNESIUM;
				
					case @"METHYLPREDNISOLONE": return DrugEnum.METHYLPREDNISOLONE;
				
					case @"MORPHINE": return DrugEnum.MORPHINE;
				
					case @"NALOXONE": return DrugEnum.NALOXONE;
				
					case @"NIFEDIPINE": return DrugEnum.NIFEDIPINE;
				
					case @"NOREPINEPHRINE": return DrugEnum.NOREPINEPHRINE;
				
					case @"KCL": return DrugEnum.KCL;
				
					case @"PROCAINAMIDE": return DrugEnum.PROCAINAMIDE;
				
					case @"PROMETHAZINE": return DrugEnum.PROMETHAZINE;
				
					case @"RINGER_LACTATE": return DrugEnum.RINGER_LACTATE;
				
					case @"SALBUTAMOL": return DrugEnum.SALBUTAMOL;
				
					case @"SALINE": return DrugEnum.SALINE;
				
					case @"WARM_SALINE": return DrugEnum.WARM_SALINE;
				
					case @"SODIUM_BICARBONATE": return DrugEnum.SODIUM_BICARBONATE;
				
					case @"SYRUP": return DrugEnum.SYRUP;
				
					case @"TERBUTALINE": return DrugEnum.TERBUTALINE;
				
					case @"THIAMIN": return DrugEnum.THIAMIN;
				
					case @"VASOPRESSIN": return DrugEnum.VASOPRESSIN;
				
					case @"VERAPAMIL": return DrugEnum.VERAPAMIL;
				
					case @"CLONAZEPAM": return DrugEnum.CLONAZEPAM;
				
					case @"DEXAMETHASON": return DrugEnum.DEXAMETHASON;
				
					case @"DIMETHYLAMINOPHENOL": return DrugEnum.DIMETHYLAMINOPHENOL;
				
					case @"ESMOLOL": return DrugEnum.ESMOLOL;
				
					case @"FENTANYL": return DrugEnum.FENTANYL;
				
					case @"FYSIOSTIGMIN": return DrugEnum.FYSIOSTIGMIN;
				
					case @"KETAMIN": return DrugEnum.KETAMIN;
				
					case @"METOCLOPRAMID": return DrugEnum.METOCLOPRAMID;
				
					case @"MIDAZOLAM": return DrugEnum.MIDAZOLAM;
				
					case @"NATRIUMTHIOSULFAT": return DrugEnum.NATRIUMTHIOSULFAT;
				
					case @"OBIDOXIM": return DrugEnum.OBIDOXIM;
				
					case @"PANCURONIUM": return DrugEnum.PANCURONIUM;
				
					case @"PREDNISOLON": return DrugEnum.PREDNISOLON;
				
					case @"PROPANOLOL": return DrugEnum.PROPANOLOL;
				
					case @"SCOPOLAMIN": return DrugEnum.SCOPOLAMIN;
				
					case @"SOTALOL": return DrugEnum.SOTALOL;
				
					case @"SUXAMETHONIUM": return DrugEnum.SUXAMETHONIUM;
				
					case @"DILTIAZEM": return DrugEnum.DILTIAZEM;
				
					case @"PROPOFOL": return DrugEnum.PROPOFOL;
				
					case @"DIGOXIN": return DrugEnum.DIGOXIN;
				
					case @"FLECAINIDE": return DrugEnum.FLECAINIDE;
				
					case @"QUINIDINE": return DrugEnum.QUINIDINE;
				
					case @"KAYEXALATE": return DrugEnum.KAYEXALATE;
				
					case @"GLUCOSE_INSULIN": return DrugEnum.GLUCOSE_INSULIN;
				
					case @"ENALAPRIL": return DrugEnum.ENALAPRIL;
				
					case @"RAMIPRIL": return DrugEnum.RAMIPRIL;
				
					case @"CAPTOPRIL": return DrugEnum.CAPTOPRIL;
				
					case @"LISINOPRIL": return DrugEnum.LISINOPRIL;
				
					case @"AMRINONE": return DrugEnum.AMRINONE;
				
					case @"CLOPIDOGREL": return DrugEnum.CLOPIDOGREL;
				
					case @"TICLOPIDINE": return DrugEnum.TICLOPIDINE;
				
					case @"DIPYRIDAMOL": return DrugEnum.DIPYRIDAMOL;
				
					case @"DIGIBIND": return DrugEnum.DIGIBIND;
				
					case @"ABCIXIMAB": return DrugEnum.ABCIXIMAB;
				
					case @"TIROFIBAN": return DrugEnum.TIROFIBAN;
				
					case @"EPTIFIBITIDE": return DrugEnum.EPTIFIBITIDE;
				
					case @"HEPARIN": return DrugEnum.HEPARIN;
				
					case @"ISOPRENALINE": return DrugEnum.ISOPRENALINE;
				
					case @"DALTEPARIN": return DrugEnum.DALTEPARIN;
				
					case @"NADROPARIN": return DrugEnum.NADROPARIN;
				
					case @"ENOXAPARIN": return DrugEnum.ENOXAPARIN;
				
					case @"MANNITOL": return DrugEnum.MANNITOL;
				
					case @"PROTAMINE": return DrugEnum.PROTAMINE;
				
					case @"SODIUM_NITROPRUSSIDE": return DrugEnum.SODIUM_NITROPRUSSIDE;
				
					case @"TENECTEPLASE": return DrugEnum.TENECTEPLASE;
				
					case @"RETEPLASE": return DrugEnum.RETEPLASE;
				
					case @"ANISTREPLASE": return DrugEnum.ANISTREPLASE;
				
					case @"ALTEPLASE": return DrugEnum.ALTEPLASE;
				
					case @"STREPTOKINASE": return DrugEnum.STREPTOKINASE;
				
					case @"EPHEDRINE": return DrugEnum.EPHEDRINE;
				
					case @"CUSTOMDRUG1": return DrugEnum.CUSTOMDRUG1;
				
					case @"CUSTOMDRUG2": return DrugEnum.CUSTOMDRUG2;
				
					case @"CUSTOMDRUG3": return DrugEnum.CUSTOMDRUG3;
				
					case @"CUSTOMDRUG4": return DrugEnum.CUSTOMDRUG4;
				
					case @"SODIUM_NITRITE": return DrugEnum.SODIUM_NITRITE;
				
					case @"PENICILLIN": return DrugEnum.PENICILLIN;
				
					case @"DOXYCYCLINE": return DrugEnum.DOXYCYCLINE;
				
					case @"CEFAZOLIN": return DrugEnum.CEFAZOLIN;
				
					case @"IBUPROFEN": return DrugEnum.IBUPROFEN;
				
					case @"PARACETAMOL": return DrugEnum.PARACETAMOL;
				
					case @"CIPROFLOXACIN": return DrugEnum.CIPROFLOXACIN;
				
					case @"TETANUS_TOXOID": return DrugEnum.TETANUS_TOXOID;
				
					case @"TETANUS_IMMUNOGLOBULIN": return DrugEnum.TETANUS_IMMUNOGLOBULIN;
				
					case @"ATNAA": return DrugEnum.ATNAA;
				
					case @"ATENOLOL": return DrugEnum.ATENOLOL;
				
					case @"METOPROLOL": return DrugEnum.METOPROLOL;
				
					case @"HYDROCORTISONE": return DrugEnum.HYDROCORTISONE;
				
					case @"BETAMETHASONE": return DrugEnum.BETAMETHASONE;
				
					case @"ETOMIDATE": return DrugEnum.ETOMIDATE;
				
					case @"COLD_SALINE": return DrugEnum.COLD_SALINE;
				
					case @"ANTIBIOTICS": return DrugEnum.ANTIBIOTICS;
				
					case @"WARM_RINGER_LACTATE": return DrugEnum.WARM_RINGER_LACTATE;
				
					case @"VOLUVEN": return DrugEnum.VOLUVEN;
				
					case @"DEXTRAN": return DrugEnum.DEXTRAN;
				
					case @"SAG_M": return DrugEnum.SAG_M;
				
					case @"FRESH_FROZEN_PLASMA": return DrugEnum.FRESH_FROZEN_PLASMA;
				
					case @"THROMBOCYTES": return DrugEnum.THROMBOCYTES;
				
					case @"BUDESONIDE": return DrugEnum.BUDESONIDE;
				
					case @"VECURONIUM": return DrugEnum.VECURONIUM;
				
					case @"EPINEPHRINE_RACEMIC": return DrugEnum.EPINEPHRINE_RACEMIC;
				
					case @"THIOPENTAL": return DrugEnum.THIOPENTAL;
				
					case @"HYPERTONIC_SALINE": return DrugEnum.HYPERTONIC_SALINE;
				
					case @"DEX5NS": return DrugEnum.DEX5NS;
				
					case @"METHOXYFLURANE": return DrugEnum.METHOXYFLURANE;
				
					case @"METARAMINOL": return DrugEnum.METARAMINOL;
				
					case @"NEOSYNEPHRINE": return DrugEnum.NEOSYNEPHRINE;
				
					case @"FACTORVII": return DrugEnum.FACTORVII;
				
					case @"PROMITEN": return DrugEnum.PROMITEN;
				
					case @"MILRINONE": return DrugEnum.MILRINONE;
				
					case @"ROCURONIUM": return DrugEnum.ROCURONIUM;
				
					case @"CEFTRIAXONE": return DrugEnum.CEFTRIAXONE;
				
					case @"ONDANSETRON": return DrugEnum.ONDANSETRON;
				
					case @"CIMETIDINE": return DrugEnum.CIMETIDINE;
				
					case @"INSULININTERMEDIATE": return DrugEnum.INSULININTERMEDIATE;
				
					case @"INSULINLONG": return DrugEnum.INSULINLONG;
				
					case @"PHENYTOIN": return DrugEnum.PHENYTOIN;
				
					case @"DEX5NSKCL": return DrugEnum.DEX5NSKCL;
				
					case @"NSKCL": return DrugEnum.NSKCL;
				
					case @"OMEPRAZOLE": return DrugEnum.OMEPRAZOLE;
				
					case @"ESOMEPRAZOLE": return DrugEnum.ESOMEPRAZOLE;
				
					case @"HYDROMORPHONE": return DrugEnum.HYDROMORPHONE;
				
					case @"NATRECOR": return DrugEnum.NATRECOR;
				
					case @"CALCIUMGLUCONATE": return DrugEnum.CALCIUMGLUCONATE;
				
					case @"PHENOBARBITAL": return DrugEnum.PHENOBARBITAL;
				
					case @"LORAZEPAM": return DrugEnum.LORAZEPAM;
				
				// Text that names no drug throws. This includes ActionEnum-only spellings such as
				// "WARMSALINE" or "HELIOX".
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.DrugEnum [" + enumValue + "]"); 
			}
		}

		/// <summary>
		/// Returns the 150 drug names, one per declared member, each formatted by DrugEnumToString.
		/// </summary>
		public static List<string> DrugEnumNames()
		{
			List<string> res = new List<string>();
			foreach (DrugEnum e in EnumHelper.GetValues(typeof(DrugEnum)))
			{
				// A member added to DrugEnum without an arm in DrugEnumToString makes this call
				// throw for that member, and the whole list is lost, not just the one entry.
				res.Add(DrugEnumToString(e));
			}
			return res;
		}

		/// <summary>
		/// Maps each of the 454 ActionEnum members (0 to 453) to its name. The enum holds procedure
		/// names, names with a STOP suffix, META-prefixed names and a block of drug names. This
		/// method treats them all alike and only produces text.
		/// </summary>
		public static string ActionEnumToString(ActionEnum enumValue)
		{
		
			// The arms run in declaration order from MAGICALGROUPSTART (0) to
			// TRANSFERTOHYPERBARICO2TREATMENT (453), so a value's position in the switch matches
			// its number.
			switch(enumValue)
			{
					// MAGICALGROUPSTART is value 0, so default(ActionEnum) formats as
					// "MAGICALGROUPSTART" instead of throwing.
					case ActionEnum.MAGICALGROUPSTART: return "MAGICALGROUPSTART";
				
					case ActionEnum.MAGICALGROUPEND: return "MAGICALGROUPEND";
				
					case ActionEnum.MAGICALWILDCARD: return "MAGICALWILDCARD";
				
					// Many actions come in pairs, a name and the same name with STOP appended,
					// e.g. HEADTILT 3 and HEADTILTSTOP 4. Each is a separate member with separate
					// text, and no method here links the two.
					case ActionEnum.HEADTILT: return "HEADTILT";
				
					case ActionEnum.HEADTILTSTOP: return "HEADTILTSTOP";
				
					case ActionEnum.JAWTHRUST: return "JAWTHRUST";
				
					case ActionEnum.JAWTHRUSTSTOP: return "JAWTHRUSTSTOP";
				
					case ActionEnum.INLINESTAB: return "INLINESTAB";
				
					case ActionEnum.INLINESTABSTOP: return "INLINESTABSTOP";
				
					case ActionEnum.CERVICALCOLLAR: return "CERVICALCOLLAR";
				
					case ActionEnum.CERVICALCOLLARSTOP: return "CERVICALCOLLARSTOP";
				
					case ActionEnum.SHAKENSHOUT: return "SHAKENSHOUT";
				
					case ActionEnum.EARTWIST: return "EARTWIST";
				
					case ActionEnum.STERNALMASSAGE: return "STERNALMASSAGE";
				
					case ActionEnum.ASKQUESTION: return "ASKQUESTION";
				
					case ActionEnum.PUPILSLIGHT: return "PUPILSLIGHT";
				
					case ActionEnum.PULSERATEARM: return "PULSERATEARM";
				
					case ActionEnum.PULSEYESNO: return "PULSEYESNO";
				
					case ActionEnum.BREATHING: return "BREATHING";
				
					case ActionEnum.AIRWAY: return "AIRWAY";
				
					case ActionEnum.PRECORDIALTHUMP: return "PRECORDIALTHUMP";
				
					case ActionEnum.BLOODPRESSPALP: return "BLOODPRESSPALP";
				
					case ActionEnum.BLOODPRESSAUSC: return "BLOODPRESSAUSC";
				
					case ActionEnum.SKINCHECK: return "SKINCHECK";
				
					case ActionEnum.BLOODGLUCOSE: return "BLOODGLUCOSE";
				
					case ActionEnum.CAPILLRESPONSE: return "CAPILLRESPONSE";
				
					case ActionEnum.RAISEPAT: return "RAISEPAT";
				
					case ActionEnum.LAYDOWN: return "LAYDOWN";
				
					case ActionEnum.RECOVERY: return "RECOVERY";
				
					case ActionEnum.ELEVATELEGS: return "ELEVATELEGS";
				
					case ActionEnum.ELEVATELEGSSTOP: return "ELEVATELEGSSTOP";
				
					case ActionEnum.ABORTTREATMENT: return "ABORTTREATMENT";
				
					case ActionEnum.TRANSFERICU: return "TRANSFERICU";
				
					case ActionEnum.APUNCTURE: return "APUNCTURE";
				
					case ActionEnum.AUSCULTATELUNGS: return "AUSCULTATELUNGS";
				
					case ActionEnum.AUSCULTATEHEART: return "AUSCULTATEHEART";
				
					case ActionEnum.AUSCULTATEABDOMEN: return "AUSCULTATEABDOMEN";
				
					case ActionEnum.AUSCULTATECAROTIDS: return "AUSCULTATECAROTIDS";
				
					case ActionEnum.SUCTION: return "SUCTION";
				
					case ActionEnum.SUCTIONSTOP: return "SUCTIONSTOP";
				
					case ActionEnum.CRICOIDPRESSURE: return "CRICOIDPRESSURE";
				
					case ActionEnum.CRICOIDPRESSURESTOP: return "CRICOIDPRESSURESTOP";
				
					case ActionEnum.ETT: return "ETT";
				
					case ActionEnum.ETTSTOP: return "ETTSTOP";
				
					case ActionEnum.LARYNGEAL: return "LARYNGEAL";
				
					case ActionEnum.LARYNGEALSTOP: return "LARYNGEALSTOP";
				
					case ActionEnum.COMBI: return "COMBI";
				
					case ActionEnum.COMBISTOP: return "COMBISTOP";
				
					case ActionEnum.FASTRACH: return "FASTRACH";
				
					case ActionEnum.FASTRACHSTOP: return "FASTRACHSTOP";
				
					case ActionEnum.ORALAIRWAY: return "ORALAIRWAY";
				
					case ActionEnum.ORALAIRWAYSTOP: return "ORALAIRWAYSTOP";
				
					case ActionEnum.NASALAIRWAY: return "NASALAIRWAY";
				
					case ActionEnum.NASALAIRWAYSTOP: return "NASALAIRWAYSTOP";
				
					case ActionEnum.VENTILATE: return "VENTILATE";
				
					case ActionEnum.VENTILATESTOP: return "VENTILATESTOP";
				
					case ActionEnum.HUDSON: return "HUDSON";
				
					case ActionEnum.HUDSONSTOP: return "HUDSONSTOP";
				
					case ActionEnum.VENT28: return "VENT28";
				
					case ActionEnum.VENT28STOP: return "VENT28STOP";
				
					case ActionEnum.VENT40: return "VENT40";
				
					case ActionEnum.VENT40STOP: return "VENT40STOP";
				
					case ActionEnum.MASK100: return "MASK100";
				
					case ActionEnum.MASK100STOP: return "MASK100STOP";
				
					case ActionEnum.NEBULIZER: return "NEBULIZER";
				
					case ActionEnum.NEBULIZERSTOP: return "NEBULIZERSTOP";
				
					case ActionEnum.NASALOXYGEN: return "NASALOXYGEN";
				
					case ActionEnum.NASALOXYGENSTOP: return "NASALOXYGENSTOP";
				
					case ActionEnum.SECURETUBE: return "SECURETUBE";
				
					case ActionEnum.SECURETUBESTOP: return "SECURETUBESTOP";
				
					case ActionEnum.PACING: return "PACING";
				
					case ActionEnum.PACINGSTOP: return "PACINGSTOP";
				
					case ActionEnum.INSPECTPATIENT: return "INSPECTPATIENT";
				
					case ActionEnum.PALPATEPATIENT: return "PALPATEPATIENT";
				
					case ActionEnum.ONEBREATH: return "ONEBREATH";
				
					case ActionEnum.PEAKFLOW: return "PEAKFLOW";
				
					case ActionEnum.LEAD3: return "LEAD3";
				
					case ActionEnum.LEAD3STOP: return "LEAD3STOP";
				
					case ActionEnum.LEAD12: return "LEAD12";
				
					case ActionEnum.LEAD12STOP: return "LEAD12STOP";
				
					case ActionEnum.FASTPATCH: return "FASTPATCH";
				
					case ActionEnum.FASTPATCHSTOP: return "FASTPATCHSTOP";
				
					case ActionEnum.STANDCLEAR: return "STANDCLEAR";
				
					case ActionEnum.CHECKELECTRODES: return "CHECKELECTRODES";
				
					case ActionEnum.PULSEOXIMETER: return "PULSEOXIMETER";
				
					case ActionEnum.PULSEOXIMETERSTOP: return "PULSEOXIMETERSTOP";
				
					case ActionEnum.SHOCK: return "SHOCK";
				
					case ActionEnum.PULSERATENECK: return "PULSERATENECK";
				
					case ActionEnum.ANALYZE: return "ANALYZE";
				
					case ActionEnum.CPR: return "CPR";
				
					case ActionEnum.CPRSTOP: return "CPRSTOP";
				
					case ActionEnum.PLACEICE: return "PLACEICE";
				
					case ActionEnum.REMOVEICE: return "REMOVEICE";
				
					case ActionEnum.ATTACHCAPNOGRAPH: return "ATTACHCAPNOGRAPH";
				
					case ActionEnum.ATTACHCAPNOGRAPHSTOP: return "ATTACHCAPNOGRAPHSTOP";
				
					case ActionEnum.EDD: return "EDD";
				
					case ActionEnum.RESPIRATIONRATE: return "RESPIRATIONRATE";
				
					case ActionEnum.TEMPERATURE: return "TEMPERATURE";
				
					case ActionEnum.CONTTEMPERATURE: return "CONTTEMPERATURE";
				
					case ActionEnum.CONTTEMPERATUREEND: return "CONTTEMPERATUREEND";
				
					case ActionEnum.SELECTLEAD: return "SELECTLEAD";
				
					case ActionEnum.CAROTIDMASSAGE: return "CAROTIDMASSAGE";
				
					case ActionEnum.CHESTCOMPRESSION: return "CHESTCOMPRESSION";
				
					case ActionEnum.CHESTCOMPRESSIONSTOP: return "CHESTCOMPRESSIONSTOP";
				
					case ActionEnum.ATTACHNIBP: return "ATTACHNIBP";
				
					case ActionEnum.INSERTIVARM: return "INSERTIVARM";
				
					case ActionEnum.REMOVEIVARM: return "REMOVEIVARM";
				
					case ActionEnum.INSERTIVNECK: return "INSERTIVNECK";
				
					case ActionEnum.REMOVEIVNECK: return "REMOVEIVNECK";
				
					case ActionEnum.INSERTIVHAND: return "INSERTIVHAND";
				
					case ActionEnum.REMOVEIVHAND: return "REMOVEIVHAND";
				
					// STOP (111) is a member in its own right. Matching is on whole strings, so
					// its text has no connection, as far as these methods go, to the STOP suffix
					// in names such as CPRSTOP.
					case ActionEnum.STOP: return "STOP";
				
					case ActionEnum.METAHEARTSTARTED: return "METAHEARTSTARTED";
				
					case ActionEnum.METANOPULSESHOCK: return "METANOPULSESHOCK";
				
					case ActionEnum.METANOPULSENOSHOCK: return "METANOPULSENOSHOCK";
				
					case ActionEnum.METABRADYWINNER: return "METABRADYWINNER";
				
					case ActionEnum.FBAOUNCONSCIOUS: return "FBAOUNCONSCIOUS";
				
					case ActionEnum.METAPULSESTARTED: return "METAPULSESTARTED";
				
					case ActionEnum.METAHEATEDABOVE30: return "METAHEATEDABOVE30";
				
					case ActionEnum.METATRIGGERABC: return "METATRIGGERABC";
				
					case ActionEnum.FINGERSWEEP: return "FINGERSWEEP";
				
					case ActionEnum.ABDOMINALTHRUST: return "ABDOMINALTHRUST";
				
					case ActionEnum.PLACECOOLINGBLANKET: return "PLACECOOLINGBLANKET";
				
					case ActionEnum.REMOVECOOLINGBLANKET: return "REMOVECOOLINGBLANKET";
				
					case ActionEnum.PLACEWARMINGBLANKET: return "PLACEWARMINGBLANKET";
				
					case ActionEnum.REMOVEWARMINGBLANKET: return "REMOVEWARMINGBLANKET";
				
					case ActionEnum.PLACEBLANKET: return "PLACEBLANKET";
				
					case ActionEnum.REMOVEBLANKET: return "REMOVEBLANKET";
				
					case ActionEnum.PLACEPERITONEALCATHETER: return "PLACEPERITONEALCATHETER";
				
					case ActionEnum.REMOVEPERITONEALCATHETER: return "REMOVEPERITONEALCATHETER";
				
					case ActionEnum.HUMIDWARMOXYGEN: return "HUMIDWARMOXYGEN";
				
					case ActionEnum.TRACHEOSTOMIA: return "TRACHEOSTOMIA";
				
					case ActionEnum.FISTPACING: return "FISTPACING";
				
					case ActionEnum.FISTPACINGSTOP: return "FISTPACINGSTOP";
				
					case ActionEnum.PERICARDIOCENTESIS: return "PERICARDIOCENTESIS";
				
					case ActionEnum.TROPONINTTEST: return "TROPONINTTEST";
				
					case ActionEnum.CHECKTUBE: return "CHECKTUBE";
				
					case ActionEnum.WITHDRAWTUBE: return "WITHDRAWTUBE";
				
					case ActionEnum.PERITONEALLAVAGEWARM: return "PERITONEALLAVAGEWARM";
				
					case ActionEnum.PERITONEALLAVAGECOLD: return "PERITONEALLAVAGECOLD";
				
					case ActionEnum.EYEMOVEMENT: return "EYEMOVEMENT";
				
					case ActionEnum.SILIEREFLEX: return "SILIEREFLEX";
				
					case ActionEnum.CORNEAREFLEX: return "CORNEAREFLEX";
				
					case ActionEnum.BLUELIGHTSON: return "BLUELIGHTSON";
				
					case ActionEnum.BLUELIGHTSOFF: return "BLUELIGHTSOFF";
				
					case ActionEnum.AMBULANCEWARM: return "AMBULANCEWARM";
				
					case ActionEnum.AMBULANCENORMAL: return "AMBULANCENORMAL";
				
					case ActionEnum.AMBULANCECOLD: return "AMBULANCECOLD";
				
					case ActionEnum.LOADNGO: return "LOADNGO";
				
					case ActionEnum.GOWITHOUTPAT: return "GOWITHOUTPAT";
				
					case ActionEnum.AMBULANCESTOP: return "AMBULANCESTOP";
				
					case ActionEnum.AMBULANCESTART: return "AMBULANCESTART";
				
					case ActionEnum.INSPECTSURROUNDINGS: return "INSPECTSURROUNDINGS";
				
					case ActionEnum.PHONEFORHELP: return "PHONEFORHELP";
				
					case ActionEnum.REBREATHER: return "REBREATHER";
				
					case ActionEnum.REBREATHERSTOP: return "REBREATHERSTOP";
				
					case ActionEnum.SIMPLEOXYGEN: return "SIMPLEOXYGEN";
				
					case ActionEnum.SIMPLEOXYGENSTOP: return "SIMPLEOXYGENSTOP";
				
					case ActionEnum.NEEDLEDECOMPRESSION: return "NEEDLEDECOMPRESSION";
				
					case ActionEnum.INSERTCHESTTUBE: return "INSERTCHESTTUBE";
				
					case ActionEnum.CHECKCHESTTUBE: return "CHECKCHESTTUBE";
				
					case ActionEnum.PLACEURINARYCATHETER: return "PLACEURINARYCATHETER";
				
					case ActionEnum.CHECKURINARYOUTPUT: return "CHECKURINARYOUTPUT";
				
					case ActionEnum.REMOVEURINARYCATHETER: return "REMOVEURINARYCATHETER";
				
					case ActionEnum.NASOGASTRICTUBE: return "NASOGASTRICTUBE";
				
					case ActionEnum.NASOGASTRICTUBESTOP: return "NASOGASTRICTUBESTOP";
				
					// This pair uses START and STOP suffixes (MOUTH2MOUTHSTART 166,
					// MOUTH2MOUTHSTOP 167), unlike pairs such as CPR/CPRSTOP. No naming pattern
					// can be assumed when building action text.
					case ActionEnum.MOUTH2MOUTHSTART: return "MOUTH2MOUTHSTART";
				
					case ActionEnum.MOUTH2MOUTHSTOP: return "MOUTH2MOUTHSTOP";
				
					case ActionEnum.EXAMINEHEAD: return "EXAMINEHEAD";
				
					case ActionEnum.EXAMINEARMS: return "EXAMINEARMS";
				
					case ActionEnum.EXAMINELEGS: return "EXAMINELEGS";
				
					case ActionEnum.EXAMINEABDOMENANDPELVIS: return "EXAMINEABDOMENANDPELVIS";
				
					case ActionEnum.EXAMINEBACKANDSPINE: return "EXAMINEBACKANDSPINE";
				
					case ActionEnum.PLACESPACEBLANKET: return "PLACESPACEBLANKET";
				
					case ActionEnum.REMOVESPACEBLANKET: return "REMOVESPACEBLANKET";
				
					case ActionEnum.REQUESTMEDEVAC: return "REQUESTMEDEVAC";
				
					case ActionEnum.EXAMINENECK: return "EXAMINENECK";
				
					case ActionEnum.SKINDECONTAMENATEFACE: return "SKINDECONTAMENATEFACE";
				
					case ActionEnum.EQUIPMENTWIPEDOWN: return "EQUIPMENTWIPEDOWN";
				
					case ActionEnum.IRRIGATEEYES: return "IRRIGATEEYES";
				
					case ActionEnum.RINSEPATIENT: return "RINSEPATIENT";
				
					case ActionEnum.APPLYFACEMASK: return "APPLYFACEMASK";
				
					case ActionEnum.REMOVEGARMENTSANDBOOTS: return "REMOVEGARMENTSANDBOOTS";
				
					case ActionEnum.APPLYGLOVES: return "APPLYGLOVES";
				
					case ActionEnum.APPLYMASKANDHOOD: return "APPLYMASKANDHOOD";
				
					case ActionEnum.APPLYBANDAGE: return "APPLYBANDAGE";
				
					case ActionEnum.SKINDECONTAMENATEHANDS: return "SKINDECONTAMENATEHANDS";
				
					case ActionEnum.INSERTIVFOOT: return "INSERTIVFOOT";
				
					case ActionEnum.REMOVEIVFOOT: return "REMOVEIVFOOT";
				
					case ActionEnum.DECONTAMINATE: return "DECONTAMINATE";
				
					case ActionEnum.GIVEWATER: return "GIVEWATER";
				
					case ActionEnum.M8PAPER: return "M8PAPER";
				
					case ActionEnum.M9PAPER: return "M9PAPER";
				
					case ActionEnum.ICAM: return "ICAM";
				
					case ActionEnum.ANVDR2: return "ANVDR2";
				
					case ActionEnum.COMMERCIALIZEDTUBEHOLDER: return "COMMERCIALIZEDTUBEHOLDER";
				
					case ActionEnum.BACKSLAP: return "BACKSLAP";
				
					case ActionEnum.EXPECTANT: return "EXPECTANT";
				
					case ActionEnum.VALSALVAMANEUVER: return "VALSALVAMANEUVER";
				
					case ActionEnum.CHESTXRAY: return "CHESTXRAY";
				
					case ActionEnum.VENOUSBLOODSAMPLE: return "VENOUSBLOODSAMPLE";
				
					case ActionEnum.TRANSFERTOTRANSVENOUSPACING: return "TRANSFERTOTRANSVENOUSPACING";
				
					case ActionEnum.TRANSFERTOCT: return "TRANSFERTOCT";
				
					case ActionEnum.TRANSFERTOPCI: return "TRANSFERTOPCI";
				
					case ActionEnum.INSERTIVFEMORALVEIN: return "INSERTIVFEMORALVEIN";
				
					case ActionEnum.REMOVEIVFEMORALVEIN: return "REMOVEIVFEMORALVEIN";
				
					case ActionEnum.METACONVERTFLAG: return "METACONVERTFLAG";
				
					// LUMBAR_PUNCTURE keeps an underscore, unlike most ActionEnum names. Its text
					// must be written exactly so to parse.
					case ActionEnum.LUMBAR_PUNCTURE: return "LUMBAR_PUNCTURE";
				
					case ActionEnum.MAGILLFORCEPS: return "MAGILLFORCEPS";
				
					case ActionEnum.DIRECTTOPCI: return "DIRECTTOPCI";
				
					case ActionEnum.TRANSFERTOMEDICALWARD: return "TRANSFERTOMEDICALWARD";
				
					case ActionEnum.DISCHARGEPATIENT: return "DISCHARGEPATIENT";
				
					case ActionEnum.SENDECG: return "SENDECG";
				
					case ActionEnum.FAST: return "FAST";
				
					case ActionEnum.SPINALBACKBOARD: return "SPINALBACKBOARD";
				
					case ActionEnum.SPEEDBLOCK: return "SPEEDBLOCK";
				
					case ActionEnum.SCOOPSTRETCHER: return "SCOOPSTRETCHER";
				
					case ActionEnum.DRESSING: return "DRESSING";
				
					case ActionEnum.BANDAGE: return "BANDAGE";
				
					case ActionEnum.PRESSUREDRESSING: return "PRESSUREDRESSING";
				
					case ActionEnum.DIRECTMANUALPRESSURE: return "DIRECTMANUALPRESSURE";
				
					case ActionEnum.MINORSURGERY: return "MINORSURGERY";
				
					case ActionEnum.PREALERTHOSPITAL: return "PREALERTHOSPITAL";
				
					case ActionEnum.LOADPATIENT: return "LOADPATIENT";
				
					case ActionEnum.SHOUTFORHELP: return "SHOUTFORHELP";
				
					case ActionEnum.FETCHAED: return "FETCHAED";
				
					case ActionEnum.CHESTTHRUST: return "CHESTTHRUST";
				
					case ActionEnum.WATCHFORMOVEMENT: return "WATCHFORMOVEMENT";
				
					case ActionEnum.COMFORTPATIENT: return "COMFORTPATIENT";
				
					case ActionEnum.QUESTIONAREYOUCHOKING: return "QUESTIONAREYOUCHOKING";
				
					case ActionEnum.QUESTIONCANYOUSPEAK: return "QUESTIONCANYOUSPEAK";
				
					case ActionEnum.CHECKSIGNSOFCIRCULATION: return "CHECKSIGNSOFCIRCULATION";
				
					case ActionEnum.STANDING: return "STANDING";
				
					case ActionEnum.DEFIBPOWERON: return "DEFIBPOWERON";
				
					case ActionEnum.DEFIBPOWEROFF: return "DEFIBPOWEROFF";
				
					case ActionEnum.INITIALBAG: return "INITIALBAG";
				
					case ActionEnum.INITIALMOUTH: return "INITIALMOUTH";
				
					case ActionEnum.BVMOXYGEN: return "BVMOXYGEN";
				
					case ActionEnum.BVMOXYGENSTOP: return "BVMOXYGENSTOP";
				
					case ActionEnum.PHONEFORNURSE: return "PHONEFORNURSE";
				
					case ActionEnum.PHONEFORDOCTOR: return "PHONEFORDOCTOR";
				
					case ActionEnum.PHONEFORTEAM: return "PHONEFORTEAM";
				
					case ActionEnum.LATERALCHESTTHRUST: return "LATERALCHESTTHRUST";
				
					case ActionEnum.START: return "START";
				
					case ActionEnum.HELPARRIVE: return "HELPARRIVE";
				
					case ActionEnum.DONETREATMENT: return "DONETREATMENT";
				
					case ActionEnum.METAONESECONDPASSED: return "METAONESECONDPASSED";
				
					case ActionEnum.AGENTVENTILATE: return "AGENTVENTILATE";
				
					case ActionEnum.AGENTVENTILATESTOP: return "AGENTVENTILATESTOP";
				
					case ActionEnum.AGENTCHESTCOMPRESSION: return "AGENTCHESTCOMPRESSION";
				
					case ActionEnum.AGENTCHESTCOMPRESSIONSTOP: return "AGENTCHESTCOMPRESSIONSTOP";
				
					case ActionEnum.METATHIRDSHOCKFORARREST: return "METATHIRDSHOCKFORARREST";
				
					case ActionEnum.AEDSHOCKADVISED: return "AEDSHOCKADVISED";
				
					case ActionEnum.AEDNOSHOCKADVISED: return "AEDNOSHOCKADVISED";
				
					case ActionEnum.AEDARRIVED: return "AEDARRIVED";
				
					case ActionEnum.AEDSHOCKBUTTONWASNOTPRESSED: return "AEDSHOCKBUTTONWASNOTPRESSED";
				
					case ActionEnum.METATRIGGERANTIEMETIC: return "METATRIGGERANTIEMETIC";
				
					case ActionEnum.METASHOULDHAVECOMPLETEDSECONDARY: return "METASHOULDHAVECOMPLETEDSECONDARY";
				
					case ActionEnum.STARTBREATHING: return "STARTBREATHING";
				
					case ActionEnum.FBAOWINNER: return "FBAOWINNER";
				
					case ActionEnum.LOGROLL: return "LOGROLL";
				
					case ActionEnum.TRANSFERTOSURGERY: return "TRANSFERTOSURGERY";
				
					case ActionEnum.BLOODCULTURE: return "BLOODCULTURE";
				
					case ActionEnum.TRACHEALSUCTIONING: return "TRACHEALSUCTIONING";
				
					case ActionEnum.INSERTIOTIBIA: return "INSERTIOTIBIA";
				
					case ActionEnum.TRANSFERTOER: return "TRANSFERTOER";
				
					case ActionEnum.TRANSFERTOOTHERHOSPITAL: return "TRANSFERTOOTHERHOSPITAL";
				
					case ActionEnum.TRANSFERTOOR: return "TRANSFERTOOR";
				
					case ActionEnum.REMOVEIOTIBIA: return "REMOVEIOTIBIA";
				
					case ActionEnum.RESPIRATOR: return "RESPIRATOR";
				
					case ActionEnum.NEEDLEDECOMPRESSIONLEFT: return "NEEDLEDECOMPRESSIONLEFT";
				
					case ActionEnum.NEEDLEDECOMPRESSIONRIGHT: return "NEEDLEDECOMPRESSIONRIGHT";
				
					case ActionEnum.INSERTCHESTTUBELEFT: return "INSERTCHESTTUBELEFT";
				
					case ActionEnum.INSERTCHESTTUBERIGHT: return "INSERTCHESTTUBERIGHT";
				
					case ActionEnum.URINECULTURE: return "URINECULTURE";
				
					case ActionEnum.INSERTIVSCALP: return "INSERTIVSCALP";
				
					case ActionEnum.REMOVEIVSCALP: return "REMOVEIVSCALP";
				
					case ActionEnum.TRANSFERTOOPERATIONROOM: return "TRANSFERTOOPERATIONROOM";
				
					case ActionEnum.PULSERATEFEMORAL: return "PULSERATEFEMORAL";
				
					case ActionEnum.PULSERATEBRACHIAL: return "PULSERATEBRACHIAL";
				
					case ActionEnum.FONTANEL: return "FONTANEL";
				
					case ActionEnum.METAFROMVFTOASYSTOLEFLAG: return "METAFROMVFTOASYSTOLEFLAG";
				
					case ActionEnum.METALEAVESECONDAB: return "METALEAVESECONDAB";
				
					case ActionEnum.FLUSH: return "FLUSH";
				
					case ActionEnum.EXAMINEEARS: return "EXAMINEEARS";
				
					case ActionEnum.OROGASTRICTUBE: return "OROGASTRICTUBE";
				
					case ActionEnum.OROGASTRICTUBESTOP: return "OROGASTRICTUBESTOP";
				
					case ActionEnum.CHECKTRAPEZIUSPINCH: return "CHECKTRAPEZIUSPINCH";
				
					// From ACETYLSALICYLIC (288) to LORAZEPAM (437), the names overlap DrugEnum's
					// but the numbers do not: DrugEnum.ACETYLSALICYLIC is 0.
					// (ActionEnum)(int)someDrug therefore gives an unrelated action, and only
					// names spelled identically in both enums convert through text.
					case ActionEnum.ACETYLSALICYLIC: return "ACETYLSALICYLIC";
				
					case ActionEnum.CHARCOAL: return "CHARCOAL";
				
					case ActionEnum.ADENOSINE: return "ADENOSINE";
				
					case ActionEnum.ALNOTOX: return "ALNOTOX";
				
					case ActionEnum.AMINOPHYLINE: return "AMINOPHYLINE";
				
					case ActionEnum.AMIODARONE: return "AMIODARONE";
				
					case ActionEnum.ATROPINE: return "ATROPINE";
				
					case ActionEnum.CALCIUM: return "CALCIUM";
				
					case ActionEnum.DIAZEPAM: return "DIAZEPAM";
				
					case ActionEnum.DIPHENHYDRAMINE: return "DIPHENHYDRAMINE";
				
					case ActionEnum.DOBUTAMINE: return "DOBUTAMINE";
				
					case ActionEnum.DOPAMINE: return "DOPAMINE";
				
					case ActionEnum.EPINEPHRINE: return "EPINEPHRINE";
				
					case ActionEnum.FUROSEMID: return "FUROSEMID";
				
					case ActionEnum.GLUCAGON: return "GLUCAGON";
				
					case ActionEnum.GLUCOSE: return "GLUCOSE";
				
					case ActionEnum.GTN: return "GTN";
				
					case ActionEnum.HAES: return "HAES";
				
					case ActionEnum.HALOPERIDOL: return "HALOPERIDOL";
				
					case ActionEnum.INSULIN: return "INSULIN";
				
					case ActionEnum.IPRATROPIUM: return "IPRATROPIUM";
				
					case ActionEnum.LABETALOL: return "LABETALOL";
				
					case ActionEnum.LIDOCAINE: return "LIDOCAINE";
				
					case ActionEnum.MAGNESIUM: return "MAGNESIUM";
				
					case ActionEnum.METHYLPREDNISOLONE: return "METHYLPREDNISOLONE";
				
					case ActionEnum.MORPHINE: return "MORPHINE";
				
					case ActionEnum.NALOXONE: return "NALOXONE";
				
					case ActionEnum.NIFEDIPINE: return "NIFEDIPINE";
				
					case ActionEnum.NOREPINEPHRINE: return "NOREPINEPHRINE";
				
					case ActionEnum.KCL: return "KCL";
				
					case ActionEnum.PROCAINAMIDE: return "PROCAINAMIDE";
				
					case ActionEnum.PROMETHAZINE: return "PROMETHAZINE";
				
					case ActionEnum.SALBUTAMOL: return "SALBUTAMOL";
				
					case ActionEnum.SALINE: return "SALINE";
				
					// WARMSALINE (322) is the ActionEnum spelling; DrugEnum uses WARM_SALINE (38).
					case ActionEnum.WARMSALINE: return "WARMSALINE";
				
					case ActionEnum.SYRUP: return "SYRUP";
				
					case ActionEnum.TERBUTALINE: return "TERBUTALINE";
				
					case ActionEnum.THIAMIN: return "THIAMIN";
				
					case ActionEnum.VASOPRESSIN: return "VASOPRESSIN";
				
					case ActionEnum.VERAPAMIL: return "VERAPAMIL";
				
					// BICARBONATE here stands where DrugEnum has SODIUM_BICARBONATE. These texts
					// do not parse in each other's enum.
					case ActionEnum.BICARBONATE: return "BICARBONATE";
				
					case ActionEnum.FLUMAZENIL: return "FLUMAZENIL";
				
					case ActionEnum.FENTANYL: return "FENTANYL";
				
					case ActionEnum.KETAMIN: return "KETAMIN";
				
					case ActionEnum.PANCURONIUM: return "PANCURONIUM";
				
					// SUXINYLCHOLINCHLORIDE has no same-named DrugEnum member, and
					// DrugEnumFromString throws for it.
					case ActionEnum.SUXINYLCHOLINCHLORIDE: return "SUXINYLCHOLINCHLORIDE";
				
					case ActionEnum.OBIDOXIM: return "OBIDOXIM";
				
					case ActionEnum.FYSIOSTIGMIN: return "FYSIOSTIGMIN";
				
					case ActionEnum.DIMETHYLAMINOPHENOL: return "DIMETHYLAMINOPHENOL";
				
					case ActionEnum.NATRIUMTHIOSULFAT: return "NATRIUMTHIOSULFAT";
				
					case ActionEnum.PREDNISOLON: return "PREDNISOLON";
				
					case ActionEnum.DEXAMETHASON: return "DEXAMETHASON";
				
					case ActionEnum.MIDAZOLAM: return "MIDAZOLAM";
				
					case ActionEnum.CLONAZEPAM: return "CLONAZEPAM";
				
					case ActionEnum.METOCLOPRAMID: return "METOCLOPRAMID";
				
					case ActionEnum.SCOPOLAMIN: return "SCOPOLAMIN";
				
					case ActionEnum.SOTALOL: return "SOTALOL";
				
					case ActionEnum.ESMOLOL: return "ESMOLOL";
				
					// PROPRANOLOL is spelled with an extra R compared with DrugEnum's PROPANOLOL,
					// so converting by text fails in both directions.
					case ActionEnum.PROPRANOLOL: return "PROPRANOLOL";
				
					case ActionEnum.DILTIAZEM: return "DILTIAZEM";
				
					case ActionEnum.PROPOFOL: return "PROPOFOL";
				
					case ActionEnum.DIGOXIN: return "DIGOXIN";
				
					case ActionEnum.FLECAINIDE: return "FLECAINIDE";
				
					case ActionEnum.QUINIDINE: return "QUINIDINE";
				
					case ActionEnum.KAYEXALATE: return "KAYEXALATE";
				
					// GLUCOSEINSULININF is the ActionEnum text, and DrugEnum's GLUCOSE_INSULIN is
					// a different string.
					case ActionEnum.GLUCOSEINSULININF: return "GLUCOSEINSULININF";
				
					case ActionEnum.ENALAPRIL: return "ENALAPRIL";
				
					case ActionEnum.RAMIPRIL: return "RAMIPRIL";
				
					case ActionEnum.CAPTOPRIL: return "CAPTOPRIL";
				
					case ActionEnum.LISINOPRIL: return "LISINOPRIL";
				
					case ActionEnum.AMRINONE: return "AMRINONE";
				
					case ActionEnum.CLOPIDOGREL: return "CLOPIDOGREL";
				
					case ActionEnum.TICLOPIDINE: return "TICLOPIDINE";
				
					case ActionEnum.DIPYRIDAMOL: return "DIPYRIDAMOL";
				
					case ActionEnum.DIGIBIND: return "DIGIBIND";
				
					case ActionEnum.ABCIXIMAB: return "ABCIXIMAB";
				
					case ActionEnum.TIROFIBAN: return "TIROFIBAN";
				
					case ActionEnum.EPTIFIBITIDE: return "EPTIFIBITIDE";
				
					case ActionEnum.HEPARIN: return "HEPARIN";
				
					case ActionEnum.ISOPRENALINE: return "ISOPRENALINE";
				
					case ActionEnum.DALTEPARIN: return "DALTEPARIN";
				
					case ActionEnum.NADROPARIN: return "NADROPARIN";
				
					case ActionEnum.ENOXAPARIN: return "ENOXAPARIN";
				
					case ActionEnum.MANNITOL: return "MANNITOL";
				
					// PROTAMINESULFATE and SODIUMNITROPRUSSIDE below differ from DrugEnum's
					// PROTAMINE and SODIUM_NITROPRUSSIDE, so each needs an explicit pair in any
					// name-based conversion.
					case ActionEnum.PROTAMINESULFATE: return "PROTAMINESULFATE";
				
					case ActionEnum.SODIUMNITROPRUSSIDE: return "SODIUMNITROPRUSSIDE";
				
					case ActionEnum.TENECTEPLASE: return "TENECTEPLASE";
				
					case ActionEnum.RETEPLASE: return "RETEPLASE";
				
					case ActionEnum.ANISTREPLASE: return "ANISTREPLASE";
				
					case ActionEnum.ALTEPLASE: return "ALTEPLASE";
				
					case ActionEnum.STREPTOKINASE: return "STREPTOKINASE";
				
					case ActionEnum.EPHEDRINE: return "EPHEDRINE";
				
					case ActionEnum.CUSTOMDRUG1: return "CUSTOMDRUG1";
				
					case ActionEnum.CUSTOMDRUG2: return "CUSTOMDRUG2";
				
					case ActionEnum.CUSTOMDRUG3: return "CUSTOMDRUG3";
				
					case ActionEnum.CUSTOMDRUG4: return "CUSTOMDRUG4";
				
					case ActionEnum.ANTIBIOTICS: return "ANTIBIOTICS";
				
					case ActionEnum.SODIUMNITRITE: return "SODIUMNITRITE";
				
					case ActionEnum.PENICILLIN: return "PENICILLIN";
				
					case ActionEnum.DOXYCYCLINE: return "DOXYCYCLINE";
				
					case ActionEnum.CEFAZOLIN: return "CEFAZOLIN";
				
					case ActionEnum.PARACETAMOL: return "PARACETAMOL";
				
					case ActionEnum.IBUPROFEN: return "IBUPROFEN";
				
					case ActionEnum.CIPROFLOXACIN: return "CIPROFLOXACIN";
				
					case ActionEnum.TETANUSTOXOID: return "TETANUSTOXOID";
				
					case ActionEnum.TETANUSIMMUNOGLOBULIN: return "TETANUSIMMUNOGLOBULIN";
				
					case ActionEnum.ATNAA: return "ATNAA";
				
					case ActionEnum.ATENOLOL: return "ATENOLOL";
				
					case ActionEnum.METOPROLOL: return "METOPROLOL";
				
					case ActionEnum.HYDROCORTISONE: return "HYDROCORTISONE";
				
					case ActionEnum.BETAMETHASONE: return "BETAMETHASONE";
				
					case ActionEnum.ETOMIDATE: return "ETOMIDATE";
				
					case ActionEnum.COLDSALINE: return "COLDSALINE";
				
					case ActionEnum.WARMRINGER: return "WARMRINGER";
				
					case ActionEnum.VOLUVEN: return "VOLUVEN";
				
					case ActionEnum.DEXTRAN: return "DEXTRAN";
				
					case ActionEnum.SAGM: return "SAGM";
				
					case ActionEnum.FRESHFROZENPLASMA: return "FRESHFROZENPLASMA";
				
					case ActionEnum.THROMBOCYTES: return "THROMBOCYTES";
				
					case ActionEnum.BUDESONIDE: return "BUDESONIDE";
				
					case ActionEnum.METHOXYFLURANE: return "METHOXYFLURANE";
				
					case ActionEnum.METARAMINOL: return "METARAMINOL";
				
					case ActionEnum.NEOSYNEPHRINE: return "NEOSYNEPHRINE";
				
					case ActionEnum.VECURONIUM: return "VECURONIUM";
				
					case ActionEnum.RACEMICEPINEPHRINE: return "RACEMICEPINEPHRINE";
				
					// HELIOX, FIBRINOLYTICS and CONSCIOUSSEDATION sit among the drug names but
					// have no DrugEnum member with that name, so DrugEnumFromString throws for
					// their text. "FIBRINOLYTICS" does parse with DrugCategoryEnumFromString, as
					// DrugCategoryEnum.FIBRINOLYTICS (14).
					case ActionEnum.HELIOX: return "HELIOX";
				
					case ActionEnum.FACTORVII: return "FACTORVII";
				
					case ActionEnum.PROMITEN: return "PROMITEN";
				
					case ActionEnum.FIBRINOLYTICS: return "FIBRINOLYTICS";
				
					case ActionEnum.MILRINONE: return "MILRINONE";
				
					case ActionEnum.CONSCIOUSSEDATION: return "CONSCIOUSSEDATION";
				
					case ActionEnum.DEX5NS: return "DEX5NS";
				
					case ActionEnum.HYPERTONICSALINE: return "HYPERTONICSALINE";
				
					case ActionEnum.THIOPENTAL: return "THIOPENTAL";
				
					case ActionEnum.ROCURONIUM: return "ROCURONIUM";
				
					case ActionEnum.CEFTRIAXONE: return "CEFTRIAXONE";
				
					case ActionEnum.ONDANSETRON: return "ONDANSETRON";
				
					case ActionEnum.CIMETIDINE: return "CIMETIDINE";
				
					case ActionEnum.INSULININTERMEDIATE: return "INSULININTERMEDIATE";
				
					case ActionEnum.INSULINLONG: return "INSULINLONG";
				
					case ActionEnum.PHENYTOIN: return "PHENYTOIN";
				
					case ActionEnum.DEX5NSKCL: return "DEX5NSKCL";
				
					case ActionEnum.NSKCL: return "NSKCL";
				
					case ActionEnum.OMEPRAZOLE: return "OMEPRAZOLE";
				
					case ActionEnum.ESOMEPRAZOLE: return "ESOMEPRAZOLE";
				
					case ActionEnum.HYDROMORPHONE: return "HYDROMORPHONE";
				
					case ActionEnum.NATRECOR: return "NATRECOR";
				
					case ActionEnum.CALCIUMGLUCONATE: return "CALCIUMGLUCONATE";
				
					case ActionEnum.PHENOBARBITAL: return "PHENOBARBITAL";
				
					case ActionEnum.LORAZEPAM: return "LORAZEPAM";
				
					// RINGER (438) comes after the drug block ends at LORAZEPAM (437), and is
					// followed by further actions such as CPAP.
					case ActionEnum.RINGER: return "RINGER";
				
					case ActionEnum.CPAP: return "CPAP";
				
					case ActionEnum.CPAPSTOP: return "CPAPSTOP";
				
					case ActionEnum.CBG: return "CBG";
				
					case ActionEnum.STROKESCORE: return "STROKESCORE";
				
					case ActionEnum.DUMMYMISSINGQUESTION: return "DUMMYMISSINGQUESTION";
				
					case ActionEnum.SCENESAFETY: return "SCENESAFETY";
				
					case ActionEnum.EXAMINEHEADTOTOE: return "EXAMINEHEADTOTOE";
				
					case ActionEnum.PULSERATEPOPLITEA: return "PULSERATEPOPLITEA";
				
					case ActionEnum.PULSERATEFOOT: return "PULSERATEFOOT";
				
					case ActionEnum.CONSIDERDIFFERENTIALDIAGNOSIS: return "CONSIDERDIFFERENTIALDIAGNOSIS";
				
					case ActionEnum.ESTIMATELOSSOFBLOOD: return "ESTIMATELOSSOFBLOOD";
				
					case ActionEnum.EVALUATERESPONSETOTREATMENT: return "EVALUATERESPONSETOTREATMENT";
				
					case ActionEnum.STOMACHINFLATION: return "STOMACHINFLATION";
				
					case ActionEnum.STOMACHINFLATIONSTOP: return "STOMACHINFLATIONSTOP";
				
					// TRANSFERTOHYPERBARICO2TREATMENT, 453, is the highest member, so
					// (ActionEnum)454 reaches the default arm.
					case ActionEnum.TRANSFERTOHYPERBARICO2TREATMENT: return "TRANSFERTOHYPERBARICO2TREATMENT";
				
				// For undefined values the message shows the number, e.g. "... ActionEnum [454]".
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.ActionEnum [" + enumValue.ToString() + "]"); 
			}
		}

		/// <summary>
		/// Parses an action name against 454 literals, exactly and case-sensitively, after
		/// whitespace collapsing. "CPR" gives 89 and "CPRSTOP" gives 90, and neither matches the
		/// other by prefix.
		/// </summary>
		public static ActionEnum ActionEnumFromString(string enumValue)
		{
			// The collapsed string is matched, but the default arm below reports the original
			// argument.
			switch(WhitespaceUtils.Collapse(enumValue))
			{
					case @"MAGICALGROUPSTART": return ActionEnum.MAGICALGROUPSTART;
				
					case @"MAGICALGROUPEND": return ActionEnum.MAGICALGROUPEND;
				
					case @"MAGICALWILDCARD": return ActionEnum.MAGICALWILDCARD;
				
					case @"HEADTILT": return ActionEnum.HEADTILT;
				
					case @"HEADTILTSTOP": return ActionEnum.HEADTILTSTOP;
				
					case @"JAWTHRUST": return ActionEnum.JAWTHRUST;
				
					case @"JAWTHRUSTSTOP": return ActionEnum.JAWTHRUSTSTOP;
				
					case @"INLINESTAB": return ActionEnum.INLINESTAB;
				
					case @"INLINESTABSTOP": return ActionEnum.INLINESTABSTOP;
				
					case @"CERVICALCOLLAR": return ActionEnum.CERVICALCOLLAR;
				
					case @"CERVICALCOLLARSTOP": return ActionEnum.CERVICALCOLLARSTOP;
				
					case @"SHAKENSHOUT": return ActionEnum.SHAKENSHOUT;
				
					case @"EARTWIST": return ActionEnum.EARTWIST;
				
					case @"STERNALMASSAGE": return ActionEnum.STERNALMASSAGE;
				
					case @"ASKQUESTION": return ActionEnum.ASKQUESTION;
				
					case @"PUPILSLIGHT": return ActionEnum.PUPILSLIGHT;
				
					case @"PULSERATEARM": return ActionEnum.PULSERATEARM;
				
					case @"PULSEYESNO": return ActionEnum.PULSEYESNO;
				
					case @"BREATHING": return ActionEnum.BREATHING;
				
					case @"AIRWAY": return ActionEnum.AIRWAY;
				
					case @"PRECORDIALTHUMP": return ActionEnum.PRECORDIALTHUMP;
				
					case @"BLOODPRESSPALP": return ActionEnum.BLOODPRESSPALP;
				
					case @"BLOODPRESSAUSC": return ActionEnum.BLOODPRESSAUSC;
				
					case @"SKINCHECK": return ActionEnum.SKINCHECK;
				
					case @"BLOODGLUCOSE": return ActionEnum.BLOODGLUCOSE;
				
					case @"CAPILLRESPONSE": return ActionEnum.CAPILLRESPONSE;
				
					case @"RAISEPAT": return ActionEnum.RAISEPAT;
				
					case @"LAYDOWN": return ActionEnum.LAYDOWN;
				
					case @"RECOVERY": return ActionEnum.RECOVERY;
				
					case @"ELEVATELEGS": return ActionEnum.ELEVATELEGS;
				
					case @"ELEVATELEGSSTOP": return ActionEnum.ELEVATELEGSSTOP;
				
					case @"ABORTTREATMENT": return ActionEnum.ABORTTREATMENT;
				
					case @"TRANSFERICU": return ActionEnum.TRANSFERICU;
				
					case @"APUNCTURE": return ActionEnum.APUNCTURE;
				
					case @"AUSCULTATELUNGS": return ActionEnum.AUSCULTATELUNGS;
				
					case @"AUSCULTATEHEART": return ActionEnum.AUSCULTATEHEART;
				
					case @"AUSCULTATEABDOMEN": return ActionEnum.AUSCULTATEABDOMEN;
				
					case @"AUSCULTATECAROTIDS": return ActionEnum.AUSCULTATECAROTIDS;
				
					case @"SUCTION": return ActionEnum.SUCTION;
				
					case @"SUCTIONSTOP": return ActionEnum.SUCTIONSTOP;
				
					case @"CRICOIDPRESSURE": return ActionEnum.CRICOIDPRESSURE;
				
					case @"CRICOIDPRESSURESTOP": return ActionEnum.CRICOIDPRESSURESTOP;
				
					case @"ETT": return ActionEnum.ETT;
				
					case @"ETTSTOP": return ActionEnum.ETTSTOP;
				
					case @"LARYNGEAL": return ActionEnum.LARYNGEAL;
				
					case @"LARYNGEALSTOP": return ActionEnum.LARYNGEALSTOP;
				
					case @"COMBI": return ActionEnum.COMBI;
				
					case @"COMBISTOP": return ActionEnum.COMBISTOP;
				
					case @"FASTRACH": return ActionEnum.FASTRACH;
				
					case @"FASTRACHSTOP": return ActionEnum.FASTRACHSTOP;
				
					case @"ORALAIRWAY": return ActionEnum.ORALAIRWAY;
				
					case @"ORALAIRWAYSTOP": return ActionEnum.ORALAIRWAYSTOP;
				
					case @"NASALAIRWAY": return ActionEnum.NASALAIRWAY;
				
					case @"NASALAIRWAYSTOP": return ActionEnum.NASALAIRWAYSTOP;
				
					case @"VENTILATE": return ActionEnum.VENTILATE;
				
					case @"VENTILATESTOP": return ActionEnum.VENTILATESTOP;
				
					case @"HUDSON": return ActionEnum.HUDSON;
				
					case @"HUDSONSTOP": return ActionEnum.HUDSONSTOP;
				
					case @"VENT28": return ActionEnum.VENT28;
				
					case @"VENT28STOP": return ActionEnum.VENT28STOP;
				
					case @"VENT40": return ActionEnum.VENT40;
				
					case @"VENT40STOP": return ActionEnum.VENT40STOP;
				
					case @"MASK100": return ActionEnum.MASK100;
				
					case @"MASK100STOP": return ActionEnum.MASK100STOP;
				
					case @"NEBULIZER": return ActionEnum.NEBULIZER;
				
					case @"NEBULIZERSTOP": return ActionEnum.NEBULIZERSTOP;
				
					case @"NASALOXYGEN": return ActionEnum.NASALOXYGEN;
				
					case @"NASALOXYGENSTOP": return ActionEnum.NASALOXYGENSTOP;
				
					case @"SECURETUBE": return ActionEnum.SECURETUBE;
				
					case @"SECURETUBESTOP": return ActionEnum.SECURETUBESTOP;
				
					case @"PACING": return ActionEnum.PACING;
				
					case @"PACINGSTOP": return ActionEnum.PACINGSTOP;
				
					case @"INSPECTPATIENT": return ActionEnum.INSPECTPATIENT;
				
					case @"PALPATEPATIENT": return ActionEnum.PALPATEPATIENT;
				
					case @"ONEBREATH": return ActionEnum.ONEBREATH;
				
					case @"PEAKFLOW": return ActionEnum.PEAKFLOW;
				
					case @"LEAD3": return ActionEnum.LEAD3;
				
					case @"LEAD3STOP": return ActionEnum.LEAD3STOP;
				
					case @"LEAD12": return ActionEnum.LEAD12;
				
					case @"LEAD12STOP": return ActionEnum.LEAD12STOP;
				
					case @"FASTPATCH": return ActionEnum.FASTPATCH;
				
					case @"FASTPATCHSTOP": return ActionEnum.FASTPATCHSTOP;
				
					case @"STANDCLEAR": return ActionEnum.STANDCLEAR;
				
					case @"CHECKELECTRODES": return ActionEnum.CHECKELECTRODES;
				
					case @"PULSEOXIMETER": return ActionEnum.PULSEOXIMETER;
				
					case @"PULSEOXIMETERSTOP": return ActionEnum.PULSEOXIMETERSTOP;
				
					case @"SHOCK": return ActionEnum.SHOCK;
				
					case @"PULSERATENECK": return ActionEnum.PULSERATENECK;
				
					case @"ANALYZE": return ActionEnum.ANALYZE;
				
					case @"CPR": return ActionEnum.CPR;
				
					case @"CPRSTOP": return ActionEnum.CPRSTOP;
				
					case @"PLACEICE": return ActionEnum.PLACEICE;
				
					case @"REMOVEICE": return ActionEnum.REMOVEICE;
				
					case @"ATTACHCAPNOGRAPH": return ActionEnum.ATTACHCAPNOGRAPH;
				
					case @"ATTACHCAPNOGRAPHSTOP": return ActionEnum.ATTACHCAPNOGRAPHSTOP;
				
					case @"EDD": return ActionEnum.EDD;
				
					case @"RESPIRATIONRATE": return ActionEnum.RESPIRATIONRATE;
				
					case @"TEMPERATURE": return ActionEnum.TEMPERATURE;
				
					case @"CONTTEMPERATURE": return ActionEnum.CONTTEMPERATURE;
				
					case @"CONTTEMPERATUREEND": return ActionEnum.CONTTEMPERATUREEND;
				
					case @"SELECTLEAD": return ActionEnum.SELECTLEAD;
				
					case @"CAROTIDMASSAGE": return ActionEnum.CAROTIDMASSAGE;
				
					case @"CHESTCOMPRESSION": return ActionEnum.CHESTCOMPRESSION;
				
					case @"CHESTCOMPRESSIONSTOP": return ActionEnum.CHESTCOMPRESSIONSTOP;
				
					case @"ATTACHNIBP": return ActionEnum.ATTACHNIBP;
				
					case @"INSERTIVARM": return ActionEnum.INSERTIVARM;
				
					case @"REMOVEIVARM": return ActionEnum.REMOVEIVARM;
				
					case @"INSERTIVNECK": return ActionEnum.INSERTIVNECK;
				
					case @"REMOVEIVNECK": return ActionEnum.REMOVEIVNECK;
				
					case @"INSERTIVHAND": return ActionEnum.INSERTIVHAND;
				
					case @"REMOVEIVHAND": return ActionEnum.REMOVEIVHAND;
				
					case @"STOP": return ActionEnum.STOP;
				
					case @"METAHEARTSTARTED": return ActionEnum.METAHEARTSTARTED;
				
					case @"METANOPULSESHOCK": return ActionEnum.METANOPULSESHOCK;
				
					case @"METANOPULSENOSHOCK": return ActionEnum.METANOPULSENOSHOCK;
				
					case @"METABRADYWINNER": return ActionEnum.METABRADYWINNER;
				
					case @"FBAOUNCONSCIOUS": return ActionEnum.FBAOUNCONSCIOUS;
				
					case @"METAPULSESTARTED": return ActionEnum.METAPULSESTARTED;
				
					case @"METAHEATEDABOVE30": return ActionEnum.METAHEATEDABOVE30;
				
					case @"METATRIGGERABC": return ActionEnum.METATRIGGERABC;
				
					case @"FINGERSWEEP": return ActionEnum.FINGERSWEEP;
				
					case @"ABDOMINALTHRUST": return ActionEnum.ABDOMINALTHRUST;
				
					case @"PLACECOOLINGBLANKET": return ActionEnum.PLACECOOLINGBLANKET;
				
					case @"REMOVECOOLINGBLANKET": return ActionEnum.REMOVECOOLINGBLANKET;
				
					case @"PLACEWARMINGBLANKET": return ActionEnum.PLACEWARMINGBLANKET;
				
					case @"REMOVEWARMINGBLANKET": return ActionEnum.REMOVEWARMINGBLANKET;
				
					case @"PLACEBLANKET": return ActionEnum.PLACEBLANKET;
				
					case @"REMOVEBLANKET": return ActionEnum.REMOVEBLANKET;
				
					case @"PLACEPERITONEALCATHETER": return ActionEnum.PLACEPERITONEALCATHETER;
				
					case @"REMOVEPERITONEALCATHETER": return ActionEnum.REMOVEPERITONEALCATHETER;
				
					case @"HUMIDWARMOXYGEN": return ActionEnum.HUMIDWARMOXYGEN;
				
					case @"TRACHEOSTOMIA": return ActionEnum.TRACHEOSTOMIA;
				
					case @"FISTPACING": return ActionEnum.FISTPACING;
				
					case @"FISTPACINGSTOP": return ActionEnum.FISTPACINGSTOP;
				
					case @"PERICARDIOCENTESIS": return ActionEnum.PERICARDIOCENTESIS;
				
					case @"TROPONINTTEST": return ActionEnum.TROPONINTTEST;
				
					case @"CHECKTUBE": return ActionEnum.CHECKTUBE;
				
					case @"WITHDRAWTUBE": return ActionEnum.WITHDRAWTUBE;
				
					case @"PERITONEALLAVAGEWARM": return ActionEnum.PERITONEALLAVAGEWARM;
				
					case @"PERITONEALLAVAGECOLD": return ActionEnum.PERITONEALLAVAGECOLD;
				
					case @"EYEMOVEMENT": return ActionEnum.EYEMOVEMENT;
				
					case @"SILIEREFLEX": return ActionEnum.SILIEREFLEX;
				
					case @"CORNEAREFLEX": return ActionEnum.CORNEAREFLEX;
				
					case @"BLUELIGHTSON": return ActionEnum.BLUELIGHTSON;
				
					case @"BLUELIGHTSOFF": return ActionEnum.BLUELIGHTSOFF;
				
					case @"AMBULANCEWARM": return ActionEnum.AMBULANCEWARM;
				
					case @"AMBULANCENORMAL": return ActionEnum.AMBULANCENORMAL;
				
					case @"AMBULANCECOLD": return ActionEnum.AMBULANCECOLD;
				
					case @"LOADNGO": return ActionEnum.LOADNGO;
				
					case @"GOWITHOUTPAT": return ActionEnum.GOWITHOUTPAT;
				
					case @"AMBULANCESTOP": return ActionEnum.AMBULANCESTOP;
				
					case @"AMBULANCESTART": return ActionEnum.AMBULANCESTART;
				
					case @"INSPECTSURROUNDINGS": return ActionEnum.INSPECTSURROUNDINGS;
				
					case @"PHONEFORHELP": return ActionEnum.PHONEFORHELP;
				
					case @"REBREATHER": return ActionEnum.REBREATHER;
				
					case @"REBREATHERSTOP": return ActionEnum.REBREATHERSTOP;
				
					case @"SIMPLEOXYGEN": return ActionEnum.SIMPLEOXYGEN;
				
					case @"SIMPLEOXYGENSTOP": return ActionEnum.SIMPLEOXYGENSTOP;
				
					case @"NEEDLEDECOMPRESSION": return ActionEnum.NEEDLEDECOMPRESSION;
				
					case @"INSERTCHESTTUBE": return ActionEnum.INSERTCHESTTUBE;
				
					case @"CHECKCHESTTUBE": return ActionEnum.CHECKCHESTTUBE;
				
					case @"PLACEURINARYCATHETER": return ActionEnum.PLACEURINARYCATHETER;
				
					case @"CHECKURINARYOUTPUT": return ActionEnum.CHECKURINARYOUTPUT;
				
					case @"REMOVEURINARYCATHETER": return ActionEnum.REMOVEURINARYCATHETER;
				
					case @"NASOGASTRICTUBE": return ActionEnum.NASOGASTRICTUBE;
				
					case @"NASOGASTRICTUBESTOP": return ActionEnum.NASOGASTRICTUBESTOP;
				
					case @"MOUTH2MOUTHSTART": return ActionEnum.MOUTH2MOUTHSTART;
				
					case @"MOUTH2MOUTHSTOP": return ActionEnum.MOUTH2MOUTHSTOP;
				
					case @"EXAMINEHEAD": return ActionEnum.EXAMINEHEAD;
				
					case @"EXAMINEARMS": return ActionEnum.EXAMINEARMS;
				
					case @"EXAMINELEGS": return ActionEnum.EXAMINELEGS;
				
					case @"EXAMINEABDOMENANDPELVIS": return ActionEnum.EXAMINEABDOMENANDPELVIS;
				
					case @"EXAMINEBACKANDSPINE": return ActionEnum.EXAMINEBACKANDSPINE;
				
					case @"PLACESPACEBLANKET": return ActionEnum.PLACESPACEBLANKET;
				
					case @"REMOVESPACEBLANKET": return ActionEnum.REMOVESPACEBLANKET;
				
					case @"REQUESTMEDEVAC": return ActionEnum.REQUESTMEDEVAC;
				
					case @"EXAMINENECK": return ActionEnum.EXAMINENECK;
				
					case @"SKINDECONTAMENATEFACE": return ActionEnum.SKINDECONTAMENATEFACE;
				
					case @"EQUIPMENTWIPEDOWN": return ActionEnum.EQUIPMENTWIPEDOWN;
				
					case @"IRRIGATEEYES": return ActionEnum.IRRIGATEEYES;
				
					case @"RINSEPATIENT": return ActionEnum.RINSEPATIENT;
				
					case @"APPLYFACEMASK": return ActionEnum.APPLYFACEMASK;
				
					case @"REMOVEGARMENTSANDBOOTS": return ActionEnum.REMOVEGARMENTSANDBOOTS;
				
					case @"APPLYGLOVES": return ActionEnum.APPLYGLOVES;
				
					case @"APPLYMASKANDHOOD": return ActionEnum.APPLYMASKANDHOOD;
				
					case @"APPLYBANDAGE": return ActionEnum.APPLYBANDAGE;
				
					case @"SKINDECONTAMENATEHANDS": return ActionEnum.SKINDECONTAMENATEHANDS;
				
					case @"INSERTIVFOOT": return ActionEnum.INSERTIVFOOT;
				
					case @"REMOVEIVFOOT": return ActionEnum.REMOVEIVFOOT;
				
					case @"DECONTAMINATE": return ActionEnum.DECONTAMINATE;
				
					case @"GIVEWATER": return ActionEnum.GIVEWATER;
				
					case @"M8PAPER": return ActionEnum.M8PAPER;
				
					case @"M9PAPER": return ActionEnum.M9PAPER;
				
					case @"ICAM": return ActionEnum.ICAM;
				
					case @"ANVDR2": return ActionEnum.ANVDR2;
				
					case @"COMMERCIALIZEDTUBEHOLDER": return ActionEnum.COMMERCIALIZEDTUBEHOLDER;
				
					case @"BACKSLAP": return ActionEnum.BACKSLAP;
				
					case @"EXPECTANT": return ActionEnum.EXPECTANT;
				
					case @"VALSALVAMANEUVER": return ActionEnum.VALSALVAMANEUVER;
				
					case @"CHESTXRAY": return ActionEnum.CHESTXRAY;
				
					case @"VENOUSBLOODSAMPLE": return ActionEnum.VENOUSBLOODSAMPLE;
				
					case @"TRANSFERTOTRANSVENOUSPACING": return ActionEnum.TRANSFERTOTRANSVENOUSPACING;
				
					case @"TRANSFERTOCT": return ActionEnum.TRANSFERTOCT;
				
					case @"TRANSFERTOPCI": return ActionEnum.TRANSFERTOPCI;
				
					case @"INSERTIVFEMORALVEIN": return ActionEnum.INSERTIVFEMORALVEIN;
				
					case @"REMOVEIVFEMORALVEIN": return ActionEnum.REMOVEIVFEMORALVEIN;
				
					case @"METACONVERTFLAG": return ActionEnum.METACONVERTFLAG;
				
					case @"LUMBAR_PUNCTURE": return ActionEnum.LUMBAR_PUNCTURE;
				
					case @"MAGILLFORCEPS": return ActionEnum.MAGILLFORCEPS;
				
					case @"DIRECTTOPCI": return ActionEnum.DIRECTTOPCI;
				
					case @"TRANSFERTOMEDICALWARD": return ActionEnum.TRANSFERTOMEDICALWARD;
				
					case @"DISCHARGEPATIENT": return ActionEnum.DISCHARGEPATIENT;
				
					case @"SENDECG": return ActionEnum.SENDECG;
				
					case @"FAST": return ActionEnum.FAST;
				
					case @"SPINALBACKBOARD": return ActionEnum.SPINALBACKBOARD;
				
					case @"SPEEDBLOCK": return ActionEnum.SPEEDBLOCK;
				
					case @"SCOOPSTRETCHER": return ActionEnum.SCOOPSTRETCHER;
				
					case @"DRESSING": return ActionEnum.DRESSING;
				
					case @"BANDAGE": return ActionEnum.BANDAGE;
				
					case @"PRESSUREDRESSING": return ActionEnum.PRESSUREDRESSING;
				
					case @"DIRECTMANUALPRESSURE": return ActionEnum.DIRECTMANUALPRESSURE;
				
					case @"MINORSURGERY": return ActionEnum.MINORSURGERY;
				
					case @"PREALERTHOSPITAL": return ActionEnum.PREALERTHOSPITAL;
				
					case @"LOADPATIENT": return ActionEnum.LOADPATIENT;
				
					case @"SHOUTFORHELP": return ActionEnum.SHOUTFORHELP;
				
					case @"FETCHAED": return ActionEnum.FETCHAED;
				
					case @"CHESTTHRUST": return ActionEnum.CHESTTHRUST;
				
					case @"WATCHFORMOVEMENT": return ActionEnum.WATCHFORMOVEMENT;
				
					case @"COMFORTPATIENT": return ActionEnum.COMFORTPATIENT;
				
					case @"QUESTIONAREYOUCHOKING": return ActionEnum.QUESTIONAREYOUCHOKING;
				
					case @"QUESTIONCANYOUSPEAK": return ActionEnum.QUESTIONCANYOUSPEAK;
				
					case @"CHECKSIGNSOFCIRCULATION": return ActionEnum.CHECKSIGNSOFCIRCULATION;
				
					case @"STANDING": return ActionEnum.STANDING;
				
					case @"DEFIBPOWERON": return ActionEnum.DEFIBPOWERON;
				
					case @"DEFIBPOWEROFF": return ActionEnum.DEFIBPOWEROFF;
				
					case @"INITIALBAG": return ActionEnum.INITIALBAG;
				
					case @"INITIALMOUTH": return ActionEnum.INITIALMOUTH;
				
					case @"BVMOXYGEN": return ActionEnum.BVMOXYGEN;
				
					case @"BVMOXYGENSTOP": return ActionEnum.BVMOXYGENSTOP;
				
					case @"PHONEFORNURSE": return ActionEnum.PHONEFORNURSE;
				
					case @"PHONEFORDOCTOR": return ActionEnum.PHONEFORDOCTOR;
				
					case @"PHONEFORTEAM": return ActionEnum.PHONEFORTEAM;
				
					case @"LATERALCHESTTHRUST": return ActionEnum.LATERALCHESTTHRUST;
				
					case @"START": return ActionEnum.START;
				
					case @"HELPARRIVE": return ActionEnum.HELPARRIVE;
				
					case @"DONETREATMENT": return ActionEnum.DONETREATMENT;
				
					case @"METAONESECONDPASSED": return ActionEnum.METAONESECONDPASSED;
				
					case @"AGENTVENTILATE": return ActionEnum.AGENTVENTILATE;
				
					case @"AGENTVENTILATESTOP": return ActionEnum.AGENTVENTILATESTOP;
				
					case @"AGENTCHESTCOMPRESSION": return ActionEnum.AGENTCHESTCOMPRESSION;
				
					case @"AGENTCHESTCOMPRESSIONSTOP": return ActionEnum.AGENTCHESTCOMPRESSIONSTOP;
				
					case @"METATHIRDSHOCKFORARREST": return ActionEnum.METATHIRDSHOCKFORARREST;
				
					case @"AEDSHOCKADVISED": return ActionEnum.AEDSHOCKADVISED;
				
					case @"AEDNOSHOCKADVISED": return ActionEnum.AEDNOSHOCKADVISED;
				
					case @"AEDARRIVED": return ActionEnum.AEDARRIVED;
				
					case @"AEDSHOCKBUTTONWASNOTPRESSED": return ActionEnum.AEDSHOCKBUTTONWASNOTPRESSED;
				
					case @"METATRIGGERANTIEMETIC": return ActionEnum.METATRIGGERANTIEMETIC;
				
					case @"METASHOULDHAVECOMPLETEDSECONDARY": return ActionEnum.METASHOULDHAVECOMPLETEDSECONDARY;
				
					case @"STARTBREATHING": return ActionEnum.STARTBREATHING;
				
					case @"FBAOWINNER": return ActionEnum.FBAOWINNER;
				
					case @"LOGROLL": return ActionEnum.LOGROLL;
				
					case @"TRANSFERTOSURGERY": return ActionEnum.TRANSFERTOSURGERY;
				
					case @"BLOODCULTURE": return ActionEnum.BLOODCULTURE;
				
					case @"TRACHEALSUCTIONING": return ActionEnum.TRACHEALSUCTIONING;
				
					case @"INSERTIOTIBIA": return ActionEnum.INSERTIOTIBIA;
				
					case @"TRANSFERTOER": return ActionEnum.TRANSFERTOER;
				
					case @"TRANSFERTOOTHERHOSPITAL": return ActionEnum.TRANSFERTOOTHERHOSPITAL;
				
					case @"TRANSFERTOOR": return ActionEnum.TRANSFERTOOR;
				
					case @"REMOVEIOTIBIA": return ActionEnum.REMOVEIOTIBIA;
				
					case @"RESPIRATOR": return ActionEnum.RESPIRATOR;
				
					case @"NEEDLEDECOMPRESSIONLEFT": return ActionEnum.NEEDLEDECOMPRESSIONLEFT;
				
					case @"NEEDLEDECOMPRESSIONRIGHT": return ActionEnum.NEEDLEDECOMPRESSIONRIGHT;
				
					case @"INSERTCHESTTUBELEFT": return ActionEnum.INSERTCHESTTUBELEFT;
				
					case @"INSERTCHESTTUBERIGHT": return ActionEnum.INSERTCHESTTUBERIGHT;
				
					case @"URINECULTURE": return ActionEnum.URINECULTURE;
				
					case @"INSERTIVSCALP": return ActionEnum.INSERTIVSCALP;
				
					case @"REMOVEIVSCALP": return ActionEnum.REMOVEIVSCALP;
				
					case @"TRANSFERTOOPERATIONROOM": return ActionEnum.TRANSFERTOOPERATIONROOM;
				
					case @"PULSERATEFEMORAL": return ActionEnum.PULSERATEFEMORAL;
				
					case @"PULSERATEBRACHIAL": return ActionEnum.PULSERATEBRACHIAL;
				
					case @"FONTANEL": return ActionEnum.FONTANEL;
				
					case @"METAFROMVFTOASYSTOLEFLAG": return ActionEnum.METAFROMVFTOASYSTOLEFLAG;
				
					case @"METALEAVESECONDAB": return ActionEnum.METALEAVESECONDAB;
				
					case @"FLUSH": return ActionEnum.FLUSH;
				
					case @"EXAMINEEARS": return ActionEnum.EXAMINEEARS;
				
					case @"OROGASTRICTUBE": return ActionEnum.OROGASTRICTUBE;
				
					case @"OROGASTRICTUBESTOP": return ActionEnum.OROGASTRICTUBESTOP;
				
					case @"CHECKTRAPEZIUSPINCH": return ActionEnum.CHECKTRAPEZIUSPINCH;
				
					// These arms return ActionEnum members from 288 upward, not DrugEnum values.
					// The same text given to DrugEnumFromString yields a different number, e.g.
					// "ATROPINE" gives 294 here and 6 there.
					case @"ACETYLSALICYLIC": return ActionEnum.ACETYLSALICYLIC;
				
					case @"CHARCOAL": return ActionEnum.CHARCOAL;
				
					case @"ADENOSINE": return ActionEnum.ADENOSINE;
				
					case @"ALNOTOX": return ActionEnum.ALNOTOX;
				
					case @"AMINOPHYLINE": return ActionEnum.AMINOPHYLINE;
				
					case @"AMIODARONE": return ActionEnum.AMIODARONE;
				
					case @"ATROPINE": return ActionEnum.ATROPINE;
				
					case @"CALCIUM": return ActionEnum.CALCIUM;
				
					case @"DIAZEPAM": return ActionEnum.DIAZEPAM;
				
					case @"DIPHENHYDRAMINE": return ActionEnum.DIPHENHYDRAMINE;
				
					case @"DOBUTAMINE": return ActionEnum.DOBUTAMINE;
				
					case @"DOPAMINE": return ActionEnum.DOPAMINE;
				
					case @"EPINEPHRINE": return ActionEnum.EPINEPHRINE;
				
					case @"FUROSEMID": return ActionEnum.FUROSEMID;
				
					case @"GLUCAGON": return ActionEnum.GLUCAGON;
				
					case @"GLUCOSE": return ActionEnum.GLUCOSE;
				
					case @"GTN": return ActionEnum.GTN;
				
					case @"HAES": return ActionEnum.HAES;
				
					case @"HALOPERIDOL": return ActionEnum.HALOPERIDOL;
				
					case @"INSULIN": return ActionEnum.INSULIN;
				
					case @"IPRATROPIUM": return ActionEnum.IPRATROPIUM;
				
					case @"LABETALOL": return ActionEnum.LABETALOL;
				
					case @"LIDOCAINE": return ActionEnum.LIDOCAINE;
				
					case @"MAGNESIUM": return ActionEnum.MAGNESIUM;
				
					case @"METHYLPREDNISOLONE": return ActionEnum.METHYLPREDNISOLONE;
				
					case @"MORPHINE": return ActionEnum.MORPHINE;
				
					case @"NALOXONE": return ActionEnum.NALOXONE;
				
					case @"NIFEDIPINE": return ActionEnum.NIFEDIPINE;
				
					case @"NOREPINEPHRINE": return ActionEnum.NOREPINEPHRINE;
				
					case @"KCL": return ActionEnum.KCL;
				
					case @"PROCAINAMIDE": return ActionEnum.PROCAINAMIDE;
				
					case @"PROMETHAZINE": return ActionEnum.PROMETHAZINE;
				
					case @"SALBUTAMOL": return ActionEnum.SALBUTAMOL;
				
					case @"SALINE": return ActionEnum.SALINE;
				
					case @"WARMSALINE": return ActionEnum.WARMSALINE;
				
					case @"SYRUP": return ActionEnum.SYRUP;
				
					case @"TERBUTALINE": return ActionEnum.TERBUTALINE;
				
					case @"THIAMIN": return ActionEnum.THIAMIN;
				
					case @"VASOPRESSIN": return ActionEnum.VASOPRESSIN;
				
					case @"VERAPAMIL": return ActionEnum.VERAPAMIL;
				
					case @"BICARBONATE": return ActionEnum.BICARBONATE;
				
					case @"FLUMAZENIL": return ActionEnum.FLUMAZENIL;
				
					case @"FENTANYL": return ActionEnum.FENTANYL;
				
					case @"KETAMIN": return ActionEnum.KETAMIN;
				
					case @"PANCURONIUM": return ActionEnum.PANCURONIUM;
				
					case @"SUXINYLCHOLINCHLORIDE": return ActionEnum.SUXINYLCHOLINCHLORIDE;
				
					case @"OBIDOXIM": return ActionEnum.OBIDOXIM;
				
					case @"FYSIOSTIGMIN": return ActionEnum.FYSIOSTIGMIN;
				
					case @"DIMETHYLAMINOPHENOL": return ActionEnum.DIMETHYLAMINOPHENOL;
				
					case @"NATRIUMTHIOSULFAT": return ActionEnum.NATRIUMTHIOSULFAT;
				
					case @"PREDNISOLON": return ActionEnum.PREDNISOLON;
				
					case @"DEXAMETHASON": return ActionEnum.DEXAMETHASON;
				
					case @"MIDAZOLAM": return ActionEnum.MIDAZOLAM;
				
					case @"CLONAZEPAM": return ActionEnum.CLONAZEPAM;
				
					case @"METOCLOPRAMID": return ActionEnum.METOCLOPRAMID;
				
					case @"SCOPOLAMIN": return ActionEnum.SCOPOLAMIN;
				
					case @"SOTALOL": return ActionEnum.SOTALOL;
				
					case @"ESMOLOL": return ActionEnum.ESMOLOL;
				
					case @"PROPRANOLOL": return ActionEnum.PROPRANOLOL;
				
					case @"DILTIAZEM": return ActionEnum.DILTIAZEM;
				
					case @"PROPOFOL": return ActionEnum.PROPOFOL;
				
					case @"DIGOXIN": return ActionEnum.DIGOXIN;
				
					case @"FLECAINIDE": return ActionEnum.FLECAINIDE;
				
					case @"QUINIDINE": return ActionEnum.QUINIDINE;
				
					case @"KAYEXALATE": return ActionEnum.KAYEXALATE;
				
					case @"GLUCOSEINSULININF": return ActionEnum.GLUCOSEINSULININF;
				
					case @"ENALAPRIL": return ActionEnum.ENALAPRIL;
				
					case @"RAMIPRIL": return ActionEnum.RAMIPRIL;
				
					case @"CAPTOPRIL": return ActionEnum.CAPTOPRIL;
				
					case @"LISINOPRIL": return ActionEnum.LISINOPRIL;
				
					case @"AMRINONE": return ActionEnum.AMRINONE;
				
					case @"CLOPIDOGREL": return ActionEnum.CLOPIDOGREL;
				
					case @"TICLOPIDINE": return ActionEnum.TICLOPIDINE;
				
					case @"DIPYRIDAMOL": return ActionEnum.DIPYRIDAMOL;
				
					case @"DIGIBIND": return ActionEnum.DIGIBIND;
				
					case @"ABCIXIMAB": return ActionEnum.ABCIXIMAB;
				
					case @"TIROFIBAN": return ActionEnum.TIROFIBAN;
				
					case @"EPTIFIBITIDE": return ActionEnum.EPTIFIBITIDE;
				
					case @"HEPARIN": return ActionEnum.HEPARIN;
				
					case @"ISOPRENALINE": return ActionEnum.ISOPRENALINE;
				
					case @"DALTEPARIN": return ActionEnum.DALTEPARIN;
				
					case @"NADROPARIN": return ActionEnum.NADROPARIN;
				
					case @"ENOXAPARIN": return ActionEnum.ENOXAPARIN;
				
					case @"MANNITOL": return ActionEnum.MANNITOL;
				
					case @"PROTAMINESULFATE": return ActionEnum.PROTAMINESULFATE;
				
					case @"SODIUMNITROPRUSSIDE": return ActionEnum.SODIUMNITROPRUSSIDE;
				
					case @"TENECTEPLASE": return ActionEnum.TENECTEPLASE;
				
					case @"RETEPLASE": return ActionEnum.RETEPLASE;
				
					case @"ANISTREPLASE": return ActionEnum.ANISTREPLASE;
				
					case @"ALTEPLASE": return ActionEnum.ALTEPLASE;
				
					case @"STREPTOKINASE": return ActionEnum.STREPTOKINASE;
				
					case @"EPHEDRINE": return ActionEnum.EPHEDRINE;
				
					case @"CUSTOMDRUG1": return ActionEnum.CUSTOMDRUG1;
				
					case @"CUSTOMDRUG2": return ActionEnum.CUSTOMDRUG2;
				
					case @"CUSTOMDRUG3": return ActionEnum.CUSTOMDRUG3;
				
					case @"CUSTOMDRUG4": return ActionEnum.CUSTOMDRUG4;
				
					case @"ANTIBIOTICS": return ActionEnum.ANTIBIOTICS;
				
					case @"SODIUMNITRITE": return ActionEnum.SODIUMNITRITE;
				
					case @"PENICILLIN": return ActionEnum.PENICILLIN;
				
					case @"DOXYCYCLINE": return ActionEnum.DOXYCYCLINE;
				
					case @"CEFAZOLIN": return ActionEnum.CEFAZOLIN;
				
					case @"PARACETAMOL": return ActionEnum.PARACETAMOL;
				
					case @"IBUPROFEN": return ActionEnum.IBUPROFEN;
				
					case @"CIPROFLOXACIN": return ActionEnum.CIPROFLOXACIN;
				
					case @"TETANUSTOXOID": return ActionEnum.TETANUSTOXOID;
				
					case @"TETANUSIMMUNOGLOBULIN": return ActionEnum.TETANUSIMMUNOGLOBULIN;
				
					case @"ATNAA": return ActionEnum.ATNAA;
				
					case @"ATENOLOL": return ActionEnum.ATENOLOL;
				
					case @"METOPROLOL": return ActionEnum.METOPROLOL;
				
					case @"HYDROCORTISONE": return ActionEnum.HYDROCORTISONE;
				
					case @"BETAMETHASONE": return ActionEnum.BETAMETHASONE;
				
					case @"ETOMIDATE": return ActionEnum.ETOMIDATE;
				
					case @"COLDSALINE": return ActionEnum.COLDSALINE;
				
					case @"WARMRINGER": return ActionEnum.WARMRINGER;
				
					case @"VOLUVEN": return ActionEnum.VOLUVEN;
				
					case @"DEXTRAN": return ActionEnum.DEXTRAN;
				
					case @"SAGM": return ActionEnum.SAGM;
				
					case @"FRESHFROZENPLASMA": return ActionEnum.FRESHFROZENPLASMA;
				
					case @"THROMBOCYTES": return ActionEnum.THROMBOCYTES;
				
					case @"BUDESONIDE": return ActionEnum.BUDESONIDE;
				
					case @"METHOXYFLURANE": return ActionEnum.METHOXYFLURANE;
				
					case @"METARAMINOL": return ActionEnum.METARAMINOL;
				
					case @"NEOSYNEPHRINE": return ActionEnum.NEOSYNEPHRINE;
				
					case @"VECURONIUM": return ActionEnum.VECURONIUM;
				
					case @"RACEMICEPINEPHRINE": return ActionEnum.RACEMICEPINEPHRINE;
				
					case @"HELIOX": return ActionEnum.HELIOX;
				
					case @"FACTORVII": return ActionEnum.FACTORVII;
				
					case @"PROMITEN": return ActionEnum.PROMITEN;
				
					case @"FIBRINOLYTICS": return ActionEnum.FIBRINOLYTICS;
				
					case @"MILRINONE": return ActionEnum.MILRINONE;
				
					case @"CONSCIOUSSEDATION": return ActionEnum.CONSCIOUSSEDATION;
				
					case @"DEX5NS": return ActionEnum.DEX5NS;
				
					case @"HYPERTONICSALINE": return ActionEnum.HYPERTONICSALINE;
				
					case @"THIOPENTAL": return ActionEnum.THIOPENTAL;
				
					case @"ROCURONIUM": return ActionEnum.ROCURONIUM;
				
					case @"CEFTRIAXONE": return ActionEnum.CEFTRIAXONE;
				
					case @"ONDANSETRON": return ActionEnum.ONDANSETRON;
				
					case @"CIMETIDINE": return ActionEnum.CIMETIDINE;
				
					case @"INSULININTERMEDIATE": return ActionEnum.INSULININTERMEDIATE;
				
					case @"INSULINLONG": return ActionEnum.INSULINLONG;
				
					case @"PHENYTOIN": return ActionEnum.PHENYTOIN;
				
					case @"DEX5NSKCL": return ActionEnum.DEX5NSKCL;
				
					case @"NSKCL": return ActionEnum.NSKCL;
				
					case @"OMEPRAZOLE": return ActionEnum.OMEPRAZOLE;
				
					case @"ESOMEPRAZOLE": return ActionEnum.ESOMEPRAZOLE;
				
					case @"HYDROMORPHONE": return ActionEnum.HYDROMORPHONE;
				
					case @"NATRECOR": return ActionEnum.NATRECOR;
				
					case @"CALCIUMGLUCONATE": return ActionEnum.CALCIUMGLUCONATE;
				
					case @"PHENOBARBITAL": return ActionEnum.PHENOBARBITAL;
				
					case @"LORAZEPAM": return ActionEnum.LORAZEPAM;
				
					case @"RINGER": return ActionEnum.RINGER;
				
					case @"CPAP": return ActionEnum.CPAP;
				
					case @"CPAPSTOP": return ActionEnum.CPAPSTOP;
				
					case @"CBG": return ActionEnum.CBG;
				
					case @"STROKESCORE": return ActionEnum.STROKESCORE;
				
					case @"DUMMYMISSINGQUESTION": return ActionEnum.DUMMYMISSINGQUESTION;
				
					case @"SCENESAFETY": return ActionEnum.SCENESAFETY;
				
					case @"EXAMINEHEADTOTOE": return ActionEnum.EXAMINEHEADTOTOE;
				
					case @"PULSERATEPOPLITEA": return ActionEnum.PULSERATEPOPLITEA;
				
					case @"PULSERATEFOOT": return ActionEnum.PULSERATEFOOT;
				
					case @"CONSIDERDIFFERENTIALDIAGNOSIS": return ActionEnum.CONSIDERDIFFERENTIALDIAGNOSIS;
				
					case @"ESTIMATELOSSOFBLOOD": return ActionEnum.ESTIMATELOSSOFBLOOD;
				
					case @"EVALUATERESPONSETOTREATMENT": return ActionEnum.EVALUATERESPONSETOTREATMENT;
				
					case @"STOMACHINFLATION": return ActionEnum.STOMACHINFLATION;
				
					case @"STOMACHINFLATIONSTOP": return ActionEnum.STOMACHINFLATIONSTOP;
				
					case @"TRANSFERTOHYPERBARICO2TREATMENT": return ActionEnum.TRANSFERTOHYPERBARICO2TREATMENT;
				
				// Text outside the 454 names throws. This includes DrugEnum spellings such as
				// "RINGER_LACTATE" or "PROPANOLOL".
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.ActionEnum [" + enumValue + "]"); 
			}
		}

		/// <summary>
		/// Returns all 454 action names, drug names included. Each call repeats the reflection over
		/// the enum and formats every member through ActionEnumToString.
		/// </summary>
		public static List<string> ActionEnumNames()
		{
			List<string> res = new List<string>();
			foreach (ActionEnum e in EnumHelper.GetValues(typeof(ActionEnum)))
			{
				// A member declared in ActionEnum but absent from the ActionEnumToString switch
				// makes this line throw LtInvalidValueException.
				res.Add(ActionEnumToString(e));
			}
			return res;
		}

		/// <summary>
		/// Maps a UnitEnum to its name, e.g. UNIT_MIN gives "UNIT_MIN". Every name carries the
		/// UNIT_ prefix, so this text does not coincide with any other enum's names in this class.
		/// </summary>
		public static string UnitEnumToString(UnitEnum enumValue)
		{
		
			// Fourteen arms, UNIT_G (0) to UNIT_G_PT (13), in declaration order.
			switch(enumValue)
			{
					case UnitEnum.UNIT_G: return "UNIT_G";
				
					case UnitEnum.UNIT_L: return "UNIT_L";
				
					case UnitEnum.UNIT_S: return "UNIT_S";
				
					case UnitEnum.UNIT_MIN: return "UNIT_MIN";
				
					case UnitEnum.UNIT_HR: return "UNIT_HR";
				
					case UnitEnum.UNIT_M: return "UNIT_M";
				
					case UnitEnum.UNIT_MIUS: return "UNIT_MIUS";
				
					case UnitEnum.UNIT_INCH: return "UNIT_INCH";
				
					case UnitEnum.UNIT_CM: return "UNIT_CM";
				
					case UnitEnum.UNIT_MOL: return "UNIT_MOL";
				
					case UnitEnum.UNIT_IU: return "UNIT_IU";
				
					case UnitEnum.UNIT_U: return "UNIT_U";
				
					// UNIT_PROCENT here and UNITS_PROCENT in AdminUnitTypeEnum differ by one
					// letter. Passing either one's text to the other enum's FromString throws.
					case UnitEnum.UNIT_PROCENT: return "UNIT_PROCENT";
				
					case UnitEnum.UNIT_G_PT: return "UNIT_G_PT";
				
				// Reached only for undefined values, such as (UnitEnum)14.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.UnitEnum [" + enumValue.ToString() + "]"); 
			}
		}

		/// <summary>
		/// Parses a unit name. "UNIT_G" gives 0 and "UNIT_G_PT" gives 13; whole-string matching
		/// keeps the shorter name from matching the longer one.
		/// </summary>
		public static UnitEnum UnitEnumFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
					case @"UNIT_G": return UnitEnum.UNIT_G;
				
					case @"UNIT_L": return UnitEnum.UNIT_L;
				
					case @"UNIT_S": return UnitEnum.UNIT_S;
				
					case @"UNIT_MIN": return UnitEnum.UNIT_MIN;
				
					case @"UNIT_HR": return UnitEnum.UNIT_HR;
				
					case @"UNIT_M": return UnitEnum.UNIT_M;
				
					case @"UNIT_MIUS": return UnitEnum.UNIT_MIUS;
				
					case @"UNIT_INCH": return UnitEnum.UNIT_INCH;
				
					case @"UNIT_CM": return UnitEnum.UNIT_CM;
				
					case @"UNIT_MOL": return UnitEnum.UNIT_MOL;
				
					case @"UNIT_IU": return UnitEnum.UNIT_IU;
				
					case @"UNIT_U": return UnitEnum.UNIT_U;
				
					case @"UNIT_PROCENT": return UnitEnum.UNIT_PROCENT;
				
					case @"UNIT_G_PT": return UnitEnum.UNIT_G_PT;
				
				// Unknown text throws, quoting the uncollapsed input.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.UnitEnum [" + enumValue + "]"); 
			}
		}

		/// <summary>
		/// Returns the fourteen unit names formatted through UnitEnumToString.
		/// </summary>
		public static List<string> UnitEnumNames()
		{
			List<string> res = new List<string>();
			foreach (UnitEnum e in EnumHelper.GetValues(typeof(UnitEnum)))
			{
				res.Add(UnitEnumToString(e));
			}
			return res;
		}

		/// <summary>
		/// Maps a DrugLocationEnum to its name. From 2 upward the members pair off as a name and
		/// NOT_ plus that name, the plain one even and the NOT_ one odd, e.g. AMBULANCE 4 and
		/// NOT_AMBULANCE 5. ALL (0) and DEFAULT_VALUE (1) have no partner.
		/// </summary>
		public static string DrugLocationEnumToString(DrugLocationEnum enumValue)
		{
		
			// Sixteen arms, one per member, from ALL (0) to NOT_MEDEVAC (15).
			switch(enumValue)
			{
					// ALL is 0, so an unset DrugLocationEnum formats as "ALL", not as
					// "DEFAULT_VALUE".
					case DrugLocationEnum.ALL: return "ALL";
				
					case DrugLocationEnum.DEFAULT_VALUE: return "DEFAULT_VALUE";
				
					case DrugLocationEnum.WITH_CASULTY: return "WITH_CASULTY";
				
					case DrugLocationEnum.NOT_WITH_CASULTY: return "NOT_WITH_CASULTY";
				
					case DrugLocationEnum.AMBULANCE: return "AMBULANCE";
				
					case DrugLocationEnum.NOT_AMBULANCE: return "NOT_AMBULANCE";
				
					case DrugLocationEnum.CCP: return "CCP";
				
					case DrugLocationEnum.NOT_CCP: return "NOT_CCP";
				
					case DrugLocationEnum.CETA: return "CETA";
				
					case DrugLocationEnum.NOT_CETA: return "NOT_CETA";
				
					case DrugLocationEnum.BAS: return "BAS";
				
					case DrugLocationEnum.NOT_BAS: return "NOT_BAS";
				
					case DrugLocationEnum.CPS: return "CPS";
				
					case DrugLocationEnum.NOT_CPS: return "NOT_CPS";
				
					case DrugLocationEnum.MEDEVAC: return "MEDEVAC";
				
					case DrugLocationEnum.NOT_MEDEVAC: return "NOT_MEDEVAC";
				
				// Reached only for undefined values, e.g. (DrugLocationEnum)16.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.DrugLocationEnum [" + enumValue.ToString() + "]"); 
			}
		}

		/// <summary>
		/// Parses a location name. "NOT_CCP" gives 7: the NOT_ prefix is just part of the literal,
		/// and nothing here reads it as a negation of "CCP".
		/// </summary>
		public static DrugLocationEnum DrugLocationEnumFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
					case @"ALL": return DrugLocationEnum.ALL;
				
					case @"DEFAULT_VALUE": return DrugLocationEnum.DEFAULT_VALUE;
				
					case @"WITH_CASULTY": return DrugLocationEnum.WITH_CASULTY;
				
					case @"NOT_WITH_CASULTY": return DrugLocationEnum.NOT_WITH_CASULTY;
				
					case @"AMBULANCE": return DrugLocationEnum.AMBULANCE;
				
					case @"NOT_AMBULANCE": return DrugLocationEnum.NOT_AMBULANCE;
				
					case @"CCP": return DrugLocationEnum.CCP;
				
					case @"NOT_CCP": return DrugLocationEnum.NOT_CCP;
				
					case @"CETA": return DrugLocationEnum.CETA;
				
					case @"NOT_CETA": return DrugLocationEnum.NOT_CETA;
				
					case @"BAS": return DrugLocationEnum.BAS;
				
					case @"NOT_BAS": return DrugLocationEnum.NOT_BAS;
				
					case @"CPS": return DrugLocationEnum.CPS;
				
					case @"NOT_CPS": return DrugLocationEnum.NOT_CPS;
				
					case @"MEDEVAC": return DrugLocationEnum.MEDEVAC;
				
					case @"NOT_MEDEVAC": return DrugLocationEnum.NOT_MEDEVAC;
				
				// Text outside the sixteen names throws LtInvalidValueException rather than
				// returning ALL or DEFAULT_VALUE.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.DrugLocationEnum [" + enumValue + "]"); 
			}
		}

		/// <summary>
		/// Returns the sixteen location names, paired NOT_ entries included, formatted through
		/// DrugLocationEnumToString.
		/// </summary>
		public static List<string> DrugLocationEnumNames()
		{
			List<string> res = new List<string>();
			foreach (DrugLocationEnum e in EnumHelper.GetValues(typeof(DrugLocationEnum)))
			{
				res.Add(DrugLocationEnumToString(e));
			}
			return res;
		}

		/// <summary>
		/// Maps a FocusPictureTypeEnum to its PICT_-prefixed name. PICT_NONE is 0, so
		/// default(FocusPictureTypeEnum) formats as "PICT_NONE".
		/// </summary>
		public static string FocusPictureTypeEnumToString(FocusPictureTypeEnum enumValue)
		{
		
			// Twenty-two arms, PICT_NONE (0) to PICT_DERMAL_PATCH (21), in declaration order.
			switch(enumValue)
			{
					case FocusPictureTypeEnum.PICT_NONE: return "PICT_NONE";
				
					case FocusPictureTypeEnum.PICT_BOLUS: return "PICT_BOLUS";
				
					case FocusPictureTypeEnum.PICT_BOLUSIM: return "PICT_BOLUSIM";
				
					case FocusPictureTypeEnum.PICT_NEBULIZER: return "PICT_NEBULIZER";
				
					case FocusPictureTypeEnum.PICT_EPIPEN: return "PICT_EPIPEN";
				
					case FocusPictureTypeEnum.PICT_RECTAL: return "PICT_RECTAL";
				
					case FocusPictureTypeEnum.PICT_ORAL: return "PICT_ORAL";
				
					case FocusPictureTypeEnum.PICT_ORAL_GLUC: return "PICT_ORAL_GLUC";
				
					case FocusPictureTypeEnum.PICT_SPRAY: return "PICT_SPRAY";
				
					case FocusPictureTypeEnum.PICT_ENDOTRACH: return "PICT_ENDOTRACH";
				
					case FocusPictureTypeEnum.PICT_SUBCUTAN: return "PICT_SUBCUTAN";
				
					case FocusPictureTypeEnum.PICT_INFUSION: return "PICT_INFUSION";
				
					case FocusPictureTypeEnum.PICT_DRINK: return "PICT_DRINK";
				
					// PICT_AUTOINJECTOR (13) and the four PICT_AUTOINJECTOR_ members (16 to 19)
					// are not contiguous, because PICT_INHALER and PICT_GASTRIC_TUBE sit at 14 and
					// 15. A numeric range of 13 to 17 would therefore include those two members as
					// well.
					case FocusPictureTypeEnum.PICT_AUTOINJECTOR: return "PICT_AUTOINJECTOR";
				
					case FocusPictureTypeEnum.PICT_INHALER: return "PICT_INHALER";
				
					case FocusPictureTypeEnum.PICT_GASTRIC_TUBE: return "PICT_GASTRIC_TUBE";
				
					case FocusPictureTypeEnum.PICT_AUTOINJECTOR_ATROPINE: return "PICT_AUTOINJECTOR_ATROPINE";
				
					case FocusPictureTypeEnum.PICT_AUTOINJECTOR_DIAZEPAM: return "PICT_AUTOINJECTOR_DIAZEPAM";
				
					case FocusPictureTypeEnum.PICT_AUTOINJECTOR_OBIDOXIM: return "PICT_AUTOINJECTOR_OBIDOXIM";
				
					case FocusPictureTypeEnum.PICT_AUTOINJECTOR_ATNAA: return "PICT_AUTOINJECTOR_ATNAA";
				
					case FocusPictureTypeEnum.PICT_DERMAL_PASTE: return "PICT_DERMAL_PASTE";
				
					case FocusPictureTypeEnum.PICT_DERMAL_PATCH: return "PICT_DERMAL_PATCH";
				
				// Reached only for undefined values, such as (FocusPictureTypeEnum)22.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.FocusPictureTypeEnum [" + enumValue.ToString() + "]"); 
			}
		}

		/// <summary>
		/// Parses a picture-type name. "PICT_ORAL" gives 6 and "PICT_ORAL_GLUC" gives 7, and
		/// neither matches the other by prefix.
		/// </summary>
		public static FocusPictureTypeEnum FocusPictureTypeEnumFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
					case @"PICT_NONE": return FocusPictureTypeEnum.PICT_NONE;
				
					case @"PICT_BOLUS": return FocusPictureTypeEnum.PICT_BOLUS;
				
					case @"PICT_BOLUSIM": return FocusPictureTypeEnum.PICT_BOLUSIM;
				
					case @"PICT_NEBULIZER": return FocusPictureTypeEnum.PICT_NEBULIZER;
				
					case @"PICT_EPIPEN": return FocusPictureTypeEnum.PICT_EPIPEN;
				
					case @"PICT_RECTAL": return FocusPictureTypeEnum.PICT_RECTAL;
				
					case @"PICT_ORAL": return FocusPictureTypeEnum.PICT_ORAL;
				
					case @"PICT_ORAL_GLUC": return FocusPictureTypeEnum.PICT_ORAL_GLUC;
				
					case @"PICT_SPRAY": return FocusPictureTypeEnum.PICT_SPRAY;
				
					case @"PICT_ENDOTRACH": return FocusPictureTypeEnum.PICT_ENDOTRACH;
				
					case @"PICT_SUBCUTAN": return FocusPictureTypeEnum.PICT_SUBCUTAN;
				
					case @"PICT_INFUSION": return FocusPictureTypeEnum.PICT_INFUSION;
				
					case @"PICT_DRINK": return FocusPictureTypeEnum.PICT_DRINK;
				
					case @"PICT_AUTOINJECTOR": return FocusPictureTypeEnum.PICT_AUTOINJECTOR;
				
					case @"PICT_INHALER": return FocusPictureTypeEnum.PICT_INHALER;
				
					case @"PICT_GASTRIC_TUBE": return FocusPictureTypeEnum.PICT_GASTRIC_TUBE;
				
					case @"PICT_AUTOINJECTOR_ATROPINE": return FocusPictureTypeEnum.PICT_AUTOINJECTOR_ATROPINE;
				
					case @"PICT_AUTOINJECTOR_DIAZEPAM": return FocusPictureTypeEnum.PICT_AUTOINJECTOR_DIAZEPAM;
				
					case @"PICT_AUTOINJECTOR_OBIDOXIM": return FocusPictureTypeEnum.PICT_AUTOINJECTOR_OBIDOXIM;
				
					case @"PICT_AUTOINJECTOR_ATNAA": return FocusPictureTypeEnum.PICT_AUTOINJECTOR_ATNAA;
				
					case @"PICT_DERMAL_PASTE": return FocusPictureTypeEnum.PICT_DERMAL_PASTE;
				
					case @"PICT_DERMAL_PATCH": return FocusPictureTypeEnum.PICT_DERMAL_PATCH;
				
				// Unknown text throws, quoting the input as given.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.FocusPictureTypeEnum [" + enumValue + "]"); 
			}
		}

		/// <summary>
		/// Returns the twenty-two picture-type names formatted through
		/// FocusPictureTypeEnumToString.
		/// </summary>
		public static List<string> FocusPictureTypeEnumNames()
		{
			List<string> res = new List<string>();
			foreach (FocusPictureTypeEnum e in EnumHelper.GetValues(typeof(FocusPictureTypeEnum)))
			{
				res.Add(FocusPictureTypeEnumToString(e));
			}
			return res;
		}

		/// <summary>
		/// Maps an AdminUnitTypeEnum to its UNITS_-prefixed name. UNITS_BOLUS is 0, so an unset
		/// value formats as "UNITS_BOLUS".
		/// </summary>
		public static string AdminUnitTypeEnumToString(AdminUnitTypeEnum enumValue)
		{
		
			// Ten arms, UNITS_BOLUS (0) to UNITS_DERMAL (9). UNITS_RATES, UNITS_RATES_IU and
			// UNITS_RATES_GRAM (4, 5, 6) are distinct members with distinct text.
			switch(enumValue)
			{
					case AdminUnitTypeEnum.UNITS_BOLUS: return "UNITS_BOLUS";
				
					case AdminUnitTypeEnum.UNITS_PROCENT: return "UNITS_PROCENT";
				
					case AdminUnitTypeEnum.UNITS_IU: return "UNITS_IU";
				
					case AdminUnitTypeEnum.UNITS_U: return "UNITS_U";
				
					case AdminUnitTypeEnum.UNITS_RATES: return "UNITS_RATES";
				
					case AdminUnitTypeEnum.UNITS_RATES_IU: return "UNITS_RATES_IU";
				
					case AdminUnitTypeEnum.UNITS_RATES_GRAM: return "UNITS_RATES_GRAM";
				
					case AdminUnitTypeEnum.UNITS_GRAM: return "UNITS_GRAM";
				
					case AdminUnitTypeEnum.UNITS_MASS_AND_L_TIME: return "UNITS_MASS_AND_L_TIME";
				
					case AdminUnitTypeEnum.UNITS_DERMAL: return "UNITS_DERMAL";
				
				// Reached only for undefined values, e.g. (AdminUnitTypeEnum)10.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.AdminUnitTypeEnum [" + enumValue.ToString() + "]"); 
			}
		}

		/// <summary>
		/// Parses an administration-unit name. "UNITS_IU" gives 2 and "UNITS_RATES_IU" gives 5,
		/// matched as whole strings.
		/// </summary>
		public static AdminUnitTypeEnum AdminUnitTypeEnumFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
					case @"UNITS_BOLUS": return AdminUnitTypeEnum.UNITS_BOLUS;
				
					case @"UNITS_PROCENT": return AdminUnitTypeEnum.UNITS_PROCENT;
				
					case @"UNITS_IU": return AdminUnitTypeEnum.UNITS_IU;
				
					case @"UNITS_U": return AdminUnitTypeEnum.UNITS_U;
				
					case @"UNITS_RATES": return AdminUnitTypeEnum.UNITS_RATES;
				
					case @"UNITS_RATES_IU": return AdminUnitTypeEnum.UNITS_RATES_IU;
				
					case @"UNITS_RATES_GRAM": return AdminUnitTypeEnum.UNITS_RATES_GRAM;
				
					case @"UNITS_GRAM": return AdminUnitTypeEnum.UNITS_GRAM;
				
					case @"UNITS_MASS_AND_L_TIME": return AdminUnitTypeEnum.UNITS_MASS_AND_L_TIME;
				
					case @"UNITS_DERMAL": return AdminUnitTypeEnum.UNITS_DERMAL;
				
				// Text outside the ten names, including UnitEnum text such as "UNIT_IU", throws
				// LtInvalidValueException.
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.DrugFileLib.Enumerations.AdminUnitTypeEnum [" + enumValue + "]"); 
			}
		}

		/// <summary>
		/// Returns the ten administration-unit names formatted through AdminUnitTypeEnumToString.
		/// </summary>
		public static List<string> AdminUnitTypeEnumNames()
		{
			List<string> res = new List<string>();
			foreach (AdminUnitTypeEnum e in EnumHelper.GetValues(typeof(AdminUnitTypeEnum)))
			{
				res.Add(AdminUnitTypeEnumToString(e));
			}
			return res;
		}

		/// <summary>
		/// Four members numbered 0 to 3. An int cast produces these numbers, while the conversion
		/// methods above use the mixed-case names. Changing a number alters integer representations
		/// but not the text; changing a case literal alters the text but not the number.
		/// </summary>
		public enum TemperatureTypeEnum
		{

		Temp_C = 0,
		Temp_K = 1,
		Temp_F = 2,
		Temp_Last = 3}
		/// <summary>
		/// The semicolon after the brace is the optional terminator C# allows after an enum
		/// declaration, and it has no effect.
		/// </summary>
		;



		/// <summary>
		/// Sixteen members, 0 to 15. default(AdminTypeEnum) is FLUID, which shares its name, but
		/// not its type, with DrugCategoryEnum.FLUID (15).
		/// </summary>
		public enum AdminTypeEnum
		{

		FLUID = 0,
		BOLUS = 1,
		RECTAL = 2,
		INTRAMUSCULAR = 3,
		ORAL = 4,
		ENDOTRACHEAL = 5,
		SUBCUTAN = 6,
		NEBULIZED = 7,
		GAS = 8,
		SPRAY = 9,
		MEDICINE_INFUSION = 10,
		AUTO_INJECTION = 11,
		GASTRIC_TUBE = 12,
		BOLUS_LARGE = 13,
		BOLUS_ALTERNATE_CONCENTRATION = 14,
		DERMAL = 15}
		;



		/// <summary>
		/// Twenty-two members. UNINITIALIZED is 0, so it is what a zero-initialised field or array
		/// element holds until something is assigned.
		/// </summary>
		public enum DrugCategoryEnum
		{

		UNINITIALIZED = 0,
		ANALGESIC = 1,
		ANESTHETICS = 2,
		ANTIARR = 3,
		ANTIBIOTICS = 4,
		ANTICOAGULANTIA = 5,
		ANTAGONIST = 6,
		ANTIALLERGIC = 7,
		ANTIPSYCHOTIC = 8,
		ANTITHROMBOTIC = 9,
		CV = 10,
		DIURETIC = 11,
		ELECTROLYTE = 12,
		EMETIC = 13,
		FIBRINOLYTICS = 14,
		FLUID = 15,
		GLUCOSEREG = 16,
		HYPNOTIC = 17,
		PULMONARY = 18,
		STEROID = 19,
		VITAMIN = 20,
		OTHER = 21}
		;



		/// <summary>
		/// Members rise in numeric order with the prefix names, with NONE placed at 3 between MILLI
		/// and KILO rather than at 0.
		/// </summary>
		public enum UnitPrefixEnum
		{

		NANO = 0,
		MICRO = 1,
		MILLI = 2,
		/// <summary>
		/// NONE is 3, so a zero-initialised UnitPrefixEnum reads as NANO, not NONE.
		/// </summary>
		NONE = 3,
		KILO = 4,
		MEGA = 5,
		GIGA = 6}
		;



		/// <summary>
		/// Ten members, with NONE at 0, so NONE is also default(EditionTypeEnum).
		/// </summary>
		public enum EditionTypeEnum
		{

		NONE = 0,
		PH = 1,
		RI = 2,
		SKAGERAK = 3,
		ALS = 4,
		HCIH = 5,
		HCPH = 6,
		VERDI = 7,
		SIMMAN = 8,
		SAPS = 9}
		;



		/// <summary>
		/// 150 members numbered 0 to 149 without gaps. Appending a new member as 150 leaves every
		/// existing number unchanged, while inserting one mid-list and renumbering would shift
		/// every later value and change the meaning of stored integers.
		/// </summary>
		public enum DrugEnum
		{

		ACETYLSALICYLIC = 0,
		CHARCOAL = 1,
		ADENOSINE = 2,
		ALNOTOX = 3,
		AMINOPHYLINE = 4,
		AMIODARONE = 5,
		ATROPINE = 6,
		BRETYLIUM_NOT_USED = 7,
		CALCIUM = 8,
		DEXTROSE_NOT_USED = 9,
		DIAZEPAM = 10,
		DIPHENHYDRAMINE = 11,
		DOBUTAMINE = 12,
		DOPAMINE = 13,
		EPINEPHRINE = 14,
		FLUMAZENIL = 15,
		FUROSEMID = 16,
		GLUCAGON = 17,
		GLUCOSE = 18,
		GTN = 19,
		HAES = 20,
		HALOPERIDOL = 21,
		INSULIN = 22,
		IPRATROPIUM = 23,
		LABETALOL = 24,
		LIDOCAINE = 25,
		MAGNESIUM = 26,
		METHYLPREDNISOLONE = 27,
		MORPHINE = 28,
		NALOXONE = 29,
		NIFEDIPINE = 30,
		NOREPINEPHRINE = 31,
		KCL = 32,
		PROCAINAMIDE = 33,
		PROMETHAZINE = 34,
		RINGER_LACTATE = 35,
		SALBUTAMOL = 36,
		SALINE = 37,
		WARM_SALINE = 38,
		SODIUM_BICARBONATE = 39,
		SYRUP = 40,
		TERBUTALINE = 41,
		THIAMIN = 42,
		VASOPRESSIN = 43,
		VERAPAMIL = 44,
		CLONAZEPAM = 45,
		DEXAMETHASON = 46,
		DIMETHYLAMINOPHENOL = 47,
		ESMOLOL = 48,
		FENTANYL = 49,
		FYSIOSTIGMIN = 50,
		KETAMIN = 51,
		METOCLOPRAMID = 52,
		MIDAZOLAM = 53,
		NATRIUMTHIOSULFAT = 54,
		OBIDOXIM = 55,
		PANCURONIUM = 56,
		PREDNISOLON = 57,
		PROPANOLOL = 58,
		SCOPOLAMIN = 59,
		SOTALOL = 60,
		SUXAMETHONIUM = 61,
		DILTIAZEM = 62,
		PROPOFOL = 63,
		DIGOXIN = 64,
		FLECAINIDE = 65,
		QUINIDINE = 66,
		KAYEXALATE = 67,
		GLUCOSE_INSULIN = 68,
		ENALAPRIL = 69,
		RAMIPRIL = 70,
		CAPTOPRIL = 71,
		LISINOPRIL = 72,
		AMRINONE = 73,
		CLOPIDOGREL = 74,
		TICLOPIDINE = 75,
		DIPYRIDAMOL = 76,
		DIGIBIND = 77,
		ABCIXIMAB = 78,
		TIROFIBAN = 79,
		EPTIFIBITIDE = 80,
		HEPARIN = 81,
		ISOPRENALINE = 82,
		DALTEPARIN = 83,
		NADROPARIN = 84,
		ENOXAPARIN = 85,
		MANNITOL = 86,
		PROTAMINE = 87,
		SODIUM_NITROPRUSSIDE = 88,
		TENECTEPLASE = 89,
		RETEPLASE = 90,
		ANISTREPLASE = 91,
		ALTEPLASE = 92,
		STREPTOKINASE = 93,
		EPHEDRINE = 94,
		/// <summary>
		/// CUSTOMDRUG1 to CUSTOMDRUG4 take 95 to 98 here. The same names are 380 to 383 in
		/// ActionEnum.
		/// </summary>
		CUSTOMDRUG1 = 95,
		CUSTOMDRUG2 = 96,
		CUSTOMDRUG3 = 97,
		CUSTOMDRUG4 = 98,
		SODIUM_NITRITE = 99,
		PENICILLIN = 100,
		DOXYCYCLINE = 101,
		CEFAZOLIN = 102,
		IBUPROFEN = 103,
		PARACETAMOL = 104,
		CIPROFLOXACIN = 105,
		TETANUS_TOXOID = 106,
		TETANUS_IMMUNOGLOBULIN = 107,
		ATNAA = 108,
		ATENOLOL = 109,
		METOPROLOL = 110,
		HYDROCORTISONE = 111,
		BETAMETHASONE = 112,
		ETOMIDATE = 113,
		COLD_SALINE = 114,
		ANTIBIOTICS = 115,
		WARM_RINGER_LACTATE = 116,
		VOLUVEN = 117,
		DEXTRAN = 118,
		SAG_M = 119,
		FRESH_FROZEN_PLASMA = 120,
		THROMBOCYTES = 121,
		BUDESONIDE = 122,
		VECURONIUM = 123,
		EPINEPHRINE_RACEMIC = 124,
		THIOPENTAL = 125,
		HYPERTONIC_SALINE = 126,
		DEX5NS = 127,
		METHOXYFLURANE = 128,
		METARAMINOL = 129,
		NEOSYNEPHRINE = 130,
		FACTORVII = 131,
		PROMITEN = 132,
		MILRINONE = 133,
		ROCURONIUM = 134,
		CEFTRIAXONE = 135,
		ONDANSETRON = 136,
		CIMETIDINE = 137,
		INSULININTERMEDIATE = 138,
		INSULINLONG = 139,
		PHENYTOIN = 140,
		DEX5NSKCL = 141,
		NSKCL = 142,
		OMEPRAZOLE = 143,
		ESOMEPRAZOLE = 144,
		HYDROMORPHONE = 145,
		NATRECOR = 146,
		CALCIUMGLUCONATE = 147,
		PHENOBARBITAL = 148,
		/// <summary>
		/// LORAZEPAM closes the enum at 149. ActionEnum.LORAZEPAM is 437.
		/// </summary>
		LORAZEPAM = 149}
		;



		/// <summary>
		/// Sixteen members. From 2 to 15 each even value is a name and the following odd value is
		/// its NOT_ form, e.g. CETA 8 and NOT_CETA 9.
		/// </summary>
		public enum DrugLocationEnum
		{

		ALL = 0,
		/// <summary>
		/// DEFAULT_VALUE is 1, so it is not default(DrugLocationEnum); that is ALL, at 0.
		/// </summary>
		DEFAULT_VALUE = 1,
		WITH_CASULTY = 2,
		NOT_WITH_CASULTY = 3,
		AMBULANCE = 4,
		NOT_AMBULANCE = 5,
		CCP = 6,
		NOT_CCP = 7,
		CETA = 8,
		NOT_CETA = 9,
		BAS = 10,
		NOT_BAS = 11,
		CPS = 12,
		NOT_CPS = 13,
		MEDEVAC = 14,
		NOT_MEDEVAC = 15}
		;



		/// <summary>
		/// Twenty-two members, 0 to 21. The PICT_AUTOINJECTOR_ variants follow PICT_GASTRIC_TUBE
		/// rather than PICT_AUTOINJECTOR.
		/// </summary>
		public enum FocusPictureTypeEnum
		{

		PICT_NONE = 0,
		PICT_BOLUS = 1,
		PICT_BOLUSIM = 2,
		PICT_NEBULIZER = 3,
		PICT_EPIPEN = 4,
		PICT_RECTAL = 5,
		PICT_ORAL = 6,
		PICT_ORAL_GLUC = 7,
		PICT_SPRAY = 8,
		PICT_ENDOTRACH = 9,
		PICT_SUBCUTAN = 10,
		PICT_INFUSION = 11,
		PICT_DRINK = 12,
		PICT_AUTOINJECTOR = 13,
		PICT_INHALER = 14,
		PICT_GASTRIC_TUBE = 15,
		PICT_AUTOINJECTOR_ATROPINE = 16,
		PICT_AUTOINJECTOR_DIAZEPAM = 17,
		PICT_AUTOINJECTOR_OBIDOXIM = 18,
		PICT_AUTOINJECTOR_ATNAA = 19,
		PICT_DERMAL_PASTE = 20,
		PICT_DERMAL_PATCH = 21}
		;



		/// <summary>
		/// Fourteen members, 0 to 13. UNIT_G is 0 and is what an unset UnitEnum holds.
		/// </summary>
		public enum UnitEnum
		{

		UNIT_G = 0,
		UNIT_L = 1,
		UNIT_S = 2,
		UNIT_MIN = 3,
		UNIT_HR = 4,
		UNIT_M = 5,
		UNIT_MIUS = 6,
		UNIT_INCH = 7,
		UNIT_CM = 8,
		UNIT_MOL = 9,
		UNIT_IU = 10,
		UNIT_U = 11,
		UNIT_PROCENT = 12,
		UNIT_G_PT = 13}
		;



		/// <summary>
		/// 454 members numbered 0 to 453 without gaps. The drug names run from 288 to 437 and
		/// overlap DrugEnum's names, but none of their numbers match DrugEnum's.
		/// </summary>
		public enum ActionEnum
		{

		/// <summary>
		/// MAGICALGROUPSTART is 0, and therefore default(ActionEnum).
		/// </summary>
		MAGICALGROUPSTART = 0,
		MAGICALGROUPEND = 1,
		MAGICALWILDCARD = 2,
		HEADTILT = 3,
		HEADTILTSTOP = 4,
		JAWTHRUST = 5,
		JAWTHRUSTSTOP = 6,
		INLINESTAB = 7,
		INLINESTABSTOP = 8,
		CERVICALCOLLAR = 9,
		CERVICALCOLLARSTOP = 10,
		SHAKENSHOUT = 11,
		EARTWIST = 12,
		STERNALMASSAGE = 13,
		ASKQUESTION = 14,
		PUPILSLIGHT = 15,
		PULSERATEARM = 16,
		PULSEYESNO = 17,
		BREATHING = 18,
		AIRWAY = 19,
		PRECORDIALTHUMP = 20,
		BLOODPRESSPALP = 21,
		BLOODPRESSAUSC = 22,
		SKINCHECK = 23,
		BLOODGLUCOSE = 24,
		CAPILLRESPONSE = 25,
		RAISEPAT = 26,
		LAYDOWN = 27,
		RECOVERY = 28,
		ELEVATELEGS = 29,
		ELEVATELEGSSTOP = 30,
		ABORTTREATMENT = 31,
		TRANSFERICU = 32,
		APUNCTURE = 33,
		AUSCULTATELUNGS = 34,
		AUSCULTATEHEART = 35,
		AUSCULTATEABDOMEN = 36,
		AUSCULTATECAROTIDS = 37,
		SUCTION = 38,
		SUCTIONSTOP = 39,
		CRICOIDPRESSURE = 40,
		CRICOIDPRESSURESTOP = 41,
		ETT = 42,
		ETTSTOP = 43,
		LARYNGEAL = 44,
		LARYNGEALSTOP = 45,
		COMBI = 46,
		COMBISTOP = 47,
		FASTRACH = 48,
		FASTRACHSTOP = 49,
		ORALAIRWAY = 50,
		ORALAIRWAYSTOP = 51,
		NASALAIRWAY = 52,
		NASALAIRWAYSTOP = 53,
		VENTILATE = 54,
		VENTILATESTOP = 55,
		HUDSON = 56,
		HUDSONSTOP = 57,
		VENT28 = 58,
		VENT28STOP = 59,
		VENT40 = 60,
		VENT40STOP = 61,
		MASK100 = 62,
		MASK100STOP = 63,
		NEBULIZER = 64,
		NEBULIZERSTOP = 65,
		NASALOXYGEN = 66,
		NASALOXYGENSTOP = 67,
		SECURETUBE = 68,
		SECURETUBESTOP = 69,
		PACING = 70,
		PACINGSTOP = 71,
		INSPECTPATIENT = 72,
		PALPATEPATIENT = 73,
		ONEBREATH = 74,
		PEAKFLOW = 75,
		LEAD3 = 76,
		LEAD3STOP = 77,
		LEAD12 = 78,
		LEAD12STOP = 79,
		FASTPATCH = 80,
		FASTPATCHSTOP = 81,
		STANDCLEAR = 82,
		CHECKELECTRODES = 83,
		PULSEOXIMETER = 84,
		PULSEOXIMETERSTOP = 85,
		SHOCK = 86,
		PULSERATENECK = 87,
		ANALYZE = 88,
		CPR = 89,
		CPRSTOP = 90,
		PLACEICE = 91,
		REMOVEICE = 92,
		ATTACHCAPNOGRAPH = 93,
		ATTACHCAPNOGRAPHSTOP = 94,
		EDD = 95,
		RESPIRATIONRATE = 96,
		TEMPERATURE = 97,
		CONTTEMPERATURE = 98,
		CONTTEMPERATUREEND = 99,
		SELECTLEAD = 100,
		CAROTIDMASSAGE = 101,
		CHESTCOMPRESSION = 102,
		CHESTCOMPRESSIONSTOP = 103,
		ATTACHNIBP = 104,
		INSERTIVARM = 105,
		REMOVEIVARM = 106,
		INSERTIVNECK = 107,
		REMOVEIVNECK = 108,
		INSERTIVHAND = 109,
		REMOVEIVHAND = 110,
		STOP = 111,
		METAHEARTSTARTED = 112,
		METANOPULSESHOCK = 113,
		METANOPULSENOSHOCK = 114,
		METABRADYWINNER = 115,
		FBAOUNCONSCIOUS = 116,
		METAPULSESTARTED = 117,
		METAHEATEDABOVE30 = 118,
		METATRIGGERABC = 119,
		FINGERSWEEP = 120,
		ABDOMINALTHRUST = 121,
		PLACECOOLINGBLANKET = 122,
		REMOVECOOLINGBLANKET = 123,
		PLACEWARMINGBLANKET = 124,
		REMOVEWARMINGBLANKET = 125,
		PLACEBLANKET = 126,
		REMOVEBLANKET = 127,
		PLACEPERITONEALCATHETER = 128,
		REMOVEPERITONEALCATHETER = 129,
		HUMIDWARMOXYGEN = 130,
		TRACHEOSTOMIA = 131,
		FISTPACING = 132,
		FISTPACINGSTOP = 133,
		PERICARDIOCENTESIS = 134,
		TROPONINTTEST = 135,
		CHECKTUBE = 136,
		WITHDRAWTUBE = 137,
		PERITONEALLAVAGEWARM = 138,
		PERITONEALLAVAGECOLD = 139,
		EYEMOVEMENT = 140,
		SILIEREFLEX = 141,
		CORNEAREFLEX = 142,
		BLUELIGHTSON = 143,
		BLUELIGHTSOFF = 144,
		AMBULANCEWARM = 145,
		AMBULANCENORMAL = 146,
		AMBULANCECOLD = 147,
		LOADNGO = 148,
		GOWITHOUTPAT = 149,
		AMBULANCESTOP = 150,
		AMBULANCESTART = 151,
		INSPECTSURROUNDINGS = 152,
		PHONEFORHELP = 153,
		REBREATHER = 154,
		REBREATHERSTOP = 155,
		SIMPLEOXYGEN = 156,
		SIMPLEOXYGENSTOP = 157,
		NEEDLEDECOMPRESSION = 158,
		INSERTCHESTTUBE = 159,
		CHECKCHESTTUBE = 160,
		PLACEURINARYCATHETER = 161,
		CHECKURINARYOUTPUT = 162,
		REMOVEURINARYCATHETER = 163,
		NASOGASTRICTUBE = 164,
		NASOGASTRICTUBESTOP = 165,
		MOUTH2MOUTHSTART = 166,
		MOUTH2MOUTHSTOP = 167,
		EXAMINEHEAD = 168,
		EXAMINEARMS = 169,
		EXAMINELEGS = 170,
		EXAMINEABDOMENANDPELVIS = 171,
		EXAMINEBACKANDSPINE = 172,
		PLACESPACEBLANKET = 173,
		REMOVESPACEBLANKET = 174,
		REQUESTMEDEVAC = 175,
		EXAMINENECK = 176,
		SKINDECONTAMENATEFACE = 177,
		EQUIPMENTWIPEDOWN = 178,
		IRRIGATEEYES = 179,
		RINSEPATIENT = 180,
		APPLYFACEMASK = 181,
		REMOVEGARMENTSANDBOOTS = 182,
		APPLYGLOVES = 183,
		APPLYMASKANDHOOD = 184,
		APPLYBANDAGE = 185,
		SKINDECONTAMENATEHANDS = 186,
		INSERTIVFOOT = 187,
		REMOVEIVFOOT = 188,
		DECONTAMINATE = 189,
		GIVEWATER = 190,
		M8PAPER = 191,
		M9PAPER = 192,
		ICAM = 193,
		ANVDR2 = 194,
		COMMERCIALIZEDTUBEHOLDER = 195,
		BACKSLAP = 196,
		EXPECTANT = 197,
		VALSALVAMANEUVER = 198,
		CHESTXRAY = 199,
		VENOUSBLOODSAMPLE = 200,
		TRANSFERTOTRANSVENOUSPACING = 201,
		TRANSFERTOCT = 202,
		TRANSFERTOPCI = 203,
		INSERTIVFEMORALVEIN = 204,
		REMOVEIVFEMORALVEIN = 205,
		METACONVERTFLAG = 206,
		LUMBAR_PUNCTURE = 207,
		MAGILLFORCEPS = 208,
		DIRECTTOPCI = 209,
		TRANSFERTOMEDICALWARD = 210,
		DISCHARGEPATIENT = 211,
		SENDECG = 212,
		FAST = 213,
		SPINALBACKBOARD = 214,
		SPEEDBLOCK = 215,
		SCOOPSTRETCHER = 216,
		DRESSING = 217,
		BANDAGE = 218,
		PRESSUREDRESSING = 219,
		DIRECTMANUALPRESSURE = 220,
		MINORSURGERY = 221,
		PREALERTHOSPITAL = 222,
		LOADPATIENT = 223,
		SHOUTFORHELP = 224,
		FETCHAED = 225,
		CHESTTHRUST = 226,
		WATCHFORMOVEMENT = 227,
		COMFORTPATIENT = 228,
		QUESTIONAREYOUCHOKING = 229,
		QUESTIONCANYOUSPEAK = 230,
		CHECKSIGNSOFCIRCULATION = 231,
		STANDING = 232,
		DEFIBPOWERON = 233,
		DEFIBPOWEROFF = 234,
		INITIALBAG = 235,
		INITIALMOUTH = 236,
		BVMOXYGEN = 237,
		BVMOXYGENSTOP = 238,
		PHONEFORNURSE = 239,
		PHONEFORDOCTOR = 240,
		PHONEFORTEAM = 241,
		LATERALCHESTTHRUST = 242,
		START = 243,
		HELPARRIVE = 244,
		DONETREATMENT = 245,
		METAONESECONDPASSED = 246,
		AGENTVENTILATE = 247,
		AGENTVENTILATESTOP = 248,
		AGENTCHESTCOMPRESSION = 249,
		AGENTCHESTCOMPRESSIONSTOP = 250,
		METATHIRDSHOCKFORARREST = 251,
		AEDSHOCKADVISED = 252,
		AEDNOSHOCKADVISED = 253,
		AEDARRIVED = 254,
		AEDSHOCKBUTTONWASNOTPRESSED = 255,
		METATRIGGERANTIEMETIC = 256,
		METASHOULDHAVECOMPLETEDSECONDARY = 257,
		STARTBREATHING = 258,
		FBAOWINNER = 259,
		LOGROLL = 260,
		TRANSFERTOSURGERY = 261,
		BLOODCULTURE = 262,
		TRACHEALSUCTIONING = 263,
		INSERTIOTIBIA = 264,
		TRANSFERTOER = 265,
		TRANSFERTOOTHERHOSPITAL = 266,
		TRANSFERTOOR = 267,
		REMOVEIOTIBIA = 268,
		RESPIRATOR = 269,
		NEEDLEDECOMPRESSIONLEFT = 270,
		NEEDLEDECOMPRESSIONRIGHT = 271,
		INSERTCHESTTUBELEFT = 272,
		INSERTCHESTTUBERIGHT = 273,
		URINECULTURE = 274,
		INSERTIVSCALP = 275,
		REMOVEIVSCALP = 276,
		TRANSFERTOOPERATIONROOM = 277,
		PULSERATEFEMORAL = 278,
		PULSERATEBRACHIAL = 279,
		FONTANEL = 280,
		METAFROMVFTOASYSTOLEFLAG = 281,
		METALEAVESECONDAB = 282,
		FLUSH = 283,
		EXAMINEEARS = 284,
		OROGASTRICTUBE = 285,
		OROGASTRICTUBESTOP = 286,
		CHECKTRAPEZIUSPINCH = 287,
		/// <summary>
		/// ACETYLSALICYLIC starts the drug block at 288, while DrugEnum.ACETYLSALICYLIC is 0.
		/// Converting a drug to an action therefore has to go by name, not by number.
		/// </summary>
		ACETYLSALICYLIC = 288,
		CHARCOAL = 289,
		ADENOSINE = 290,
		ALNOTOX = 291,
		AMINOPHYLINE = 292,
		AMIODARONE = 293,
		ATROPINE = 294,
		CALCIUM = 295,
		DIAZEPAM = 296,
		DIPHENHYDRAMINE = 297,
		DOBUTAMINE = 298,
		DOPAMINE = 299,
		EPINEPHRINE = 300,
		FUROSEMID = 301,
		GLUCAGON = 302,
		GLUCOSE = 303,
		GTN = 304,
		HAES = 305,
		HALOPERIDOL = 306,
		INSULIN = 307,
		IPRATROPIUM = 308,
		LABETALOL = 309,
		LIDOCAINE = 310,
		MAGNESIUM = 311,
		METHYLPREDNISOLONE = 312,
		MORPHINE = 313,
		NALOXONE = 314,
		NIFEDIPINE = 315,
		NOREPINEPHRINE = 316,
		KCL = 317,
		PROCAINAMIDE = 318,
		PROMETHAZINE = 319,
		SALBUTAMOL = 320,
		SALINE = 321,
		/// <summary>
		/// WARMSALINE is 322, while DrugEnum.WARM_SALINE is 38. Both the spelling and the number
		/// differ between the two enums.
		/// </summary>
		WARMSALINE = 322,
		SYRUP = 323,
		TERBUTALINE = 324,
		THIAMIN = 325,
		VASOPRESSIN = 326,
		VERAPAMIL = 327,
		BICARBONATE = 328,
		FLUMAZENIL = 329,
		FENTANYL = 330,
		KETAMIN = 331,
		PANCURONIUM = 332,
		SUXINYLCHOLINCHLORIDE = 333,
		OBIDOXIM = 334,
		FYSIOSTIGMIN = 335,
		DIMETHYLAMINOPHENOL = 336,
		NATRIUMTHIOSULFAT = 337,
		PREDNISOLON = 338,
		DEXAMETHASON = 339,
		MIDAZOLAM = 340,
		CLONAZEPAM = 341,
		METOCLOPRAMID = 342,
		SCOPOLAMIN = 343,
		SOTALOL = 344,
		ESMOLOL = 345,
		PROPRANOLOL = 346,
		DILTIAZEM = 347,
		PROPOFOL = 348,
		DIGOXIN = 349,
		FLECAINIDE = 350,
		QUINIDINE = 351,
		KAYEXALATE = 352,
		GLUCOSEINSULININF = 353,
		ENALAPRIL = 354,
		RAMIPRIL = 355,
		CAPTOPRIL = 356,
		LISINOPRIL = 357,
		AMRINONE = 358,
		CLOPIDOGREL = 359,
		TICLOPIDINE = 360,
		DIPYRIDAMOL = 361,
		DIGIBIND = 362,
		ABCIXIMAB = 363,
		TIROFIBAN = 364,
		EPTIFIBITIDE = 365,
		HEPARIN = 366,
		ISOPRENALINE = 367,
		DALTEPARIN = 368,
		NADROPARIN = 369,
		ENOXAPARIN = 370,
		MANNITOL = 371,
		PROTAMINESULFATE = 372,
		SODIUMNITROPRUSSIDE = 373,
		TENECTEPLASE = 374,
		RETEPLASE = 375,
		ANISTREPLASE = 376,
		ALTEPLASE = 377,
		STREPTOKINASE = 378,
		EPHEDRINE = 379,
		CUSTOMDRUG1 = 380,
		CUSTOMDRUG2 = 381,
		CUSTOMDRUG3 = 382,
		CUSTOMDRUG4 = 383,
		ANTIBIOTICS = 384,
		SODIUMNITRITE = 385,
		PENICILLIN = 386,
		DOXYCYCLINE = 387,
		CEFAZOLIN = 388,
		PARACETAMOL = 389,
		IBUPROFEN = 390,
		CIPROFLOXACIN = 391,
		TETANUSTOXOID = 392,
		TETANUSIMMUNOGLOBULIN = 393,
		ATNAA = 394,
		ATENOLOL = 395,
		METOPROLOL = 396,
		HYDROCORTISONE = 397,
		BETAMETHASONE = 398,
		ETOMIDATE = 399,
		COLDSALINE = 400,
		WARMRINGER = 401,
		VOLUVEN = 402,
		DEXTRAN = 403,
		SAGM = 404,
		FRESHFROZENPLASMA = 405,
		THROMBOCYTES = 406,
		BUDESONIDE = 407,
		METHOXYFLURANE = 408,
		METARAMINOL = 409,
		NEOSYNEPHRINE = 410,
		VECURONIUM = 411,
		RACEMICEPINEPHRINE = 412,
		HELIOX = 413,
		FACTORVII = 414,
		PROMITEN = 415,
		FIBRINOLYTICS = 416,
		MILRINONE = 417,
		CONSCIOUSSEDATION = 418,
		DEX5NS = 419,
		HYPERTONICSALINE = 420,
		THIOPENTAL = 421,
		ROCURONIUM = 422,
		CEFTRIAXONE = 423,
		ONDANSETRON = 424,
		CIMETIDINE = 425,
		INSULININTERMEDIATE = 426,
		INSULINLONG = 427,
		PHENYTOIN = 428,
		DEX5NSKCL = 429,
		NSKCL = 430,
		OMEPRAZOLE = 431,
		ESOMEPRAZOLE = 432,
		HYDROMORPHONE = 433,
		NATRECOR = 434,
		CALCIUMGLUCONATE = 435,
		PHENOBARBITAL = 436,
		LORAZEPAM = 437,
		/// <summary>
		/// RINGER, 438, follows the drug block and is not a DrugEnum name; DrugEnum has
		/// RINGER_LACTATE (35) and WARM_RINGER_LACTATE (116).
		/// </summary>
		RINGER = 438,
		CPAP = 439,
		CPAPSTOP = 440,
		CBG = 441,
		STROKESCORE = 442,
		DUMMYMISSINGQUESTION = 443,
		SCENESAFETY = 444,
		EXAMINEHEADTOTOE = 445,
		PULSERATEPOPLITEA = 446,
		PULSERATEFOOT = 447,
		CONSIDERDIFFERENTIALDIAGNOSIS = 448,
		ESTIMATELOSSOFBLOOD = 449,
		EVALUATERESPONSETOTREATMENT = 450,
		STOMACHINFLATION = 451,
		STOMACHINFLATIONSTOP = 452,
		/// <summary>
		/// TRANSFERTOHYPERBARICO2TREATMENT is the highest value, 453. A new member appended as 454
		/// leaves all existing numbers in place.
		/// </summary>
		TRANSFERTOHYPERBARICO2TREATMENT = 453}
		;



		/// <summary>
		/// Ten members, 0 to 9, all prefixed UNITS_. UnitEnum uses UNIT_ instead, so the two enums'
		/// texts never parse in each other's FromString.
		/// </summary>
		public enum AdminUnitTypeEnum
		{

		UNITS_BOLUS = 0,
		UNITS_PROCENT = 1,
		UNITS_IU = 2,
		UNITS_U = 3,
		UNITS_RATES = 4,
		UNITS_RATES_IU = 5,
		UNITS_RATES_GRAM = 6,
		UNITS_GRAM = 7,
		UNITS_MASS_AND_L_TIME = 8,
		UNITS_DERMAL = 9}
		;
	}
}
