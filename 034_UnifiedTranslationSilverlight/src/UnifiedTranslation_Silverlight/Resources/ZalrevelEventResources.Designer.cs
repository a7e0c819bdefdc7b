namespace UnifiedTranslation.Resources {
    // The Zalrevel.Event.* catalogue (the event ids the repository's code names); neutral texts in ZalrevelEventResources.resx.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ZalrevelEventResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ZalrevelEventResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("UnifiedTranslation.Resources.ZalrevelEventResources", typeof(ZalrevelEventResources).Assembly);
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
        
        internal static string Zalrevel_Event_Abdominal_thrust {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Abdominal thrust", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Adjust_tube_position {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Adjust tube position", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Apply_blanket {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Apply blanket", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Apply_cervical_collar {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Apply cervical collar", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Apply_cooling_blanket {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Apply cooling blanket", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Apply_cricoid_pressure {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Apply cricoid pressure", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Apply_finger_sweep {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Apply finger sweep", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Apply_pads {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Apply pads", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Apply_ventilator {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Apply ventilator", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Apply_warming_blanket {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Apply warming blanket", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Ask_questions {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Ask questions", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Assess_capillary_refill_time {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Assess capillary refill time", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Assess_skin {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Assess skin", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Attach_12_lead_ECG {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Attach 12-lead ECG", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Attach_3_lead_ECG {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Attach 3-lead ECG", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Attach_ABP_sensor {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Attach ABP sensor", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Attach_CVP_sensor {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Attach CVP sensor", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Attach_NIBP {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Attach NIBP", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Attach_PAP_sensor {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Attach PAP sensor", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Attach_capnometer {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Attach capnometer", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Auscultate_abdomen {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Auscultate abdomen", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Auscultate_carotids {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Auscultate carotids", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Auscultate_heart {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Auscultate heart", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Auscultate_lungs {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Auscultate lungs", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Call_for_help {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Call for help", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Carotid_sinus_massage {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Carotid sinus massage", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_advanced_airway {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check advanced airway", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_airway_patency {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check airway patency", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_brachial_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check brachial pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_breathing {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check breathing", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_carotid_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check carotid pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_electrodes {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check electrodes", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_femoral_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check femoral pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_for_dangers {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check for dangers", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_left_pedal_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check left pedal pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_left_popliteal_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check left popliteal pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_left_posterior_tibial_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check left posterior tibial pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_left_radial_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check left radial pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_radial_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check radial pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_right_pedal_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check right pedal pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_right_popliteal_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check right popliteal pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_right_posterior_tibial_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check right posterior tibial pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_right_radial_pulse {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check right radial pulse", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Check_temperature {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Check temperature", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Comfort_patient {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Comfort patient", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Consider_differential_diagnosis {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Consider differential diagnosis", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Deliver_shock {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Deliver shock", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Disable_ICP_sensor {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Disable ICP sensor", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Discharge_patient {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Discharge patient", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Elevate_legs {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Elevate legs", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Enable_ICP_sensor {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Enable ICP sensor", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Estimate_loss_of_blood {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Estimate loss of blood", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Evaluate_response_to_treatment {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Evaluate response to treatment", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Examine_eyes {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Examine eyes", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Extubate {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Extubate", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Flush_IV_IO {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Flush IV/IO", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Give_water {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Give water", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Head_tilt_chin_lift {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Head tilt chin lift", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Head_to_toe_examination {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Head-to-toe examination", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_In_line_stabilization {
            get {
                return ResourceManager.GetString("Zalrevel.Event.In-line stabilization", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Insert_IO {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Insert IO", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Insert_IV {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Insert IV", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Insert_advanced_airway {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Insert advanced airway", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Insert_chest_tube_left_side {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Insert chest tube left side", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Insert_chest_tube_right_side {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Insert chest tube right side", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Insert_nasogastric_tube {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Insert nasogastric tube", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Insert_nasopharyngeal_airway {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Insert nasopharyngeal airway", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Insert_orogastric_tube {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Insert orogastric tube", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Insert_oropharyngeal_airway {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Insert oropharyngeal airway", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Insert_urinary_catheter {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Insert urinary catheter", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Jaw_thrust {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Jaw thrust", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Lay_patient_down {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Lay patient down", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Log_roll {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Log roll", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Measure_bedside_glucose {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Measure bedside glucose", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Measure_peak_flow {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Measure peak flow", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Needle_decompression_left_side {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Needle decompression left side", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Needle_decompression_right_side {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Needle decompression right side", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Obtain_blood_culture {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Obtain blood culture", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Oxygen_device {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Oxygen device", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Perform_hand_held_ultrasound {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Perform hand held ultrasound", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Perform_needle_cricothyrotomy {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Perform needle cricothyrotomy", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Perform_pericardiocentesis {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Perform pericardiocentesis", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Perform_suction {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Perform suction", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Perform_surgical_cricothyrotomy {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Perform surgical cricothyrotomy", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Perform_troponin_test {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Perform troponin test", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Precordial_thump {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Precordial thump", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Put_patient_in_recovery_position {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Put patient in recovery position", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_12_lead_ECG {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove 12-lead ECG", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_3_lead_ECG {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove 3-lead ECG", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_ABP_sensor {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove ABP sensor", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_CVP_sensor {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove CVP sensor", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_IO {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove IO", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_IV {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove IV", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_NIBP {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove NIBP", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_PAP_sensor {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove PAP sensor", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_blanket {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove blanket", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_capnometer {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove capnometer", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_cervical_collar {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove cervical collar", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_chest_tube_left_side {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove chest tube left side", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_chest_tube_right_side {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove chest tube right side", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_cooling_blanket {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove cooling blanket", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_decompression_needle_left {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove decompression needle left", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_decompression_needle_right {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove decompression needle right", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_nasogastric_tube {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove nasogastric tube", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_nasopharyngeal_airway {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove nasopharyngeal airway", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_needle_cricothyrotomy {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove needle cricothyrotomy", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_orogastric_tube {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove orogastric tube", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_oropharyngeal_airway {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove oropharyngeal airway", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_oxygen_device {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove oxygen device", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_surgical_cricothyrotomy {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove surgical cricothyrotomy", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_urinary_catheter {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove urinary catheter", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Remove_warming_blanket {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Remove warming blanket", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Rinse_patient {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Rinse patient", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Secure_tube {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Secure tube", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Sit_patient_up {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Sit patient up", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Start_compressions {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Start compressions", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Start_ventilations {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Start ventilations", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Sternal_rub {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Sternal rub", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Stop_In_line_stabilization {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Stop In-line stabilization", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Stop_Jaw_thrust {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Stop Jaw thrust", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Stop_compressions {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Stop compressions", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Stop_cricoid_pressure {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Stop cricoid pressure", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Stop_elevating_legs {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Stop elevating legs", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Stop_head_tilt_chin_lift {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Stop head tilt chin lift", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Stop_securing_tube {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Stop securing tube", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Stop_ventilations {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Stop ventilations", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Tap_and_touch {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Tap and touch", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Transfer_to {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Transfer to", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Tug_the_ear {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Tug the ear", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Use_incentive_spirometer {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Use incentive spirometer", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Use_magill_forceps {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Use magill forceps", resourceCulture);
            }
        }
        
        internal static string Zalrevel_Event_Valsalva_maneuver {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Valsalva maneuver", resourceCulture);
            }
        }
    }
}
