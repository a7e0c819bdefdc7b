namespace UnifiedTranslation.Resources {
    internal partial class PatientResources {
        
        internal static string PatientShortDescription_Gunshot_upper_left_arm {
            get {
                return ResourceManager.GetString("PatientShortDescription_Gunshot upper left arm", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Impaired_airway_protection_due_to_severe_ischemic_stroke {
            get {
                return ResourceManager.GetString("PatientShortDescription_Impaired airway protection due to severe ischemic stroke" +
                        "", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Morphine_overdose {
            get {
                return ResourceManager.GetString("PatientShortDescription_Morphine overdose", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Multi_trauma_due_to_a_motor_vehicle_collision {
            get {
                return ResourceManager.GetString("PatientShortDescription_Multi-trauma due to a motor vehicle collision", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Paroxysmal__re_entrant__supraventricular_tachycardia {
            get {
                return ResourceManager.GetString("PatientShortDescription_Paroxysmal (re-entrant) supraventricular tachycardia", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Pharyngeal_obstruction {
            get {
                return ResourceManager.GetString("PatientShortDescription_Pharyngeal obstruction", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Pulmonary_edema {
            get {
                return ResourceManager.GetString("PatientShortDescription_Pulmonary edema", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Pulseless_Electrical_Activity__PEA__due_to_cardiac_disease_ {
            get {
                return ResourceManager.GetString("PatientShortDescription_Pulseless Electrical Activity (PEA) due to cardiac disease.", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Pulseless_Electrical_Activity__PEA__due_to_hypokalemia {
            get {
                return ResourceManager.GetString("PatientShortDescription_Pulseless Electrical Activity (PEA) due to hypokalemia", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Pulseless_Electrical_Activity__PEA__due_to_hypovolemia {
            get {
                return ResourceManager.GetString("PatientShortDescription_Pulseless Electrical Activity (PEA) due to hypovolemia", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Pulseless_Electrical_Activity__PEA__due_to_hypoxia_acidocis_ {
            get {
                return ResourceManager.GetString("PatientShortDescription_Pulseless Electrical Activity (PEA) due to hypoxia/acidocis.", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Pulseless_Electrical_Activity__PEA__secondary_to_tension_pneumothorax {
            get {
                return ResourceManager.GetString("PatientShortDescription_Pulseless Electrical Activity (PEA) secondary to tension pneumothorax", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Respiratory_Arrest {
            get {
                return ResourceManager.GetString("PatientShortDescription_Respiratory Arrest", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Severe_concussion {
            get {
                return ResourceManager.GetString("PatientShortDescription_Severe concussion", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Sinus_Bradycardia {
            get {
                return ResourceManager.GetString("PatientShortDescription_Sinus Bradycardia", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Sinus_rhythm_with_Anterior_STEMI {
            get {
                return ResourceManager.GetString("PatientShortDescription_Sinus rhythm with Anterior STEMI", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Spontanoues_pneumothorax {
            get {
                return ResourceManager.GetString("PatientShortDescription_Spontanoues pneumothorax", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_ST_elevation_infarction_going_into_VF {
            get {
                return ResourceManager.GetString("PatientShortDescription_ST elevation infarction going into VF", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Stab_wound_to_the_abdomen {
            get {
                return ResourceManager.GetString("PatientShortDescription_Stab wound to the abdomen", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Symptomatic_bradycardia {
            get {
                return ResourceManager.GetString("PatientShortDescription_Symptomatic bradycardia", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Thoracic_spinal_cord_injury {
            get {
                return ResourceManager.GetString("PatientShortDescription_Thoracic spinal cord injury", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Traumatic_arm_amputation_from_blast_injury {
            get {
                return ResourceManager.GetString("PatientShortDescription_Traumatic arm amputation from blast injury", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Traumatic_femoral_fracture {
            get {
                return ResourceManager.GetString("PatientShortDescription_Traumatic femoral fracture", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Traumatic_leg_amputation {
            get {
                return ResourceManager.GetString("PatientShortDescription_Traumatic leg amputation", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Unconscious_head_trauma__diffuse_axonal_injury {
            get {
                return ResourceManager.GetString("PatientShortDescription_Unconscious head trauma, diffuse axonal injury", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Unstable_Tachycardia {
            get {
                return ResourceManager.GetString("PatientShortDescription_Unstable Tachycardia", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Ventricular_fibrillation {
            get {
                return ResourceManager.GetString("PatientShortDescription_Ventricular fibrillation", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Ventricular_tachycardia {
            get {
                return ResourceManager.GetString("PatientShortDescription_Ventricular tachycardia", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_Ventricular_tachycardia_secondary_to_myocardial_ischemia {
            get {
                return ResourceManager.GetString("PatientShortDescription_Ventricular tachycardia secondary to myocardial ischemia", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_VF_Arrest {
            get {
                return ResourceManager.GetString("PatientShortDescription_VF Arrest", resourceCulture);
            }
        }
        
        internal static string PatientShortDescription_VT_Arrest {
            get {
                return ResourceManager.GetString("PatientShortDescription_VT Arrest", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_02_09_12_30_45 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-02-09-12-30-45", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_02_09_12_34_01 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-02-09-12-34-01", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_02_09_12_39_05 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-02-09-12-39-05", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_02_09_12_47_41 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-02-09-12-47-41", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_03_02_13_22_03 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-03-02-13-22-03", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_03_02_13_35_53 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-03-02-13-35-53", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_03_02_14_42_03 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-03-02-14-42-03", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_03_02_14_54_00 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-03-02-14-54-00", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_03_17_08_09_35 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-03-17-08-09-35", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_03_17_10_33_52 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-03-17-10-33-52", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_04_20_09_34_41 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-04-20-09-34-41", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_04_20_10_49_21 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-04-20-10-49-21", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_07_19_14_35_26 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-07-19-14-35-26", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2004_10_15_14_30_19 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2004-10-15-14-30-19", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2005_01_12_02_36_01 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2005-01-12-02-36-01", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2005_01_12_18_09_54 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2005-01-12-18-09-54", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2006_05_15_15_41_38 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2006-05-15-15-41-38", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2006_05_16_14_41_23 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2006-05-16-14-41-23", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2006_05_26_16_54_25 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2006-05-26-16-54-25", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2006_09_23_00_46_19 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2006-09-23-00-46-19", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2006_09_24_03_53_02 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2006-09-24-03-53-02", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2006_09_24_17_57_14 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2006-09-24-17-57-14", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_12_59_45 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-12-59-45", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_03_30 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-03-30", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_14_37 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-14-37", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_14_53 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-14-53", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_24_26 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-24-26", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_25_51 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-25-51", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_27_51 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-27-51", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_28_36 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-28-36", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_37_04 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-37-04", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_39_01 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-39-01", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_42_24 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-42-24", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_43_12 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-43-12", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_51_22 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-51-22", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_52_12 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-52-12", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_56_06 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-56-06", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_13_57_30 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-13-57-30", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_14_01_28 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-14-01-28", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_14_02_30 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-14-02-30", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_14_03_00 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-14-03-00", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_09_14_03_34 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-09-14-03-34", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_00_12 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-00-12", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_02_44 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-02-44", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_03_26 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-03-26", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_05_00 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-05-00", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_15_29 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-15-29", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_17_61 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-17-61", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_22_26 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-22-26", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_22_27 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-22-27", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_40_15 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-40-15", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_42_16 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-42-16", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_44_44 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-44-44", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_45_38 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-45-38", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_51_50 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-51-50", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_57_48 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-57-48", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_58_53 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-58-53", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_09_59_44 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-09-59-44", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_10_02_50 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-10-02-50", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_10_04_31 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-10-04-31", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_10_11_45 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-10-11-45", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_10_10_13_10 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-10-10-13-10", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_11_20_38_43 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-11-20-38-43", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_11_20_53_20 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-11-20-53-20", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_21_22_06_48 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-21-22-06-48", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_21_22_12_11 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-21-22-12-11", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_23_21_18_05 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-23-21-18-05", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_23_21_25_57 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-23-21-25-57", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_26_10_21_05 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-26-10-21-05", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_26_10_41_56 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-26-10-41-56", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_26_11_06_26 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-26-11-06-26", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_26_11_18_42 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-26-11-18-42", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_26_14_00_54 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-26-14-00-54", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_02_26_14_14_51 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-02-26-14-14-51", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_03_04_15_16_54 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-03-04-15-16-54", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_03_04_15_26_19 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-03-04-15-26-19", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_03_09_09_55_32 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-03-09-09-55-32", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_04_01_21_10_21 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-04-01-21-10-21", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_04_05_21_28_09 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-04-05-21-28-09", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_04_05_21_35_17 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-04-05-21-35-17", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_12_30_10 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-12-30-10", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_12_31_35 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-12-31-35", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_12_34_04 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-12-34-04", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_12_35_28 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-12-35-28", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_12_38_12 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-12-38-12", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_12_39_58 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-12-39-58", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_12_42_53 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-12-42-53", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_12_44_05 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-12-44-05", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_12_46_48 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-12-46-48", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_12_47_54 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-12-47-54", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_12_59_35 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-12-59-35", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_13_00_58 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-13-00-58", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_13_03_40 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-13-03-40", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_13_05_01 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-13-05-01", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_13_10_08 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-13-10-08", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_13_11_19 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-13-11-19", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_13_12_30 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-13-12-30", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_26_13_13_37 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-26-13-13-37", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_21_22 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-21-22", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_23_26 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-23-26", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_27_35 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-27-35", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_29_58 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-29-58", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_31_42 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-31-42", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_32_57 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-32-57", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_34_01 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-34-01", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_35_15 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-35-15", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_48_43 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-48-43", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_50_19 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-50-19", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_53_04 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-53-04", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_10_59_11 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-10-59-11", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_01_18 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-01-18", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_03_20 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-03-20", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_04_40 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-04-40", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_06_30 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-06-30", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_07_51 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-07-51", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_09_34 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-09-34", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_17_35 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-17-35", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_19_21 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-19-21", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_22_34 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-22-34", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_24_15 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-24-15", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_27_00 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-27-00", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_11_29_08 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-11-29-08", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_14_05_57 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-14-05-57", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_14_07_18 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-14-07-18", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_14_11_03 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-14-11-03", resourceCulture);
            }
        }
        
        internal static string SpeLearnObj_2009_05_27_14_12_42 {
            get {
                return ResourceManager.GetString("SpeLearnObj_2009-05-27-14-12-42", resourceCulture);
            }
        }
    }
}
