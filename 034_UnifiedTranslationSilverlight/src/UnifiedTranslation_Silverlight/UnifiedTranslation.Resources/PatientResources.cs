/*
 * Exposes a fixed set of localized strings (patient groups, patient names and entries whose keys
 * begin with "Name_") as read-only static properties. Each getter passes a literal key to the
 * class's ResourceManager together with resourceCulture and returns the result unchanged. Nothing
 * is cached or stored here, so every read does a new lookup, and a change to resourceCulture
 * affects the next read of every property. The property names are built from the keys by replacing
 * each hyphen or space with an underscore. The string literal, not the property name, decides
 * which entry is read.
 */
namespace UnifiedTranslation.Resources {
    internal partial class PatientResources {
        
        /// <summary>
        /// The first of the "Name_" entries. Every getter in this group, like every other getter in
        /// the class, only forwards its key, so all of them act the same way on missing data: there
        /// is no default text or fallback inside the property. Callers get exactly what GetString
        /// returns, which is null when no culture in the resource fallback chain holds the key.
        /// </summary>
        internal static string Name_2009_05_27_10_59_11 {
            get {
                // The key keeps its hyphens while the identifier uses underscores, because hyphens
                // are not legal in C# identifiers. For example, "Name_2009-05-27-10-59-11" is
                // exposed as Name_2009_05_27_10_59_11. Renaming the property leaves the lookup
                // unchanged, but editing the literal changes which resource entry is read.
                return ResourceManager.GetString("Name_2009-05-27-10-59-11", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_01_18 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-01-18", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_03_20 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-03-20", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_04_40 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-04-40", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_06_30 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-06-30", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_07_51 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-07-51", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_09_34 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-09-34", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_17_35 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-17-35", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_19_21 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-19-21", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_22_34 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-22-34", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_24_15 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-24-15", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_27_00 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-27-00", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_11_29_08 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-11-29-08", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_05_57 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-05-57", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_07_18 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-07-18", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_11_03 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-11-03", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_12_42 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-12-42", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_14_07 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-14-07", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_15_31 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-15-31", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_16_47 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-16-47", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_20_00 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-20-00", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_24_41 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-24-41", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_27_38 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-27-38", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_29_01 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-29-01", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_30_32 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-30-32", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_31_54 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-31-54", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_33_04 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-33-04", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_35_03 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-35-03", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_36_15 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-36-15", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_37_23 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-37-23", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_38_40 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-38-40", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_40_04 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-40-04", resourceCulture);
            }
        }
        
        internal static string Name_2009_05_27_14_41_36 {
            get {
                return ResourceManager.GetString("Name_2009-05-27-14-41-36", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same pattern as the entries above: each key has six hyphen-separated numeric fields, and
        /// each hyphen becomes an underscore in the property name. These numbers are only lookup
        /// text to the code and are never parsed.
        /// </summary>
        internal static string Name_2009_06_04_21_31_48 {
            get {
                return ResourceManager.GetString("Name_2009-06-04-21-31-48", resourceCulture);
            }
        }
        
        internal static string Name_2009_06_04_21_38_06 {
            get {
                return ResourceManager.GetString("Name_2009-06-04-21-38-06", resourceCulture);
            }
        }
        
        internal static string Name_2009_06_04_21_42_38 {
            get {
                return ResourceManager.GetString("Name_2009-06-04-21-42-38", resourceCulture);
            }
        }
        
        internal static string Name_2009_06_05_14_30_42 {
            get {
                return ResourceManager.GetString("Name_2009-06-05-14-30-42", resourceCulture);
            }
        }
        
        internal static string Name_2009_06_05_14_56_52 {
            get {
                return ResourceManager.GetString("Name_2009-06-05-14-56-52", resourceCulture);
            }
        }
        
        internal static string Name_2009_06_05_15_03_32 {
            get {
                return ResourceManager.GetString("Name_2009-06-05-15-03-32", resourceCulture);
            }
        }
        
        internal static string Name_2009_06_07_20_33_47 {
            get {
                return ResourceManager.GetString("Name_2009-06-07-20-33-47", resourceCulture);
            }
        }
        
        internal static string Name_2009_06_07_20_42_12 {
            get {
                return ResourceManager.GetString("Name_2009-06-07-20-42-12", resourceCulture);
            }
        }
        
        internal static string Name_2009_06_07_20_51_59 {
            get {
                return ResourceManager.GetString("Name_2009-06-07-20-51-59", resourceCulture);
            }
        }
        
        internal static string Name_2009_06_07_21_00_10 {
            get {
                return ResourceManager.GetString("Name_2009-06-07-21-00-10", resourceCulture);
            }
        }
        
        internal static string Name_2009_07_16_14_27_44 {
            get {
                return ResourceManager.GetString("Name_2009-07-16-14-27-44", resourceCulture);
            }
        }
        
        internal static string Name_2009_07_16_14_31_23 {
            get {
                return ResourceManager.GetString("Name_2009-07-16-14-31-23", resourceCulture);
            }
        }
        
        internal static string Name_2009_07_16_15_20_52 {
            get {
                return ResourceManager.GetString("Name_2009-07-16-15-20-52", resourceCulture);
            }
        }
        
        internal static string Name_2009_07_16_15_42_18 {
            get {
                return ResourceManager.GetString("Name_2009-07-16-15-42-18", resourceCulture);
            }
        }
        
        internal static string Name_2009_08_02_19_54_21 {
            get {
                return ResourceManager.GetString("Name_2009-08-02-19-54-21", resourceCulture);
            }
        }
        
        internal static string Name_2009_08_02_19_59_59 {
            get {
                return ResourceManager.GetString("Name_2009-08-02-19-59-59", resourceCulture);
            }
        }
        
        internal static string Name_2009_08_04_15_39_20 {
            get {
                return ResourceManager.GetString("Name_2009-08-04-15-39-20", resourceCulture);
            }
        }
        
        internal static string Name_2009_08_04_15_47_00 {
            get {
                return ResourceManager.GetString("Name_2009-08-04-15-47-00", resourceCulture);
            }
        }
        
        internal static string Name_2009_08_04_16_01_18 {
            get {
                return ResourceManager.GetString("Name_2009-08-04-16-01-18", resourceCulture);
            }
        }
        
        internal static string Name_2009_08_04_16_05_26 {
            get {
                return ResourceManager.GetString("Name_2009-08-04-16-05-26", resourceCulture);
            }
        }
        
        internal static string Name_2009_08_04_16_12_53 {
            get {
                return ResourceManager.GetString("Name_2009-08-04-16-12-53", resourceCulture);
            }
        }
        
        internal static string Name_2009_08_04_16_19_23 {
            get {
                return ResourceManager.GetString("Name_2009-08-04-16-19-23", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_06_05 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-06-05", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_09_50 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-09-50", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_34_31 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-34-31", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_43_56 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-43-56", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_45_13 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-45-13", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_46_29 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-46-29", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_51_45 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-51-45", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_52_42 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-52-42", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_54_13 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-54-13", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_55_37 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-55-37", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_58_06 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-58-06", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_16_59_06 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-16-59-06", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_17_01_42 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-17-01-42", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_17_02_47 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-17-02-47", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_17_04_41 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-17-04-41", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_17_05_37 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-17-05-37", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_17_06_25 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-17-06-25", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_17_08_23 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-17-08-23", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_17_08_49 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-17-08-49", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_17_10_12 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-17-10-12", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_18_10_45 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-18-10-45", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_18_51_12 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-18-51-12", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_03_45 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-03-45", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_05_58 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-05-58", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_09_28 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-09-28", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_11_23 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-11-23", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_15_07 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-15-07", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_16_54 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-16-54", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_20_01 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-20-01", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_21_49 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-21-49", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_27_22 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-27-22", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_30_04 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-30-04", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_33_36 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-33-36", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_35_17 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-35-17", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_39_04 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-39-04", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_40_40 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-40-40", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_42_38 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-42-38", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_44_16 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-44-16", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_45_58 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-45-58", resourceCulture);
            }
        }
        
        internal static string Name_2009_09_07_22_47_41 {
            get {
                return ResourceManager.GetString("Name_2009-09-07-22-47-41", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "PatientGroup_" entries start here. Their keys contain spaces, and each space
        /// becomes an underscore in the identifier. For example, "PatientGroup_Aed and Cpr" maps to
        /// PatientGroup_Aed_and_Cpr, and the mixed casing of the key is kept exactly.
        /// </summary>
        internal static string PatientGroup_Aed_and_Cpr {
            get {
                return ResourceManager.GetString("PatientGroup_Aed and Cpr", resourceCulture);
            }
        }
        
        /// <summary>
        /// A key segment of space, hyphen, space becomes three underscores in the property name.
        /// Tracing "PatientGroup_AHA ACLS 1 - AED and CPR": the spaces around "1" become single
        /// underscores, and " - " becomes "___". That gives PatientGroup_AHA_ACLS_1___AED_and_CPR.
        /// Adding a key with the same pattern means writing the literal with the dash and the
        /// identifier with the triple underscore.
        /// </summary>
        internal static string PatientGroup_AHA_ACLS_1___AED_and_CPR {
            get {
                return ResourceManager.GetString("PatientGroup_AHA ACLS 1 - AED and CPR", resourceCulture);
            }
        }
        
        internal static string PatientGroup_AHA_ACLS_1___Airway_Basics {
            get {
                return ResourceManager.GetString("PatientGroup_AHA ACLS 1 - Airway Basics", resourceCulture);
            }
        }
        
        internal static string PatientGroup_AHA_ACLS_1___Asystole {
            get {
                return ResourceManager.GetString("PatientGroup_AHA ACLS 1 - Asystole", resourceCulture);
            }
        }
        
        internal static string PatientGroup_AHA_ACLS_1___Bradycardia {
            get {
                return ResourceManager.GetString("PatientGroup_AHA ACLS 1 - Bradycardia", resourceCulture);
            }
        }
        
        internal static string PatientGroup_AHA_ACLS_1___MegaCode {
            get {
                return ResourceManager.GetString("PatientGroup_AHA ACLS 1 - MegaCode", resourceCulture);
            }
        }
        
        internal static string PatientGroup_AHA_ACLS_1___PEA {
            get {
                return ResourceManager.GetString("PatientGroup_AHA ACLS 1 - PEA", resourceCulture);
            }
        }
        
        internal static string PatientGroup_AHA_ACLS_1___Tachycardia {
            get {
                return ResourceManager.GetString("PatientGroup_AHA ACLS 1 - Tachycardia", resourceCulture);
            }
        }
        
        internal static string PatientGroup_AHA_ACLS_1___Teach {
            get {
                return ResourceManager.GetString("PatientGroup_AHA ACLS 1 - Teach", resourceCulture);
            }
        }
        
        internal static string PatientGroup_AHA_ACLS_1___VF {
            get {
                return ResourceManager.GetString("PatientGroup_AHA ACLS 1 - VF", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key differs from "PatientGroup_AHA ACLS 1 - Airway Basics" only by the missing
        /// prefix. The two are separate resource entries and are looked up on their own, so they
        /// may hold different text for the same culture.
        /// </summary>
        internal static string PatientGroup_Airway_Basics {
            get {
                return ResourceManager.GetString("PatientGroup_Airway Basics", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Asystole {
            get {
                return ResourceManager.GetString("PatientGroup_Asystole", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Bradycardia {
            get {
                return ResourceManager.GetString("PatientGroup_Bradycardia", resourceCulture);
            }
        }
        
        /// <summary>
        /// The " - " to "___" rule applies here as well. "PatientGroup_Emergency - Airway" becomes
        /// PatientGroup_Emergency___Airway, and the two entries after this one follow the same
        /// shape.
        /// </summary>
        internal static string PatientGroup_Emergency___Airway {
            get {
                return ResourceManager.GetString("PatientGroup_Emergency - Airway", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Emergency___Breathing {
            get {
                return ResourceManager.GetString("PatientGroup_Emergency - Breathing", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Emergency___Cardiac_Arrest {
            get {
                return ResourceManager.GetString("PatientGroup_Emergency - Cardiac Arrest", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Intro {
            get {
                return ResourceManager.GetString("PatientGroup_Intro", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Medical_1 {
            get {
                return ResourceManager.GetString("PatientGroup_Medical 1", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Medical_2 {
            get {
                return ResourceManager.GetString("PatientGroup_Medical 2", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Medical_3 {
            get {
                return ResourceManager.GetString("PatientGroup_Medical 3", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Medical_4 {
            get {
                return ResourceManager.GetString("PatientGroup_Medical 4", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Medical_5 {
            get {
                return ResourceManager.GetString("PatientGroup_Medical 5", resourceCulture);
            }
        }
        
        internal static string PatientGroup_MegaCode {
            get {
                return ResourceManager.GetString("PatientGroup_MegaCode", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys in this run mix the prefix rule with numbered suffixes. For example,
        /// "PatientGroup_NLN Vol 1 - Medical 1" maps to PatientGroup_NLN_Vol_1___Medical_1, with
        /// single underscores for the plain spaces and three for the dash segment.
        /// </summary>
        internal static string PatientGroup_NLN_Vol_1___Medical_1 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 1 - Medical 1", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_1___Medical_2 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 1 - Medical 2", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_1___Medical_3 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 1 - Medical 3", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_1___Medical_4 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 1 - Medical 4", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_1___Medical_5 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 1 - Medical 5", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_1___Surgical_1 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 1 - Surgical 1", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_1___Surgical_2 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 1 - Surgical 2", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_1___Surgical_3 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 1 - Surgical 3", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_1___Surgical_4 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 1 - Surgical 4", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_1___Surgical_5 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 1 - Surgical 5", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_2___Patient_Case_1 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 2 - Patient Case 1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Case 10 sits between cases 1 and 2 because the names are compared character by
        /// character, and "1" followed by "0" comes before "2". Placement in the class has no
        /// effect on lookup, so a new case number can go anywhere.
        /// </summary>
        internal static string PatientGroup_NLN_Vol_2___Patient_Case_10 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 2 - Patient Case 10", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_2___Patient_Case_2 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 2 - Patient Case 2", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_2___Patient_Case_3 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 2 - Patient Case 3", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_2___Patient_Case_4 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 2 - Patient Case 4", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_2___Patient_Case_5 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 2 - Patient Case 5", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_2___Patient_Case_6 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 2 - Patient Case 6", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_2___Patient_Case_7 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 2 - Patient Case 7", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_2___Patient_Case_8 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 2 - Patient Case 8", resourceCulture);
            }
        }
        
        internal static string PatientGroup_NLN_Vol_2___Patient_Case_9 {
            get {
                return ResourceManager.GetString("PatientGroup_NLN Vol 2 - Patient Case 9", resourceCulture);
            }
        }
        
        /// <summary>
        /// These "Patient Case" keys have no volume prefix and are distinct from the "NLN Vol 2"
        /// entries above, even where the case number matches. Each returns its own resource entry.
        /// </summary>
        internal static string PatientGroup_Patient_Case_1 {
            get {
                return ResourceManager.GetString("PatientGroup_Patient Case 1", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Patient_Case_10 {
            get {
                return ResourceManager.GetString("PatientGroup_Patient Case 10", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Patient_Case_2 {
            get {
                return ResourceManager.GetString("PatientGroup_Patient Case 2", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Patient_Case_3 {
            get {
                return ResourceManager.GetString("PatientGroup_Patient Case 3", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Patient_Case_4 {
            get {
                return ResourceManager.GetString("PatientGroup_Patient Case 4", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Patient_Case_5 {
            get {
                return ResourceManager.GetString("PatientGroup_Patient Case 5", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Patient_Case_6 {
            get {
                return ResourceManager.GetString("PatientGroup_Patient Case 6", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Patient_Case_7 {
            get {
                return ResourceManager.GetString("PatientGroup_Patient Case 7", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Patient_Case_8 {
            get {
                return ResourceManager.GetString("PatientGroup_Patient Case 8", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Patient_Case_9 {
            get {
                return ResourceManager.GetString("PatientGroup_Patient Case 9", resourceCulture);
            }
        }
        
        /// <summary>
        /// "PatientGroup_Pea" and "PatientGroup_AHA ACLS 1 - PEA" are different keys that differ in
        /// both prefix and letter case. Each property reads only its own entry.
        /// </summary>
        internal static string PatientGroup_Pea {
            get {
                return ResourceManager.GetString("PatientGroup_Pea", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Surgical_1 {
            get {
                return ResourceManager.GetString("PatientGroup_Surgical 1", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Surgical_2 {
            get {
                return ResourceManager.GetString("PatientGroup_Surgical 2", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Surgical_3 {
            get {
                return ResourceManager.GetString("PatientGroup_Surgical 3", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Surgical_4 {
            get {
                return ResourceManager.GetString("PatientGroup_Surgical 4", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Surgical_5 {
            get {
                return ResourceManager.GetString("PatientGroup_Surgical 5", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Tachycardia {
            get {
                return ResourceManager.GetString("PatientGroup_Tachycardia", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Teach {
            get {
                return ResourceManager.GetString("PatientGroup_Teach", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another " - " key: "PatientGroup_Trauma - Bleeding" maps to
        /// PatientGroup_Trauma___Bleeding. The next entry also turns its plain spaces into single
        /// underscores.
        /// </summary>
        internal static string PatientGroup_Trauma___Bleeding {
            get {
                return ResourceManager.GetString("PatientGroup_Trauma - Bleeding", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Trauma___Head_and_Spinal {
            get {
                return ResourceManager.GetString("PatientGroup_Trauma - Head and Spinal", resourceCulture);
            }
        }
        
        internal static string PatientGroup_Vf {
            get {
                return ResourceManager.GetString("PatientGroup_Vf", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "PatientName_" entries start here. Their keys are written in camel case with no
        /// spaces or hyphens, so each key is also a legal identifier and the property name matches
        /// the key character for character, including the lowercase letter after the prefix.
        /// </summary>
        internal static string PatientName_ahaAcls1AedAndCprHenryBarker {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1AedAndCprHenryBarker", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1AedAndCprNinnaFerry {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1AedAndCprNinnaFerry", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1AirwayBasicMichaelWam {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1AirwayBasicMichaelWam", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1AsystoleHaraldLeed {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1AsystoleHaraldLeed", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1AsystoleReneTroy {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1AsystoleReneTroy", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1AsystoleTommyKhull {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1AsystoleTommyKhull", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1BradycardiaNicoSpurv {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1BradycardiaNicoSpurv", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1BradycardiaTonyDeen {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1BradycardiaTonyDeen", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1BradycardiaWalterScott {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1BradycardiaWalterScott", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here the final part of the key is a scenario label rather than a personal name. The
        /// lookup is the same: the literal key is passed to GetString with resourceCulture, and the
        /// result is returned without any change.
        /// </summary>
        internal static string PatientName_ahaAcls1MegaCodeMobitzType2 {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1MegaCodeMobitzType2", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1MegaCodeSinusBradycardia {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1MegaCodeSinusBradycardia", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1MegaCodeTachycardiaCardioversion {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1MegaCodeTachycardiaCardioversion", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1MegaCodeTachycardiaDrug {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1MegaCodeTachycardiaDrug", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1PeaAmyLatton {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1PeaAmyLatton", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1PeaCarinWaiter {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1PeaCarinWaiter", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1PeaChristofferBlack {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1PeaChristofferBlack", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1PeaKenFisher {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1PeaKenFisher", resourceCulture);
            }
        }
        
        internal static string PatientName_ahaAcls1TachycardiaEricBloom {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1TachycardiaEricBloom", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last accessor in the class. Like all the others it has no setter, so the text can
        /// only be changed through the resource data or by changing resourceCulture before the
        /// read.
        /// </summary>
        internal static string PatientName_ahaAcls1TachycardiaMariaGeist {
            get {
                return ResourceManager.GetString("PatientName_ahaAcls1TachycardiaMariaGeist", resourceCulture);
            }
        }
    }
}
