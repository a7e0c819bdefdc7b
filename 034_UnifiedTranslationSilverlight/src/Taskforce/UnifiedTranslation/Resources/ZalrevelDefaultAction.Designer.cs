namespace UnifiedTranslation.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ZalrevelDefaultAction {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ZalrevelDefaultAction() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("UnifiedTranslation.Resources.ZalrevelDefaultAction", typeof(ZalrevelDefaultAction).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Abdominal_thrust {
            get {
                return ResourceManager.GetString("Abdominal thrust", resourceCulture);
            }
        }
        
        internal static string Arm_menu {
            get {
                return ResourceManager.GetString("Arm menu", resourceCulture);
            }
        }
        
        internal static string Arterial_blood_sample {
            get {
                return ResourceManager.GetString("Arterial blood sample", resourceCulture);
            }
        }
        
        internal static string Arterial_blood_sample___ {
            get {
                return ResourceManager.GetString("Arterial blood sample...", resourceCulture);
            }
        }
        
        internal static string Ask_questions {
            get {
                return ResourceManager.GetString("Ask questions", resourceCulture);
            }
        }
        
        internal static string Attach_12_lead_ecg {
            get {
                return ResourceManager.GetString("Attach 12-lead ecg", resourceCulture);
            }
        }
        
        internal static string Attach_3_lead_ecg {
            get {
                return ResourceManager.GetString("Attach 3-lead ecg", resourceCulture);
            }
        }
        
        internal static string Attach_ABP_sensor {
            get {
                return ResourceManager.GetString("Attach ABP sensor", resourceCulture);
            }
        }
        
        internal static string Attach_capnometer {
            get {
                return ResourceManager.GetString("Attach capnometer", resourceCulture);
            }
        }
        
        internal static string Attach_CVP_sensor {
            get {
                return ResourceManager.GetString("Attach CVP sensor", resourceCulture);
            }
        }
        
        internal static string Attach_defibrillator_pads {
            get {
                return ResourceManager.GetString("Attach defibrillator pads", resourceCulture);
            }
        }
        
        internal static string Attach_PAP_sensor {
            get {
                return ResourceManager.GetString("Attach PAP sensor", resourceCulture);
            }
        }
        
        internal static string Attach_pulse_oximeter {
            get {
                return ResourceManager.GetString("Attach pulse oximeter", resourceCulture);
            }
        }
        
        internal static string Attach_shock_electrodes {
            get {
                return ResourceManager.GetString("Attach shock electrodes", resourceCulture);
            }
        }
        
        internal static string Auscultate_abdomen {
            get {
                return ResourceManager.GetString("Auscultate abdomen", resourceCulture);
            }
        }
        
        internal static string Auscultate_carotids {
            get {
                return ResourceManager.GetString("Auscultate carotids", resourceCulture);
            }
        }
        
        internal static string Auscultate_heart {
            get {
                return ResourceManager.GetString("Auscultate heart", resourceCulture);
            }
        }
        
        internal static string Auscultate_lungs {
            get {
                return ResourceManager.GetString("Auscultate lungs", resourceCulture);
            }
        }
        
        internal static string Automatic_BP_w_intervals {
            get {
                return ResourceManager.GetString("Automatic BP w/intervals", resourceCulture);
            }
        }
        
        internal static string Automatic_learner_events {
            get {
                return ResourceManager.GetString("Automatic learner events", resourceCulture);
            }
        }
        
        internal static string Blood_culture {
            get {
                return ResourceManager.GetString("Blood culture", resourceCulture);
            }
        }
        
        internal static string Blood_pressure {
            get {
                return ResourceManager.GetString("Blood pressure", resourceCulture);
            }
        }
        
        internal static string Bowel_menu {
            get {
                return ResourceManager.GetString("Bowel menu", resourceCulture);
            }
        }
        
        internal static string Call_for_help {
            get {
                return ResourceManager.GetString("Call for help", resourceCulture);
            }
        }
        
        internal static string Capillary_refill_time {
            get {
                return ResourceManager.GetString("Capillary refill time", resourceCulture);
            }
        }
        
        internal static string Carotic_sinus_massage {
            get {
                return ResourceManager.GetString("Carotic sinus massage", resourceCulture);
            }
        }
        
        internal static string Carotid_sinus_massage {
            get {
                return ResourceManager.GetString("Carotid sinus massage", resourceCulture);
            }
        }
        
        internal static string Cervical_collar {
            get {
                return ResourceManager.GetString("Cervical collar", resourceCulture);
            }
        }
        
        internal static string Check_airway_patency {
            get {
                return ResourceManager.GetString("Check airway patency", resourceCulture);
            }
        }
        
        internal static string Check_breathing {
            get {
                return ResourceManager.GetString("Check breathing", resourceCulture);
            }
        }
        
        internal static string Check_electrodes {
            get {
                return ResourceManager.GetString("Check electrodes", resourceCulture);
            }
        }
        
        internal static string Check_for_dangers {
            get {
                return ResourceManager.GetString("Check for dangers", resourceCulture);
            }
        }
        
        internal static string Check_pulse {
            get {
                return ResourceManager.GetString("Check pulse", resourceCulture);
            }
        }
        
        internal static string Check_scene_safety {
            get {
                return ResourceManager.GetString("Check scene safety", resourceCulture);
            }
        }
        
        internal static string Check_the_skin {
            get {
                return ResourceManager.GetString("Check the skin", resourceCulture);
            }
        }
        
        internal static string Check_tube {
            get {
                return ResourceManager.GetString("Check tube", resourceCulture);
            }
        }
        
        internal static string Check_urinary_output {
            get {
                return ResourceManager.GetString("Check urinary output", resourceCulture);
            }
        }
        
        internal static string Chest_tube_left_sided {
            get {
                return ResourceManager.GetString("Chest tube left sided", resourceCulture);
            }
        }
        
        internal static string Chest_tube_right_sided {
            get {
                return ResourceManager.GetString("Chest tube right sided", resourceCulture);
            }
        }
        
        internal static string Comfort_patient {
            get {
                return ResourceManager.GetString("Comfort patient", resourceCulture);
            }
        }
        
        internal static string Compressions {
            get {
                return ResourceManager.GetString("Compressions", resourceCulture);
            }
        }
        
        internal static string Consider_differential_diagnosis {
            get {
                return ResourceManager.GetString("Consider differential diagnosis", resourceCulture);
            }
        }
        
        internal static string ConsiderDifferentialDiagnosis {
            get {
                return ResourceManager.GetString("ConsiderDifferentialDiagnosis", resourceCulture);
            }
        }
        
        internal static string Cricoid_pressure {
            get {
                return ResourceManager.GetString("Cricoid pressure", resourceCulture);
            }
        }
        
        internal static string Discharge {
            get {
                return ResourceManager.GetString("Discharge", resourceCulture);
            }
        }
        
        internal static string Drugs___ {
            get {
                return ResourceManager.GetString("Drugs...", resourceCulture);
            }
        }
        
        internal static string Elevate_legs {
            get {
                return ResourceManager.GetString("Elevate legs", resourceCulture);
            }
        }
        
        internal static string Enable_ICP_sensor {
            get {
                return ResourceManager.GetString("Enable ICP sensor", resourceCulture);
            }
        }
        
        internal static string Estimate_loss_of_blood {
            get {
                return ResourceManager.GetString("Estimate loss of blood", resourceCulture);
            }
        }
        
        internal static string EstimateLossOfBlood {
            get {
                return ResourceManager.GetString("EstimateLossOfBlood", resourceCulture);
            }
        }
        
        internal static string Evaluate_response_to_treatment {
            get {
                return ResourceManager.GetString("Evaluate response to treatment", resourceCulture);
            }
        }
        
        internal static string EvaluateResponseToTreatment {
            get {
                return ResourceManager.GetString("EvaluateResponseToTreatment", resourceCulture);
            }
        }
        
        internal static string Examine_eyes {
            get {
                return ResourceManager.GetString("Examine eyes", resourceCulture);
            }
        }
        
        internal static string Finger_sweep {
            get {
                return ResourceManager.GetString("Finger sweep", resourceCulture);
            }
        }
        
        internal static string Flush_with_saline {
            get {
                return ResourceManager.GetString("Flush with saline", resourceCulture);
            }
        }
        
        internal static string Give_water {
            get {
                return ResourceManager.GetString("Give water", resourceCulture);
            }
        }
        
        internal static string Head_menu {
            get {
                return ResourceManager.GetString("Head menu", resourceCulture);
            }
        }
        
        internal static string Head_tilt__chin_lift {
            get {
                return ResourceManager.GetString("Head tilt/ chin lift", resourceCulture);
            }
        }
        
        internal static string Head_tilt_chin_lift {
            get {
                return ResourceManager.GetString("Head tilt/chin lift", resourceCulture);
            }
        }
        
        internal static string Head_to_toe_examination {
            get {
                return ResourceManager.GetString("Head-to-toe examination", resourceCulture);
            }
        }
        
        internal static string In_line_stabilization {
            get {
                return ResourceManager.GetString("In-line stabilization", resourceCulture);
            }
        }
        
        internal static string Incentive_spirometer {
            get {
                return ResourceManager.GetString("Incentive spirometer", resourceCulture);
            }
        }
        
        internal static string Insert_IO {
            get {
                return ResourceManager.GetString("Insert IO", resourceCulture);
            }
        }
        
        internal static string Insert_IV {
            get {
                return ResourceManager.GetString("Insert IV", resourceCulture);
            }
        }
        
        internal static string Intubate___ {
            get {
                return ResourceManager.GetString("Intubate...", resourceCulture);
            }
        }
        
        internal static string Jaw_thrust {
            get {
                return ResourceManager.GetString("Jaw thrust", resourceCulture);
            }
        }
        
        internal static string Lay_patient_down {
            get {
                return ResourceManager.GetString("Lay patient down", resourceCulture);
            }
        }
        
        internal static string Leg_menu {
            get {
                return ResourceManager.GetString("Leg menu", resourceCulture);
            }
        }
        
        internal static string Log_roll {
            get {
                return ResourceManager.GetString("Log roll", resourceCulture);
            }
        }
        
        internal static string Lumbar_puncture {
            get {
                return ResourceManager.GetString("Lumbar puncture", resourceCulture);
            }
        }
        
        internal static string Magill_forceps {
            get {
                return ResourceManager.GetString("Magill forceps", resourceCulture);
            }
        }
        
        internal static string Manual_BP {
            get {
                return ResourceManager.GetString("Manual BP", resourceCulture);
            }
        }
        
        internal static string Measure_glucose {
            get {
                return ResourceManager.GetString("Measure glucose", resourceCulture);
            }
        }
        
        internal static string Measure_NIBP {
            get {
                return ResourceManager.GetString("Measure NIBP", resourceCulture);
            }
        }
        
        internal static string Measure_peak_flow {
            get {
                return ResourceManager.GetString("Measure peak flow", resourceCulture);
            }
        }
        
        internal static string Mouth_menu {
            get {
                return ResourceManager.GetString("Mouth menu", resourceCulture);
            }
        }
        
        internal static string Nasogastric_tube {
            get {
                return ResourceManager.GetString("Nasogastric tube", resourceCulture);
            }
        }
        
        internal static string Nasopharyngeal_airway {
            get {
                return ResourceManager.GetString("Nasopharyngeal airway", resourceCulture);
            }
        }
        
        internal static string Neck_menu {
            get {
                return ResourceManager.GetString("Neck menu", resourceCulture);
            }
        }
        
        internal static string Needle_cricothyrotomy {
            get {
                return ResourceManager.GetString("Needle cricothyrotomy", resourceCulture);
            }
        }
        
        internal static string Needle_decompression {
            get {
                return ResourceManager.GetString("Needle decompression", resourceCulture);
            }
        }
        
        internal static string Needle_decompression_left_side {
            get {
                return ResourceManager.GetString("Needle decompression left side", resourceCulture);
            }
        }
        
        internal static string Needle_decompression_left_sided {
            get {
                return ResourceManager.GetString("Needle decompression left sided", resourceCulture);
            }
        }
        
        internal static string Needle_decompression_right_side {
            get {
                return ResourceManager.GetString("Needle decompression right side", resourceCulture);
            }
        }
        
        internal static string OpenDrugsDialog {
            get {
                return ResourceManager.GetString("OpenDrugsDialog", resourceCulture);
            }
        }
        
        internal static string OpenIntubationDialog {
            get {
                return ResourceManager.GetString("OpenIntubationDialog", resourceCulture);
            }
        }
        
        internal static string OpenOxygenDialog {
            get {
                return ResourceManager.GetString("OpenOxygenDialog", resourceCulture);
            }
        }
        
        internal static string Order_X_ray {
            get {
                return ResourceManager.GetString("Order X-ray", resourceCulture);
            }
        }
        
        internal static string Order_X_ray_images {
            get {
                return ResourceManager.GetString("Order X-ray images", resourceCulture);
            }
        }
        
        internal static string Orogastric_tube {
            get {
                return ResourceManager.GetString("Orogastric tube", resourceCulture);
            }
        }
        
        internal static string Oropharyngeal_airway {
            get {
                return ResourceManager.GetString("Oropharyngeal airway", resourceCulture);
            }
        }
        
        internal static string Oxygen_therapy___ {
            get {
                return ResourceManager.GetString("Oxygen therapy...", resourceCulture);
            }
        }
        
        internal static string Pacing {
            get {
                return ResourceManager.GetString("Pacing", resourceCulture);
            }
        }
        
        internal static string PacingCapture {
            get {
                return ResourceManager.GetString("PacingCapture", resourceCulture);
            }
        }
        
        internal static string Pelvis_menu {
            get {
                return ResourceManager.GetString("Pelvis menu", resourceCulture);
            }
        }
        
        internal static string Pericardiocentesis {
            get {
                return ResourceManager.GetString("Pericardiocentesis", resourceCulture);
            }
        }
        
        internal static string Perlvis_menu {
            get {
                return ResourceManager.GetString("Perlvis menu", resourceCulture);
            }
        }
        
        internal static string Place_blanket {
            get {
                return ResourceManager.GetString("Place blanket", resourceCulture);
            }
        }
        
        internal static string Place_cooling_blanket {
            get {
                return ResourceManager.GetString("Place cooling blanket", resourceCulture);
            }
        }
        
        internal static string Place_warming_blanket {
            get {
                return ResourceManager.GetString("Place warming blanket", resourceCulture);
            }
        }
        
        internal static string Precordial_thump {
            get {
                return ResourceManager.GetString("Precordial thump", resourceCulture);
            }
        }
        
        internal static string Recovery_position {
            get {
                return ResourceManager.GetString("Recovery position", resourceCulture);
            }
        }
        
        internal static string Rinse_patient {
            get {
                return ResourceManager.GetString("Rinse patient", resourceCulture);
            }
        }
        
        internal static string Secure_tube {
            get {
                return ResourceManager.GetString("Secure tube", resourceCulture);
            }
        }
        
        internal static string Set_up_automatic_NIBP {
            get {
                return ResourceManager.GetString("Set up automatic NIBP", resourceCulture);
            }
        }
        
        internal static string Sit_patient_up {
            get {
                return ResourceManager.GetString("Sit patient up", resourceCulture);
            }
        }
        
        internal static string Sternal_Rub {
            get {
                return ResourceManager.GetString("Sternal Rub", resourceCulture);
            }
        }
        
        internal static string Stomach_distention {
            get {
                return ResourceManager.GetString("Stomach distention", resourceCulture);
            }
        }
        
        internal static string Stop_lower_bleeding {
            get {
                return ResourceManager.GetString("Stop lower bleeding", resourceCulture);
            }
        }
        
        internal static string Stop_lower_bleeding___ {
            get {
                return ResourceManager.GetString("Stop lower bleeding...", resourceCulture);
            }
        }
        
        internal static string Stop_upper_bleeding {
            get {
                return ResourceManager.GetString("Stop upper bleeding", resourceCulture);
            }
        }
        
        internal static string Stop_upper_bleeding___ {
            get {
                return ResourceManager.GetString("Stop upper bleeding...", resourceCulture);
            }
        }
        
        internal static string StopLowerBleeding {
            get {
                return ResourceManager.GetString("StopLowerBleeding", resourceCulture);
            }
        }
        
        internal static string StopUpperBleeding {
            get {
                return ResourceManager.GetString("StopUpperBleeding", resourceCulture);
            }
        }
        
        internal static string Suction {
            get {
                return ResourceManager.GetString("Suction", resourceCulture);
            }
        }
        
        internal static string Surgical_cricothyrotomy {
            get {
                return ResourceManager.GetString("Surgical cricothyrotomy", resourceCulture);
            }
        }
        
        internal static string Tap_and_shout {
            get {
                return ResourceManager.GetString("Tap and shout", resourceCulture);
            }
        }
        
        internal static string Tap_and_touch {
            get {
                return ResourceManager.GetString("Tap and touch", resourceCulture);
            }
        }
        
        internal static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        internal static string To_CT_scan {
            get {
                return ResourceManager.GetString("To CT scan", resourceCulture);
            }
        }
        
        internal static string To_hyperbaric_O2_treatment {
            get {
                return ResourceManager.GetString("To hyperbaric O2 treatment", resourceCulture);
            }
        }
        
        internal static string To_ICU {
            get {
                return ResourceManager.GetString("To ICU", resourceCulture);
            }
        }
        
        internal static string To_medical_ward {
            get {
                return ResourceManager.GetString("To medical ward", resourceCulture);
            }
        }
        
        internal static string To_observation_at_ER {
            get {
                return ResourceManager.GetString("To observation at ER", resourceCulture);
            }
        }
        
        internal static string To_OR {
            get {
                return ResourceManager.GetString("To OR", resourceCulture);
            }
        }
        
        internal static string To_other_hospital {
            get {
                return ResourceManager.GetString("To other hospital", resourceCulture);
            }
        }
        
        internal static string To_PCI {
            get {
                return ResourceManager.GetString("To PCI", resourceCulture);
            }
        }
        
        internal static string To_surgery {
            get {
                return ResourceManager.GetString("To surgery", resourceCulture);
            }
        }
        
        internal static string To_transvenous_pacing {
            get {
                return ResourceManager.GetString("To transvenous pacing", resourceCulture);
            }
        }
        
        internal static string Torso_menu {
            get {
                return ResourceManager.GetString("Torso menu", resourceCulture);
            }
        }
        
        internal static string Tracheal_suctioning {
            get {
                return ResourceManager.GetString("Tracheal suctioning", resourceCulture);
            }
        }
        
        internal static string Transfer_patient {
            get {
                return ResourceManager.GetString("Transfer patient", resourceCulture);
            }
        }
        
        internal static string Troponin_test {
            get {
                return ResourceManager.GetString("Troponin test", resourceCulture);
            }
        }
        
        internal static string Tug_the_ear {
            get {
                return ResourceManager.GetString("Tug the ear", resourceCulture);
            }
        }
        
        internal static string Ultrasound_hand_held {
            get {
                return ResourceManager.GetString("Ultrasound hand held", resourceCulture);
            }
        }
        
        internal static string Urinary_catheter {
            get {
                return ResourceManager.GetString("Urinary catheter", resourceCulture);
            }
        }
        
        internal static string Use_defibrillator {
            get {
                return ResourceManager.GetString("Use defibrillator", resourceCulture);
            }
        }
        
        internal static string Valsalva_maneuver {
            get {
                return ResourceManager.GetString("Valsalva maneuver", resourceCulture);
            }
        }
        
        internal static string Venous_blood_sample {
            get {
                return ResourceManager.GetString("Venous blood sample", resourceCulture);
            }
        }
        
        internal static string Venous_blood_sample___ {
            get {
                return ResourceManager.GetString("Venous blood sample...", resourceCulture);
            }
        }
        
        internal static string Ventilations {
            get {
                return ResourceManager.GetString("Ventilations", resourceCulture);
            }
        }
        
        internal static string Withdraw_tube {
            get {
                return ResourceManager.GetString("Withdraw tube", resourceCulture);
            }
        }
    }
}
