using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Dramevan
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class Translations
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("Dramevan.Translations", typeof(Translations).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string __ES_rate => ResourceManager.GetString(", ES rate", resourceCulture);

		internal static string __Hands_on => ResourceManager.GetString(", Hands on", resourceCulture);

		internal static string __Measured_flow => ResourceManager.GetString(". Measured flow", resourceCulture);

		internal static string __Modeled_rate => ResourceManager.GetString(". Modeled rate", resourceCulture);

		internal static string _12_lead_ECG => ResourceManager.GetString("12 lead ECG", resourceCulture);

		internal static string _12_lead_ECG_attached => ResourceManager.GetString("12-lead ECG attached", resourceCulture);

		internal static string _12_lead_ECG_removed => ResourceManager.GetString("12-lead ECG removed", resourceCulture);

		internal static string _3_lead_ECG_attached => ResourceManager.GetString("3-lead ECG attached", resourceCulture);

		internal static string _3_lead_ECG_removed => ResourceManager.GetString("3-lead ECG removed", resourceCulture);

		internal static string _50_60_Hz_artifacts => ResourceManager.GetString("50/60 Hz artifacts", resourceCulture);

		internal static string _50_60_Hz_artifacts_off => ResourceManager.GetString("50/60 Hz artifacts off", resourceCulture);

		internal static string _min__Depth => ResourceManager.GetString("/min, Depth", resourceCulture);

		internal static string ABC_handler_started___Arg1_ => ResourceManager.GetString("ABC handler started: {Arg1}", resourceCulture);

		internal static string ABC_handler_stopped___Arg1_ => ResourceManager.GetString("ABC handler stopped: {Arg1}", resourceCulture);

		internal static string Abciximab => ResourceManager.GetString("Abciximab", resourceCulture);

		internal static string abdomen => ResourceManager.GetString("abdomen", resourceCulture);

		internal static string Abdominal_thrust => ResourceManager.GetString("Abdominal thrust", resourceCulture);

		internal static string Abdominal_thrust_performed => ResourceManager.GetString("Abdominal thrust performed", resourceCulture);

		internal static string Abort_attempt => ResourceManager.GetString("Abort attempt", resourceCulture);

		internal static string ABP_alarm_off => ResourceManager.GetString("ABP alarm off", resourceCulture);

		internal static string ABP_alarm_on => ResourceManager.GetString("ABP alarm on", resourceCulture);

		internal static string ABP_alarm_source => ResourceManager.GetString("ABP alarm source", resourceCulture);

		internal static string ABP_diastolic_alarm_high_limit => ResourceManager.GetString("ABP diastolic alarm high limit", resourceCulture);

		internal static string ABP_diastolic_alarm_low_limit => ResourceManager.GetString("ABP diastolic alarm low limit", resourceCulture);

		internal static string ABP_lower_scale => ResourceManager.GetString("ABP lower scale", resourceCulture);

		internal static string ABP_mean_alarm_high_limit => ResourceManager.GetString("ABP mean alarm high limit", resourceCulture);

		internal static string ABP_mean_alarm_low_limit => ResourceManager.GetString("ABP mean alarm low limit", resourceCulture);

		internal static string ABP_sensor => ResourceManager.GetString("ABP sensor", resourceCulture);

		internal static string ABP_sensor_connected => ResourceManager.GetString("ABP sensor connected", resourceCulture);

		internal static string ABP_sensor_disconnected => ResourceManager.GetString("ABP sensor disconnected", resourceCulture);

		internal static string ABP_systolic_alarm_high_limit => ResourceManager.GetString("ABP systolic alarm high limit", resourceCulture);

		internal static string ABP_systolic_alarm_low_limit => ResourceManager.GetString("ABP systolic alarm low limit", resourceCulture);

		internal static string ABP_upper_scale => ResourceManager.GetString("ABP upper scale", resourceCulture);

		internal static string ABP_zero => ResourceManager.GetString("ABP zero", resourceCulture);

		internal static string ABPd => ResourceManager.GetString("ABPd", resourceCulture);

		internal static string ABPm => ResourceManager.GetString("ABPm", resourceCulture);

		internal static string ABPs => ResourceManager.GetString("ABPs", resourceCulture);

		internal static string Activated_charcoal => ResourceManager.GetString("Activated charcoal", resourceCulture);

		internal static string Adenosine => ResourceManager.GetString("Adenosine", resourceCulture);

		internal static string Adverse_Narcan_reaction => ResourceManager.GetString("Adverse Narcan reaction", resourceCulture);

		internal static string Age => ResourceManager.GetString("Age", resourceCulture);

		internal static string AGT_alarm_high_limit => ResourceManager.GetString("AGT alarm high limit", resourceCulture);

		internal static string AGT_alarm_low_limit => ResourceManager.GetString("AGT alarm low limit", resourceCulture);

		internal static string Airway_is_open => ResourceManager.GetString("Airway is open", resourceCulture);

		internal static string Airway_patency_checked => ResourceManager.GetString("Airway patency checked", resourceCulture);

		internal static string Alarm => ResourceManager.GetString("Alarm", resourceCulture);

		internal static string Alarm_volume => ResourceManager.GetString("Alarm volume", resourceCulture);

		internal static string Albumin => ResourceManager.GetString("Albumin", resourceCulture);

		internal static string Allow_release_of_CO2_on_the_manikin => ResourceManager.GetString("Allow release of CO2 on the manikin", resourceCulture);

		internal static string Alteplase => ResourceManager.GetString("Alteplase", resourceCulture);

		internal static string Aminophylline => ResourceManager.GetString("Aminophylline", resourceCulture);

		internal static string Amiodarone => ResourceManager.GetString("Amiodarone", resourceCulture);

		internal static string Amrinone => ResourceManager.GetString("Amrinone", resourceCulture);

		internal static string Anesthetic_agent_label => ResourceManager.GetString("Anesthetic agent label", resourceCulture);

		internal static string Anistreplase => ResourceManager.GetString("Anistreplase", resourceCulture);

		internal static string Antibiotics => ResourceManager.GetString("Antibiotics", resourceCulture);

		internal static string Aortic_insufficiency => ResourceManager.GetString("Aortic insufficiency", resourceCulture);

		internal static string Aortic_Stenosis => ResourceManager.GetString("Aortic Stenosis", resourceCulture);

		internal static string APNEA => ResourceManager.GetString("APNEA", resourceCulture);

		internal static string Apnea_alarm_time => ResourceManager.GetString("Apnea alarm time", resourceCulture);

		internal static string Applied_cold_saline => ResourceManager.GetString("Applied cold saline", resourceCulture);

		internal static string Applied_warm_saline => ResourceManager.GetString("Applied warm saline", resourceCulture);

		internal static string arterial => ResourceManager.GetString("arterial", resourceCulture);

		internal static string Arterial_blood_sample => ResourceManager.GetString("Arterial blood sample", resourceCulture);

		internal static string Arterial_blood_sample_taken => ResourceManager.GetString("Arterial blood sample taken", resourceCulture);

		internal static string Asked_patient => ResourceManager.GetString("Asked patient", resourceCulture);

		internal static string Aspirin => ResourceManager.GetString("Aspirin", resourceCulture);

		internal static string Asystole => ResourceManager.GetString("Asystole", resourceCulture);

		internal static string Asystole_started_by_instructor => ResourceManager.GetString("Asystole started by instructor", resourceCulture);

		internal static string Atenolol => ResourceManager.GetString("Atenolol", resourceCulture);

		internal static string ATNAA => ResourceManager.GetString("ATNAA", resourceCulture);

		internal static string Atrial_Fibrillation__AFib_ => ResourceManager.GetString("Atrial Fibrillation (AFib)", resourceCulture);

		internal static string Atrial_Flutter__AF_ => ResourceManager.GetString("Atrial Flutter (AF)", resourceCulture);

		internal static string Atrial_Septal_Defect => ResourceManager.GetString("Atrial Septal Defect", resourceCulture);

		internal static string Atrial_Tachycardia_with_Wandering_Pacem_ => ResourceManager.GetString("Atrial Tachycardia with Wandering Pacem.", resourceCulture);

		internal static string Atropine => ResourceManager.GetString("Atropine", resourceCulture);

		internal static string Atropine_0_4_mg => ResourceManager.GetString("Atropine 0.4 mg", resourceCulture);

		internal static string Attached_3_lead_ECG => ResourceManager.GetString("Attached 3-lead ECG", resourceCulture);

		internal static string Attached_defibrillator_pads => ResourceManager.GetString("Attached defibrillator pads", resourceCulture);

		internal static string Attached_pulse_oximeter => ResourceManager.GetString("Attached pulse oximeter", resourceCulture);

		internal static string Auscultate_abdomen => ResourceManager.GetString("Auscultate abdomen", resourceCulture);

		internal static string Auscultate_bowel_preset => ResourceManager.GetString("Auscultate bowel preset", resourceCulture);

		internal static string Auscultate_heart => ResourceManager.GetString("Auscultate heart", resourceCulture);

		internal static string Auscultate_heart_preset => ResourceManager.GetString("Auscultate heart preset", resourceCulture);

		internal static string Auscultate_left_lung_preset => ResourceManager.GetString("Auscultate left lung preset", resourceCulture);

		internal static string Auscultate_lungs => ResourceManager.GetString("Auscultate lungs", resourceCulture);

		internal static string Auscultate_right_lung_preset => ResourceManager.GetString("Auscultate right lung preset", resourceCulture);

		internal static string Auscultated_abdomen => ResourceManager.GetString("Auscultated abdomen", resourceCulture);

		internal static string Auscultated_heart => ResourceManager.GetString("Auscultated heart", resourceCulture);

		internal static string Auscultated_lungs => ResourceManager.GetString("Auscultated lungs", resourceCulture);

		internal static string Auscultation_gap => ResourceManager.GetString("Auscultation gap", resourceCulture);

		internal static string Auscultation_gap_disabled => ResourceManager.GetString("Auscultation gap disabled", resourceCulture);

		internal static string Auscultation_gap_enabled => ResourceManager.GetString("Auscultation gap enabled", resourceCulture);

		internal static string Austin_Flint_Murmur => ResourceManager.GetString("Austin Flint Murmur", resourceCulture);

		internal static string Autoinjector => ResourceManager.GetString("Autoinjector", resourceCulture);

		internal static string Automatic => ResourceManager.GetString("Automatic", resourceCulture);

		internal static string Avg__CPR_performance__Rate => ResourceManager.GetString("Avg. CPR performance: Rate", resourceCulture);

		internal static string DRAMEVAN_video_recording_started => ResourceManager.GetString("DRAMEVAN video recording started", resourceCulture);

		internal static string Awaken_the_patient => ResourceManager.GetString("Awaken the patient", resourceCulture);

		internal static string awRR => ResourceManager.GetString("awRR", resourceCulture);

		internal static string Baby_is_cyanotic => ResourceManager.GetString("Baby is cyanotic", resourceCulture);

		internal static string Baby_is_not_cyanotic => ResourceManager.GetString("Baby is not cyanotic", resourceCulture);

		internal static string Bag => ResourceManager.GetString("Bag", resourceCulture);

		internal static string Bag_tube_ventilation => ResourceManager.GetString("Bag-tube-ventilation", resourceCulture);

		internal static string Bandages_removed => ResourceManager.GetString("Bandages removed", resourceCulture);

		internal static string Basal_crackles => ResourceManager.GetString("Basal crackles", resourceCulture);

		internal static string Benzo_opioid_synergistic_effect => ResourceManager.GetString("Benzo/opioid synergistic effect", resourceCulture);

		internal static string Benzodiazepines => ResourceManager.GetString("Benzodiazepines", resourceCulture);

		internal static string Betamethasone => ResourceManager.GetString("Betamethasone", resourceCulture);

		internal static string BiPAP_mask => ResourceManager.GetString("BiPAP mask", resourceCulture);

		internal static string biphasic => ResourceManager.GetString("biphasic", resourceCulture);

		internal static string Bleeding => ResourceManager.GetString("Bleeding", resourceCulture);

		internal static string BlinkingFrequency => ResourceManager.GetString("BlinkingFrequency", resourceCulture);

		internal static string Blood => ResourceManager.GetString("Blood", resourceCulture);

		internal static string Blood_culture_performed => ResourceManager.GetString("Blood culture performed", resourceCulture);

		internal static string Borborygmus => ResourceManager.GetString("Borborygmus", resourceCulture);

		internal static string Bowel_sound => ResourceManager.GetString("Bowel sound", resourceCulture);

		internal static string BP => ResourceManager.GetString("BP", resourceCulture);

		internal static string BP_auscultated => ResourceManager.GetString("BP auscultated", resourceCulture);

		internal static string BP_diastolic => ResourceManager.GetString("BP diastolic", resourceCulture);

		internal static string BP_palpated => ResourceManager.GetString("BP palpated", resourceCulture);

		internal static string BP_systolic => ResourceManager.GetString("BP systolic", resourceCulture);

		internal static string Brachial_left_pulse_check_ => ResourceManager.GetString("Brachial left pulse check.", resourceCulture);

		internal static string BRADY__Pulse_ => ResourceManager.GetString("BRADY (Pulse)", resourceCulture);

		internal static string Breathing_Pattern => ResourceManager.GetString("Breathing Pattern", resourceCulture);

		internal static string Bretylium => ResourceManager.GetString("Bretylium", resourceCulture);

		internal static string Bronchopneumonia => ResourceManager.GetString("Bronchopneumonia", resourceCulture);

		internal static string Budesonide => ResourceManager.GetString("Budesonide", resourceCulture);

		internal static string BURP => ResourceManager.GetString("BURP", resourceCulture);

		internal static string BVM_mask => ResourceManager.GetString("BVM mask", resourceCulture);

		internal static string C_O_ => ResourceManager.GetString("C.O.", resourceCulture);

		internal static string C_O__measurement => ResourceManager.GetString("C.O. measurement", resourceCulture);

		internal static string C_O__off => ResourceManager.GetString("C.O. off", resourceCulture);

		internal static string C_O__on => ResourceManager.GetString("C.O. on", resourceCulture);

		internal static string Calcium => ResourceManager.GetString("Calcium", resourceCulture);

		internal static string Calcium_Gluconate => ResourceManager.GetString("Calcium Gluconate", resourceCulture);

		internal static string Call_for_help => ResourceManager.GetString("Call for help", resourceCulture);

		internal static string Called_for_help => ResourceManager.GetString("Called for help", resourceCulture);

		internal static string Can_t_ventilate__Can_t_intubate => ResourceManager.GetString("Can't ventilate/ Can't intubate", resourceCulture);

		internal static string Can_ventilate__Can_t_intubate => ResourceManager.GetString("Can ventilate/ Can't intubate", resourceCulture);

		internal static string Capillary_refill_time_checked => ResourceManager.GetString("Capillary refill time checked", resourceCulture);

		internal static string Capnograph_applied => ResourceManager.GetString("Capnograph applied", resourceCulture);

		internal static string Captopril => ResourceManager.GetString("Captopril", resourceCulture);

		internal static string Cardiac_arrest => ResourceManager.GetString("Cardiac arrest", resourceCulture);

		internal static string Carotid_auscultation_performed => ResourceManager.GetString("Carotid auscultation performed", resourceCulture);

		internal static string Carotid_pulse_check_ => ResourceManager.GetString("Carotid pulse check.", resourceCulture);

		internal static string Carotid_sinus_massage_performed => ResourceManager.GetString("Carotid sinus massage performed", resourceCulture);

		internal static string Cefazolin => ResourceManager.GetString("Cefazolin", resourceCulture);

		internal static string Ceftriaxone => ResourceManager.GetString("Ceftriaxone", resourceCulture);

		internal static string Central_pulses_ => ResourceManager.GetString("Central pulses.", resourceCulture);

		internal static string Cervical_collar_applied => ResourceManager.GetString("Cervical collar applied", resourceCulture);

		internal static string Cervical_collar_removed => ResourceManager.GetString("Cervical collar removed", resourceCulture);

		internal static string Check_airway_patency => ResourceManager.GetString("Check airway patency", resourceCulture);

		internal static string Check_breathing => ResourceManager.GetString("Check breathing", resourceCulture);

		internal static string Check_diuresis => ResourceManager.GetString("Check diuresis", resourceCulture);

		internal static string Check_Hemoglobine => ResourceManager.GetString("Check Hemoglobine", resourceCulture);

		internal static string Check_the_skin => ResourceManager.GetString("Check the skin", resourceCulture);

		internal static string Checked_breathing => ResourceManager.GetString("Checked breathing", resourceCulture);

		internal static string Checked_electrodes => ResourceManager.GetString("Checked electrodes", resourceCulture);

		internal static string Checked_scene_safety => ResourceManager.GetString("Checked scene safety", resourceCulture);

		internal static string Checked_the_peak_flow => ResourceManager.GetString("Checked the peak flow", resourceCulture);

		internal static string Checked_the_skin => ResourceManager.GetString("Checked the skin", resourceCulture);

		internal static string Checked_the_tube => ResourceManager.GetString("Checked the tube", resourceCulture);

		internal static string Checked_urinary_output => ResourceManager.GetString("Checked urinary output", resourceCulture);

		internal static string Chest_Rise => ResourceManager.GetString("Chest Rise", resourceCulture);

		internal static string Chest_tube => ResourceManager.GetString("Chest tube", resourceCulture);

		internal static string Cimetidine => ResourceManager.GetString("Cimetidine", resourceCulture);

		internal static string Ciprofloxacin => ResourceManager.GetString("Ciprofloxacin", resourceCulture);

		internal static string Click_to_position_videos__Double_click_to_play_from_this_point__Right_click_to_insert_edit_comment_ => ResourceManager.GetString("Click to position videos. Double-click to play from this point. Right-click to insert/edit comment.", resourceCulture);

		internal static string Clonazepam => ResourceManager.GetString("Clonazepam", resourceCulture);

		internal static string Clopidogrel => ResourceManager.GetString("Clopidogrel", resourceCulture);

		internal static string closed => ResourceManager.GetString("closed", resourceCulture);

		internal static string Closed_FMC => ResourceManager.GetString("Closed FMC", resourceCulture);

		internal static string Clothes_removed => ResourceManager.GetString("Clothes removed", resourceCulture);

		internal static string CO2_alarm_off => ResourceManager.GetString("CO2 alarm off", resourceCulture);

		internal static string CO2_alarm_on => ResourceManager.GetString("CO2 alarm on", resourceCulture);

		internal static string CO2_output_on_the_manikin => ResourceManager.GetString("CO2 output on the manikin", resourceCulture);

		internal static string CO2_scale => ResourceManager.GetString("CO2 scale", resourceCulture);

		internal static string CO2_sensor_connected => ResourceManager.GetString("CO2 sensor connected", resourceCulture);

		internal static string CO2_sensor_disconnected => ResourceManager.GetString("CO2 sensor disconnected", resourceCulture);

		internal static string Coarse_Crackles => ResourceManager.GetString("Coarse Crackles", resourceCulture);

		internal static string Cold_saline => ResourceManager.GetString("Cold saline", resourceCulture);

		internal static string Combi => ResourceManager.GetString("Combi", resourceCulture);

		internal static string Combined_aortic_insufficiency_and_stenosis => ResourceManager.GetString("Combined aortic insufficiency and stenosis", resourceCulture);

		internal static string Combitube_inserted => ResourceManager.GetString("Combitube inserted", resourceCulture);

		internal static string Combitube_removed => ResourceManager.GetString("Combitube removed", resourceCulture);

		internal static string Comfort_patient => ResourceManager.GetString("Comfort patient", resourceCulture);

		internal static string Commercial_tube_holder => ResourceManager.GetString("Commercial tube holder", resourceCulture);

		internal static string Commercial_tube_holder_applied => ResourceManager.GetString("Commercial tube holder applied", resourceCulture);

		internal static string complete => ResourceManager.GetString("complete", resourceCulture);

		internal static string Compressions_started => ResourceManager.GetString("Compressions started", resourceCulture);

		internal static string Compressions_stopped => ResourceManager.GetString("Compressions stopped", resourceCulture);

		internal static string Connected => ResourceManager.GetString("Connected", resourceCulture);

		internal static string Consciousness => ResourceManager.GetString("Consciousness", resourceCulture);

		internal static string ConsciousnessCheck => ResourceManager.GetString("ConsciousnessCheck", resourceCulture);

		internal static string Consider_differential_diagnosis => ResourceManager.GetString("Consider differential diagnosis", resourceCulture);

		internal static string Constant_Surgical_Stimulus => ResourceManager.GetString("Constant Surgical Stimulus", resourceCulture);

		internal static string continuous => ResourceManager.GetString("continuous", resourceCulture);

		internal static string Continuous_Murmur => ResourceManager.GetString("Continuous Murmur", resourceCulture);

		internal static string Convulsions => ResourceManager.GetString("Convulsions", resourceCulture);

		internal static string COPD_exacerbation => ResourceManager.GetString("COPD exacerbation", resourceCulture);

		internal static string Coupled_PVC => ResourceManager.GetString("Coupled PVC", resourceCulture);

		internal static string CPAP_mask => ResourceManager.GetString("CPAP mask", resourceCulture);

		internal static string CPR_performed => ResourceManager.GetString("CPR performed", resourceCulture);

		internal static string Crackles => ResourceManager.GetString("Crackles", resourceCulture);

		internal static string Cricoid_pressure => ResourceManager.GetString("Cricoid pressure", resourceCulture);

		internal static string Cricoid_pressure_started => ResourceManager.GetString("Cricoid pressure started", resourceCulture);

		internal static string Cricoid_pressure_stopped => ResourceManager.GetString("Cricoid pressure stopped", resourceCulture);

		internal static string Cricothyrotomy => ResourceManager.GetString("Cricothyrotomy", resourceCulture);

		internal static string Crohns_Disease => ResourceManager.GetString("Crohns Disease", resourceCulture);

		internal static string cursor__hand => ResourceManager.GetString("cursor: hand", resourceCulture);

		internal static string CVP => ResourceManager.GetString("CVP", resourceCulture);

		internal static string CVP_alarm_high_limit => ResourceManager.GetString("CVP alarm high limit", resourceCulture);

		internal static string CVP_alarm_low_limit => ResourceManager.GetString("CVP alarm low limit", resourceCulture);

		internal static string CVP_Alarm_off => ResourceManager.GetString("CVP Alarm off", resourceCulture);

		internal static string CVP_Alarm_on => ResourceManager.GetString("CVP Alarm on", resourceCulture);

		internal static string CVP_lower_scale => ResourceManager.GetString("CVP lower scale", resourceCulture);

		internal static string CVP_sensor => ResourceManager.GetString("CVP sensor", resourceCulture);

		internal static string CVP_sensor_connected => ResourceManager.GetString("CVP sensor connected", resourceCulture);

		internal static string CVP_sensor_disconnected => ResourceManager.GetString("CVP sensor disconnected", resourceCulture);

		internal static string CVP_upper_scale => ResourceManager.GetString("CVP upper scale", resourceCulture);

		internal static string CVP_zero => ResourceManager.GetString("CVP zero", resourceCulture);

		internal static string CVPm => ResourceManager.GetString("CVPm", resourceCulture);

		internal static string Cyanosis => ResourceManager.GetString("Cyanosis", resourceCulture);

		internal static string Dalteparin => ResourceManager.GetString("Dalteparin", resourceCulture);

		internal static string Debriefing => ResourceManager.GetString("Debriefing", resourceCulture);

		internal static string decreased => ResourceManager.GetString("decreased", resourceCulture);

		internal static string Decreased_cervical_range_of_motion => ResourceManager.GetString("Decreased cervical range of motion", resourceCulture);

		internal static string Decreased_cervical_range_of_motion_off => ResourceManager.GetString("Decreased cervical range of motion off", resourceCulture);

		internal static string Decreased_cervical_range_of_motion_on => ResourceManager.GetString("Decreased cervical range of motion on", resourceCulture);

		internal static string Deep => ResourceManager.GetString("Deep", resourceCulture);

		internal static string Defib__energy_threshold => ResourceManager.GetString("Defib. energy threshold", resourceCulture);

		internal static string Defibrillated_the_patient => ResourceManager.GetString("Defibrillated the patient", resourceCulture);

		internal static string Defibrillation => ResourceManager.GetString("Defibrillation", resourceCulture);

		internal static string Defibrillation_performed => ResourceManager.GetString("Defibrillation performed", resourceCulture);

		internal static string Dermal => ResourceManager.GetString("Dermal", resourceCulture);

		internal static string Dermal_started => ResourceManager.GetString("Dermal started", resourceCulture);

		internal static string Dermal_stopped => ResourceManager.GetString("Dermal stopped", resourceCulture);

		internal static string DES_alarm_high_limit => ResourceManager.GetString("DES alarm high limit", resourceCulture);

		internal static string DES_alarm_low_limit => ResourceManager.GetString("DES alarm low limit", resourceCulture);

		internal static string DESAT => ResourceManager.GetString("DESAT", resourceCulture);

		internal static string Description => ResourceManager.GetString("Description", resourceCulture);

		internal static string Dexamethasone => ResourceManager.GetString("Dexamethasone", resourceCulture);

		internal static string Dextran => ResourceManager.GetString("Dextran", resourceCulture);

		internal static string Diarrhea => ResourceManager.GetString("Diarrhea", resourceCulture);

		internal static string Diastolic_murmur => ResourceManager.GetString("Diastolic murmur", resourceCulture);

		internal static string Diazepam => ResourceManager.GetString("Diazepam", resourceCulture);

		internal static string Digibind => ResourceManager.GetString("Digibind", resourceCulture);

		internal static string Digoxin => ResourceManager.GetString("Digoxin", resourceCulture);

		internal static string Diltiazem => ResourceManager.GetString("Diltiazem", resourceCulture);

		internal static string Dimethylaminophenol => ResourceManager.GetString("Dimethylaminophenol", resourceCulture);

		internal static string Diphenhydramine => ResourceManager.GetString("Diphenhydramine", resourceCulture);

		internal static string Diprivan_1_mg_kg_IV => ResourceManager.GetString("Diprivan 1 mg/kg IV", resourceCulture);

		internal static string Diprivan_10_mg_IV => ResourceManager.GetString("Diprivan 10 mg IV", resourceCulture);

		internal static string Diprivan_20_mg_IV => ResourceManager.GetString("Diprivan 20 mg IV", resourceCulture);

		internal static string Diprivan_50_ug_kg_min_IV_infusion => ResourceManager.GetString("Diprivan 50 ug/kg/min IV infusion", resourceCulture);

		internal static string Dipyridamole => ResourceManager.GetString("Dipyridamole", resourceCulture);

		internal static string direct_only => ResourceManager.GetString("direct only", resourceCulture);

		internal static string Disable_upper_airway_obstruction_automation => ResourceManager.GetString("Disable upper airway obstruction automation", resourceCulture);

		internal static string disabled => ResourceManager.GetString("disabled", resourceCulture);

		internal static string Disconnected => ResourceManager.GetString("Disconnected", resourceCulture);

		internal static string Dobutamine => ResourceManager.GetString("Dobutamine", resourceCulture);

		internal static string Dopamine => ResourceManager.GetString("Dopamine", resourceCulture);

		internal static string Dorsalis_pedis_left_pulse_check_ => ResourceManager.GetString("Dorsalis pedis left pulse check.", resourceCulture);

		internal static string Dorsalis_pedis_right_pulse_check_ => ResourceManager.GetString("Dorsalis pedis right pulse check.", resourceCulture);

		internal static string Doxycycline => ResourceManager.GetString("Doxycycline", resourceCulture);

		internal static string Droperidol_2_5_mg => ResourceManager.GetString("Droperidol 2.5 mg", resourceCulture);

		internal static string Drug_administered => ResourceManager.GetString("Drug administered", resourceCulture);

		internal static string Ear_tugged => ResourceManager.GetString("Ear tugged", resourceCulture);

		internal static string Early_Systolic_Murmur => ResourceManager.GetString("Early Systolic Murmur", resourceCulture);

		internal static string Ears_secretion => ResourceManager.GetString("Ears secretion", resourceCulture);

		internal static string edema_maximum => ResourceManager.GetString("edema maximum", resourceCulture);

		internal static string edema_medium => ResourceManager.GetString("edema medium", resourceCulture);

		internal static string Elevated_the_legs => ResourceManager.GetString("Elevated the legs", resourceCulture);

		internal static string EMD_PEA => ResourceManager.GetString("EMD/PEA", resourceCulture);

		internal static string EMD_PEA_off => ResourceManager.GetString("EMD/PEA off", resourceCulture);

		internal static string EMD_PEA_on => ResourceManager.GetString("EMD/PEA on", resourceCulture);

		internal static string Emergence => ResourceManager.GetString("Emergence", resourceCulture);

		internal static string Enable_upper_airway_obstruction_automation => ResourceManager.GetString("Enable upper airway obstruction automation", resourceCulture);

		internal static string enabled => ResourceManager.GetString("enabled", resourceCulture);

		internal static string Enalapril => ResourceManager.GetString("Enalapril", resourceCulture);

		internal static string Endotracheal => ResourceManager.GetString("Endotracheal", resourceCulture);

		internal static string ENF_alarm_high_limit => ResourceManager.GetString("ENF alarm high limit", resourceCulture);

		internal static string ENF_alarm_low_limit => ResourceManager.GetString("ENF alarm low limit", resourceCulture);

		internal static string Enoxaparin => ResourceManager.GetString("Enoxaparin", resourceCulture);

		internal static string Ephedrine => ResourceManager.GetString("Ephedrine", resourceCulture);

		internal static string Ephedrine_10_mg => ResourceManager.GetString("Ephedrine 10 mg", resourceCulture);

		internal static string Epinephrine => ResourceManager.GetString("Epinephrine", resourceCulture);

		internal static string Eptifibatide => ResourceManager.GetString("Eptifibatide", resourceCulture);

		internal static string Equipment_wipedown => ResourceManager.GetString("Equipment wipedown", resourceCulture);

		internal static string Esmolol => ResourceManager.GetString("Esmolol", resourceCulture);

		internal static string Esmolol_1mg_kg => ResourceManager.GetString("Esmolol 1mg/kg", resourceCulture);

		internal static string Esomeprazole => ResourceManager.GetString("Esomeprazole", resourceCulture);

		internal static string Estimate_loss_of_blood => ResourceManager.GetString("Estimate loss of blood", resourceCulture);

		internal static string ET_tube_inserted => ResourceManager.GetString("ET-tube inserted", resourceCulture);

		internal static string ET_tube_removed => ResourceManager.GetString("ET-tube removed", resourceCulture);

		internal static string etAGT => ResourceManager.GetString("etAGT", resourceCulture);

		internal static string etCO2 => ResourceManager.GetString("etCO2", resourceCulture);

		internal static string etCO2_alarm_high_limit => ResourceManager.GetString("etCO2 alarm high limit", resourceCulture);

		internal static string etCO2_alarm_low_limit => ResourceManager.GetString("etCO2 alarm low limit", resourceCulture);

		internal static string etDES => ResourceManager.GetString("etDES", resourceCulture);

		internal static string etENF => ResourceManager.GetString("etENF", resourceCulture);

		internal static string etHAL => ResourceManager.GetString("etHAL", resourceCulture);

		internal static string etISO => ResourceManager.GetString("etISO", resourceCulture);

		internal static string etN2O => ResourceManager.GetString("etN2O", resourceCulture);

		internal static string etO2 => ResourceManager.GetString("etO2", resourceCulture);

		internal static string Etomidate => ResourceManager.GetString("Etomidate", resourceCulture);

		internal static string Etomidate_0_3_mg_kg => ResourceManager.GetString("Etomidate 0.3 mg/kg", resourceCulture);

		internal static string etSEV => ResourceManager.GetString("etSEV", resourceCulture);

		internal static string Evaluate_response_to_treatment => ResourceManager.GetString("Evaluate response to treatment", resourceCulture);

		internal static string Examine_eyes => ResourceManager.GetString("Examine eyes", resourceCulture);

		internal static string Examine_head_to_toe => ResourceManager.GetString("Examine head-to-toe", resourceCulture);

		internal static string EXTREME_BRADY => ResourceManager.GetString("EXTREME BRADY", resourceCulture);

		internal static string EXTREME_TACHY => ResourceManager.GetString("EXTREME TACHY", resourceCulture);

		internal static string Eye_examination => ResourceManager.GetString("Eye examination", resourceCulture);

		internal static string Eyelid_status => ResourceManager.GetString("Eyelid status", resourceCulture);

		internal static string Eyelid_status__Left_eyelid => ResourceManager.GetString("Eyelid status: Left eyelid", resourceCulture);

		internal static string Eyes_secretion => ResourceManager.GetString("Eyes secretion", resourceCulture);

		internal static string Factor_VIIa => ResourceManager.GetString("Factor VIIa", resourceCulture);

		internal static string fast => ResourceManager.GetString("fast", resourceCulture);

		internal static string Fast_forward_started => ResourceManager.GetString("Fast forward started", resourceCulture);

		internal static string Fast_forward_stopped__Duration => ResourceManager.GetString("Fast forward stopped. Duration", resourceCulture);

		internal static string FBAO_detected => ResourceManager.GetString("FBAO detected", resourceCulture);

		internal static string FBAO_removed => ResourceManager.GetString("FBAO removed", resourceCulture);

		internal static string Femoral_pulse_check_ => ResourceManager.GetString("Femoral pulse check.", resourceCulture);

		internal static string femur => ResourceManager.GetString("femur", resourceCulture);

		internal static string Fentanyl => ResourceManager.GetString("Fentanyl", resourceCulture);

		internal static string Fentanyl_1_ug_kg__min_IV => ResourceManager.GetString("Fentanyl 1 ug/kg /min IV", resourceCulture);

		internal static string Fentanyl_100_ug_IV => ResourceManager.GetString("Fentanyl 100 ug IV", resourceCulture);

		internal static string Fentanyl_2_mcg_kg => ResourceManager.GetString("Fentanyl 2 mcg/kg", resourceCulture);

		internal static string Fentanyl_50_ug_IV => ResourceManager.GetString("Fentanyl 50 ug IV", resourceCulture);

		internal static string fiberoptic_intubation => ResourceManager.GetString("fiberoptic intubation", resourceCulture);

		internal static string File_displayed => ResourceManager.GetString("File displayed", resourceCulture);

		internal static string File_presented => ResourceManager.GetString("File presented", resourceCulture);

		internal static string Fine_Crackles => ResourceManager.GetString("Fine Crackles", resourceCulture);

		internal static string Finger_sweep => ResourceManager.GetString("Finger sweep", resourceCulture);

		internal static string Finger_sweep_performed => ResourceManager.GetString("Finger sweep performed", resourceCulture);

		internal static string Flecainide => ResourceManager.GetString("Flecainide", resourceCulture);

		internal static string Flumazenil => ResourceManager.GetString("Flumazenil", resourceCulture);

		internal static string Flumazenil_0_1_mg_IV => ResourceManager.GetString("Flumazenil 0.1 mg IV", resourceCulture);

		internal static string Flumazenil_0_3_mg_IV => ResourceManager.GetString("Flumazenil 0.3 mg IV", resourceCulture);

		internal static string Flushed_the_eyes => ResourceManager.GetString("Flushed the eyes", resourceCulture);

		internal static string Flushed_the_patient => ResourceManager.GetString("Flushed the patient", resourceCulture);

		internal static string Fontanelle => ResourceManager.GetString("Fontanelle", resourceCulture);

		internal static string foot => ResourceManager.GetString("foot", resourceCulture);

		internal static string Frame_entered => ResourceManager.GetString("Frame entered", resourceCulture);

		internal static string Frequently => ResourceManager.GetString("Frequently", resourceCulture);

		internal static string Fresh_frozen_plasma => ResourceManager.GetString("Fresh frozen plasma", resourceCulture);

		internal static string Friction_Rub => ResourceManager.GetString("Friction Rub", resourceCulture);

		internal static string Froth_secretion => ResourceManager.GetString("Froth secretion", resourceCulture);

		internal static string full => ResourceManager.GetString("full", resourceCulture);

		internal static string Furosemide => ResourceManager.GetString("Furosemide", resourceCulture);

		internal static string Gallop => ResourceManager.GetString("Gallop", resourceCulture);

		internal static string Gas => ResourceManager.GetString("Gas", resourceCulture);

		internal static string Gastric_tube => ResourceManager.GetString("Gastric tube", resourceCulture);

		internal static string GCS => ResourceManager.GetString("GCS", resourceCulture);

		internal static string Gender => ResourceManager.GetString("Gender", resourceCulture);

		internal static string Gentle_stimulus__shake_shoulder_ => ResourceManager.GetString("Gentle stimulus (shake shoulder)", resourceCulture);

		internal static string Glucagon => ResourceManager.GetString("Glucagon", resourceCulture);

		internal static string Glucose => ResourceManager.GetString("Glucose", resourceCulture);

		internal static string Glucose_5_ => ResourceManager.GetString("Glucose 5%", resourceCulture);

		internal static string Glucose_50_ => ResourceManager.GetString("Glucose 50%", resourceCulture);

		internal static string Glucose_insulin => ResourceManager.GetString("Glucose insulin", resourceCulture);

		internal static string Glucose_measured => ResourceManager.GetString("Glucose measured", resourceCulture);

		internal static string Glyceryltrinitrate => ResourceManager.GetString("Glyceryltrinitrate", resourceCulture);

		internal static string Glycopyroniumbromide => ResourceManager.GetString("Glycopyroniumbromide", resourceCulture);

		internal static string Glycopyrrolate_0_2_mg => ResourceManager.GetString("Glycopyrrolate 0.2 mg", resourceCulture);

		internal static string Grade => ResourceManager.GetString("Grade", resourceCulture);

		internal static string Gurgling_Rhonchi => ResourceManager.GetString("Gurgling Rhonchi", resourceCulture);

		internal static string HAL_alarm_high_limit => ResourceManager.GetString("HAL alarm high limit", resourceCulture);

		internal static string HAL_alarm_low_limit => ResourceManager.GetString("HAL alarm low limit", resourceCulture);

		internal static string half_open => ResourceManager.GetString("half open", resourceCulture);

		internal static string Haloperidol => ResourceManager.GetString("Haloperidol", resourceCulture);

		internal static string hand => ResourceManager.GetString("hand", resourceCulture);

		internal static string Hand_decontamination => ResourceManager.GetString("Hand decontamination", resourceCulture);

		internal static string Handler_started___Arg1_ => ResourceManager.GetString("Handler started: {Arg1}", resourceCulture);

		internal static string Handler_stopped___Arg1_ => ResourceManager.GetString("Handler stopped: {Arg1}", resourceCulture);

		internal static string head => ResourceManager.GetString("head", resourceCulture);

		internal static string Head_decontamination => ResourceManager.GetString("Head decontamination", resourceCulture);

		internal static string Head_tilt___chin_lift_performed => ResourceManager.GetString("Head tilt / chin lift performed", resourceCulture);

		internal static string Head_tilt___chin_lift_released => ResourceManager.GetString("Head tilt / chin lift released", resourceCulture);

		internal static string Head_to_toe_examination => ResourceManager.GetString("Head-to-toe examination", resourceCulture);

		internal static string Head_to_toe_examination_performed => ResourceManager.GetString("Head-to-toe examination performed", resourceCulture);

		internal static string Heart_rate => ResourceManager.GetString("Heart rate", resourceCulture);

		internal static string Heart_sound => ResourceManager.GetString("Heart sound", resourceCulture);

		internal static string Height => ResourceManager.GetString("Height", resourceCulture);

		internal static string Hemothorax_developed => ResourceManager.GetString("Hemothorax developed", resourceCulture);

		internal static string Heparin => ResourceManager.GetString("Heparin", resourceCulture);

		internal static string HIGH => ResourceManager.GetString("HIGH", resourceCulture);

		internal static string Holosystolic_Murmur => ResourceManager.GetString("Holosystolic Murmur", resourceCulture);

		internal static string HR => ResourceManager.GetString("HR", resourceCulture);

		internal static string HR_alarm_high_limit => ResourceManager.GetString("HR alarm high limit", resourceCulture);

		internal static string HR_alarm_low_limit => ResourceManager.GetString("HR alarm low limit", resourceCulture);

		internal static string HR_alarm_off => ResourceManager.GetString("HR alarm off", resourceCulture);

		internal static string HR_alarm_on => ResourceManager.GetString("HR alarm on", resourceCulture);

		internal static string Hudson_mask => ResourceManager.GetString("Hudson mask", resourceCulture);

		internal static string Hydrocortisone => ResourceManager.GetString("Hydrocortisone", resourceCulture);

		internal static string Hydromorphone => ResourceManager.GetString("Hydromorphone", resourceCulture);

		internal static string Hydroxyethyl_starch__HES_ => ResourceManager.GetString("Hydroxyethyl starch (HES)", resourceCulture);

		internal static string Hyperactive => ResourceManager.GetString("Hyperactive", resourceCulture);

		internal static string Hyperactive_bowel_16_year_old => ResourceManager.GetString("Hyperactive bowel 16 year old", resourceCulture);

		internal static string Hyperactive_diarrhea => ResourceManager.GetString("Hyperactive diarrhea", resourceCulture);

		internal static string Hyperventilation => ResourceManager.GetString("Hyperventilation", resourceCulture);

		internal static string Hypoactive => ResourceManager.GetString("Hypoactive", resourceCulture);

		internal static string Hypoactive_Bowel_Codeine => ResourceManager.GetString("Hypoactive Bowel Codeine", resourceCulture);

		internal static string Hypoactive_Bowel_Postop => ResourceManager.GetString("Hypoactive Bowel Postop", resourceCulture);

		internal static string Hypoactive_Bowel_Preop => ResourceManager.GetString("Hypoactive Bowel Preop", resourceCulture);

		internal static string Hypoactive_constipation => ResourceManager.GetString("Hypoactive constipation", resourceCulture);

		internal static string Hypoactive_postop => ResourceManager.GetString("Hypoactive postop", resourceCulture);

		internal static string Hypoglycemic_crisis_developed => ResourceManager.GetString("Hypoglycemic crisis developed", resourceCulture);

		internal static string Ibuprofen => ResourceManager.GetString("Ibuprofen", resourceCulture);

		internal static string ICP => ResourceManager.GetString("ICP", resourceCulture);

		internal static string ICP_alarm_high_limit => ResourceManager.GetString("ICP alarm high limit", resourceCulture);

		internal static string ICP_alarm_low_limit => ResourceManager.GetString("ICP alarm low limit", resourceCulture);

		internal static string ICP_Alarm_off => ResourceManager.GetString("ICP Alarm off", resourceCulture);

		internal static string ICP_Alarm_on => ResourceManager.GetString("ICP Alarm on", resourceCulture);

		internal static string ICP_sensor => ResourceManager.GetString("ICP sensor", resourceCulture);

		internal static string ICP_sensor_connected => ResourceManager.GetString("ICP sensor connected", resourceCulture);

		internal static string ICP_sensor_disabled => ResourceManager.GetString("ICP sensor disabled", resourceCulture);

		internal static string ICP_sensor_disconnected => ResourceManager.GetString("ICP sensor disconnected", resourceCulture);

		internal static string ICP_sensor_enabled => ResourceManager.GetString("ICP sensor enabled", resourceCulture);

		internal static string ICPm => ResourceManager.GetString("ICPm", resourceCulture);

		internal static string Idioventricular => ResourceManager.GetString("Idioventricular", resourceCulture);

		internal static string imCO2 => ResourceManager.GetString("imCO2", resourceCulture);

		internal static string imCO2_alarm_high_limit => ResourceManager.GetString("imCO2 alarm high limit", resourceCulture);

		internal static string In_line_stabilization => ResourceManager.GetString("In-line stabilization", resourceCulture);

		internal static string In_line_stabilization_performed => ResourceManager.GetString("In-line stabilization performed", resourceCulture);

		internal static string In_line_stabilization_released => ResourceManager.GetString("In-line stabilization released", resourceCulture);

		internal static string Inadequate_ventilation => ResourceManager.GetString("Inadequate ventilation", resourceCulture);

		internal static string inAGT => ResourceManager.GetString("inAGT", resourceCulture);

		internal static string Incentive_spirometer => ResourceManager.GetString("Incentive spirometer", resourceCulture);

		internal static string inCO2 => ResourceManager.GetString("inCO2", resourceCulture);

		internal static string increased => ResourceManager.GetString("increased", resourceCulture);

		internal static string inDES => ResourceManager.GetString("inDES", resourceCulture);

		internal static string inENF => ResourceManager.GetString("inENF", resourceCulture);

		internal static string Infrequently => ResourceManager.GetString("Infrequently", resourceCulture);

		internal static string Infusion => ResourceManager.GetString("Infusion", resourceCulture);

		internal static string Infusion_on_hold => ResourceManager.GetString("Infusion on hold", resourceCulture);

		internal static string Infusion_started => ResourceManager.GetString("Infusion started", resourceCulture);

		internal static string Infusion_stopped => ResourceManager.GetString("Infusion stopped", resourceCulture);

		internal static string inHAL => ResourceManager.GetString("inHAL", resourceCulture);

		internal static string Inhaler => ResourceManager.GetString("Inhaler", resourceCulture);

		internal static string inISO => ResourceManager.GetString("inISO", resourceCulture);

		internal static string inN2O => ResourceManager.GetString("inN2O", resourceCulture);

		internal static string inO2 => ResourceManager.GetString("inO2", resourceCulture);

		internal static string inO2_alarm_high_limit => ResourceManager.GetString("inO2 alarm high limit", resourceCulture);

		internal static string inO2_alarm_low_limit => ResourceManager.GetString("inO2 alarm low limit", resourceCulture);

		internal static string inSEV => ResourceManager.GetString("inSEV", resourceCulture);

		internal static string Inspected_the_surroundings => ResourceManager.GetString("Inspected the surroundings", resourceCulture);

		internal static string Insulin => ResourceManager.GetString("Insulin", resourceCulture);

		internal static string Insulin__intermediate_acting_ => ResourceManager.GetString("Insulin (intermediate-acting)", resourceCulture);

		internal static string Insulin__long_acting_ => ResourceManager.GetString("Insulin (long-acting)", resourceCulture);

		internal static string Insulin__short_acting_ => ResourceManager.GetString("Insulin (short-acting)", resourceCulture);

		internal static string Intramuscular => ResourceManager.GetString("Intramuscular", resourceCulture);

		internal static string Intubation => ResourceManager.GetString("Intubation", resourceCulture);

		internal static string IO_inserted => ResourceManager.GetString("IO inserted", resourceCulture);

		internal static string IO_removed => ResourceManager.GetString("IO removed", resourceCulture);

		internal static string Ipratropium => ResourceManager.GetString("Ipratropium", resourceCulture);

		internal static string Irregular => ResourceManager.GetString("Irregular", resourceCulture);

		internal static string Irritable_Bowel_Syndrome => ResourceManager.GetString("Irritable Bowel Syndrome", resourceCulture);

		internal static string ISO_alarm_high_limit => ResourceManager.GetString("ISO alarm high limit", resourceCulture);

		internal static string ISO_alarm_low_limit => ResourceManager.GetString("ISO alarm low limit", resourceCulture);

		internal static string Isoflorane_2_ => ResourceManager.GetString("Isoflorane 2%", resourceCulture);

		internal static string Isoprenaline => ResourceManager.GetString("Isoprenaline", resourceCulture);

		internal static string Isoproterenol => ResourceManager.GetString("Isoproterenol", resourceCulture);

		internal static string IV_inserted => ResourceManager.GetString("IV inserted", resourceCulture);

		internal static string IV_IO_bolus => ResourceManager.GetString("IV/IO bolus", resourceCulture);

		internal static string IV_IO_push => ResourceManager.GetString("IV/IO push", resourceCulture);

		internal static string IV_Line => ResourceManager.GetString("IV Line", resourceCulture);

		internal static string IV_Line_Removed => ResourceManager.GetString("IV Line Removed", resourceCulture);

		internal static string IV_removed => ResourceManager.GetString("IV removed", resourceCulture);

		internal static string J => ResourceManager.GetString("J", resourceCulture);

		internal static string Jaw_thrust_performed => ResourceManager.GetString("Jaw thrust performed", resourceCulture);

		internal static string Jaw_thrust_released => ResourceManager.GetString("Jaw thrust released", resourceCulture);

		internal static string JET_ventilation => ResourceManager.GetString("JET ventilation", resourceCulture);

		internal static string Junctional_Rhythm => ResourceManager.GetString("Junctional Rhythm", resourceCulture);

		internal static string Ketamine => ResourceManager.GetString("Ketamine", resourceCulture);

		internal static string Ketamine_2mg_kg => ResourceManager.GetString("Ketamine 2mg/kg", resourceCulture);

		internal static string Lab_file_displayed => ResourceManager.GetString("Lab file displayed", resourceCulture);

		internal static string Lab_file_presented => ResourceManager.GetString("Lab file presented", resourceCulture);

		internal static string Labetalol => ResourceManager.GetString("Labetalol", resourceCulture);

		internal static string Lactated_Ringer => ResourceManager.GetString("Lactated Ringer", resourceCulture);

		internal static string large => ResourceManager.GetString("large", resourceCulture);

		internal static string Laryngoscopy => ResourceManager.GetString("Laryngoscopy", resourceCulture);

		internal static string Laryngospasm => ResourceManager.GetString("Laryngospasm", resourceCulture);

		internal static string Laryngospasm_developed => ResourceManager.GetString("Laryngospasm developed", resourceCulture);

		internal static string Laryngospasm_off => ResourceManager.GetString("Laryngospasm off", resourceCulture);

		internal static string Laryngospasm_on => ResourceManager.GetString("Laryngospasm on", resourceCulture);

		internal static string Layed_patient_down => ResourceManager.GetString("Layed patient down", resourceCulture);

		internal static string Left_lung_closed => ResourceManager.GetString("Left lung closed", resourceCulture);

		internal static string Left_lung_intermediate => ResourceManager.GetString("Left lung intermediate", resourceCulture);

		internal static string Left_lung_open => ResourceManager.GetString("Left lung open", resourceCulture);

		internal static string Left_lung_resistance => ResourceManager.GetString("Left lung resistance", resourceCulture);

		internal static string Left_lung_resistance_high => ResourceManager.GetString("Left lung resistance high", resourceCulture);

		internal static string Left_lung_resistance_maximal => ResourceManager.GetString("Left lung resistance maximal", resourceCulture);

		internal static string Left_lung_resistance_moderate => ResourceManager.GetString("Left lung resistance moderate", resourceCulture);

		internal static string Left_lung_resistance_normal => ResourceManager.GetString("Left lung resistance normal", resourceCulture);

		internal static string Left_lung_sound => ResourceManager.GetString("Left lung sound", resourceCulture);

		internal static string Left_pneumothorax => ResourceManager.GetString("Left pneumothorax", resourceCulture);

		internal static string Left_pneumothorax_removed => ResourceManager.GetString("Left pneumothorax removed", resourceCulture);

		internal static string Left_pupil_size => ResourceManager.GetString("Left pupil size", resourceCulture);

		internal static string Left_side_pneumothorax_developed => ResourceManager.GetString("Left side pneumothorax developed", resourceCulture);

		internal static string Left_sided_chest_tube_inserted => ResourceManager.GetString("Left sided chest tube inserted", resourceCulture);

		internal static string Left_sided_chest_tube_removed => ResourceManager.GetString("Left sided chest tube removed", resourceCulture);

		internal static string Lidocaine => ResourceManager.GetString("Lidocaine", resourceCulture);

		internal static string Lidocaine_1_5_mg_kg => ResourceManager.GetString("Lidocaine 1.5 mg/kg", resourceCulture);

		internal static string Light_sensitivity => ResourceManager.GetString("Light sensitivity", resourceCulture);

		internal static string Light_sensitivity__Left => ResourceManager.GetString("Light sensitivity: Left", resourceCulture);

		internal static string Lisinopril => ResourceManager.GetString("Lisinopril", resourceCulture);

		internal static string LMA => ResourceManager.GetString("LMA", resourceCulture);

		internal static string LMA_fast_trach_inserted => ResourceManager.GetString("LMA fast-trach inserted", resourceCulture);

		internal static string LMA_fast_trach_removed => ResourceManager.GetString("LMA fast-trach removed", resourceCulture);

		internal static string LMA_inserted => ResourceManager.GetString("LMA inserted", resourceCulture);

		internal static string LMA_removed => ResourceManager.GetString("LMA removed", resourceCulture);

		internal static string Lorazepam => ResourceManager.GetString("Lorazepam", resourceCulture);

		internal static string LOW => ResourceManager.GetString("LOW", resourceCulture);

		internal static string lower_arm => ResourceManager.GetString("lower arm", resourceCulture);

		internal static string Lower_bleeding => ResourceManager.GetString("Lower bleeding", resourceCulture);

		internal static string lower_leg => ResourceManager.GetString("lower leg", resourceCulture);

		internal static string Lower_lobar_pneumonia => ResourceManager.GetString("Lower lobar pneumonia", resourceCulture);

		internal static string Lowered_the_legs => ResourceManager.GetString("Lowered the legs", resourceCulture);

		internal static string Lumbar_punctured => ResourceManager.GetString("Lumbar punctured", resourceCulture);

		internal static string Lung_compliance => ResourceManager.GetString("Lung compliance", resourceCulture);

		internal static string Lung_compliance_decreased => ResourceManager.GetString("Lung compliance decreased", resourceCulture);

		internal static string Lung_compliance_normal => ResourceManager.GetString("Lung compliance normal", resourceCulture);

		internal static string Macrodex => ResourceManager.GetString("Macrodex", resourceCulture);

		internal static string Magill_forceps => ResourceManager.GetString("Magill forceps", resourceCulture);

		internal static string Magill_forceps_used => ResourceManager.GetString("Magill forceps used", resourceCulture);

		internal static string Magnesium => ResourceManager.GetString("Magnesium", resourceCulture);

		internal static string Magnesium_sulfate => ResourceManager.GetString("Magnesium sulfate", resourceCulture);

		internal static string Mannitol => ResourceManager.GetString("Mannitol", resourceCulture);

		internal static string Manual => ResourceManager.GetString("Manual", resourceCulture);

		internal static string Manual_extrasystole_added => ResourceManager.GetString("Manual extrasystole added", resourceCulture);

		internal static string MAP => ResourceManager.GetString("MAP", resourceCulture);

		internal static string Mask_ventilation => ResourceManager.GetString("Mask ventilation", resourceCulture);

		internal static string Measure_glucose => ResourceManager.GetString("Measure glucose", resourceCulture);

		internal static string Measured_blood_loss => ResourceManager.GetString("Measured blood loss", resourceCulture);

		internal static string Measured_BP => ResourceManager.GetString("Measured BP", resourceCulture);

		internal static string Media_ordered => ResourceManager.GetString("Media ordered", resourceCulture);

		internal static string Medication_handler_started___Arg1_ => ResourceManager.GetString("Medication handler started: {Arg1}", resourceCulture);

		internal static string Medication_handler_stopped___Arg1_ => ResourceManager.GetString("Medication handler stopped: {Arg1}", resourceCulture);

		internal static string medium => ResourceManager.GetString("medium", resourceCulture);

		internal static string Metaraminol => ResourceManager.GetString("Metaraminol", resourceCulture);

		internal static string Methoxyflurane => ResourceManager.GetString("Methoxyflurane", resourceCulture);

		internal static string Methylprednisolone => ResourceManager.GetString("Methylprednisolone", resourceCulture);

		internal static string Metoclopramide => ResourceManager.GetString("Metoclopramide", resourceCulture);

		internal static string Metoprolol => ResourceManager.GetString("Metoprolol", resourceCulture);

		internal static string Micturition => ResourceManager.GetString("Micturition", resourceCulture);

		internal static string Midazolam => ResourceManager.GetString("Midazolam", resourceCulture);

		internal static string Midazolam_0_05_mg_kg_IV => ResourceManager.GetString("Midazolam 0.05 mg/kg IV", resourceCulture);

		internal static string Midazolam_1_mg_IV => ResourceManager.GetString("Midazolam 1 mg IV", resourceCulture);

		internal static string Midazolam_2_mg_IV => ResourceManager.GetString("Midazolam 2 mg IV", resourceCulture);

		internal static string Milrinone => ResourceManager.GetString("Milrinone", resourceCulture);

		internal static string minutes_recording_this_debriefing_ => ResourceManager.GetString("minutes recording this debriefing.", resourceCulture);

		internal static string Misc__handler_started___Arg1_ => ResourceManager.GetString("Misc. handler started: {Arg1}", resourceCulture);

		internal static string Misc__handler_stopped___Arg1_ => ResourceManager.GetString("Misc. handler stopped: {Arg1}", resourceCulture);

		internal static string Mitral_valve_Prolapse => ResourceManager.GetString("Mitral valve Prolapse", resourceCulture);

		internal static string mm__OK_rel => ResourceManager.GetString("mm, OK rel", resourceCulture);

		internal static string Monitor_ABP_off => ResourceManager.GetString("Monitor ABP off", resourceCulture);

		internal static string Monitor_ABP_on => ResourceManager.GetString("Monitor ABP on", resourceCulture);

		internal static string Monitor_agent => ResourceManager.GetString("Monitor agent", resourceCulture);

		internal static string Monitor_agent_alarm => ResourceManager.GetString("Monitor agent alarm", resourceCulture);

		internal static string Monitor_AGT_label => ResourceManager.GetString("Monitor AGT label", resourceCulture);

		internal static string Monitor_alarm => ResourceManager.GetString("Monitor alarm", resourceCulture);

		internal static string Monitor_alarms_on => ResourceManager.GetString("Monitor alarms on", resourceCulture);

		internal static string Monitor_alarms_paused => ResourceManager.GetString("Monitor alarms paused", resourceCulture);

		internal static string Monitor_alarms_silenced => ResourceManager.GetString("Monitor alarms silenced", resourceCulture);

		internal static string Monitor_awRR_off => ResourceManager.GetString("Monitor awRR off", resourceCulture);

		internal static string Monitor_awRR_on => ResourceManager.GetString("Monitor awRR on", resourceCulture);

		internal static string Monitor_capture_restarted => ResourceManager.GetString("Monitor capture restarted", resourceCulture);

		internal static string Monitor_capture_resumed => ResourceManager.GetString("Monitor capture resumed", resourceCulture);

		internal static string Monitor_capture_started => ResourceManager.GetString("Monitor capture started", resourceCulture);

		internal static string Monitor_CO2_off => ResourceManager.GetString("Monitor CO2 off", resourceCulture);

		internal static string Monitor_CO2_on => ResourceManager.GetString("Monitor CO2 on", resourceCulture);

		internal static string Monitor_CVP_off => ResourceManager.GetString("Monitor CVP off", resourceCulture);

		internal static string Monitor_CVP_on => ResourceManager.GetString("Monitor CVP on", resourceCulture);

		internal static string Monitor_ECG_off => ResourceManager.GetString("Monitor ECG off", resourceCulture);

		internal static string Monitor_ECG_on => ResourceManager.GetString("Monitor ECG on", resourceCulture);

		internal static string Monitor_layout => ResourceManager.GetString("Monitor layout", resourceCulture);

		internal static string Monitor_NBP_off => ResourceManager.GetString("Monitor NBP off", resourceCulture);

		internal static string Monitor_NBP_on => ResourceManager.GetString("Monitor NBP on", resourceCulture);

		internal static string Monitor_O2 => ResourceManager.GetString("Monitor O2", resourceCulture);

		internal static string Monitor_O2_off => ResourceManager.GetString("Monitor O2 off", resourceCulture);

		internal static string Monitor_O2_on => ResourceManager.GetString("Monitor O2 on", resourceCulture);

		internal static string Monitor_PAP_off => ResourceManager.GetString("Monitor PAP off", resourceCulture);

		internal static string Monitor_PAP_on => ResourceManager.GetString("Monitor PAP on", resourceCulture);

		internal static string Monitor_pH_off => ResourceManager.GetString("Monitor pH off", resourceCulture);

		internal static string Monitor_pH_on => ResourceManager.GetString("Monitor pH on", resourceCulture);

		internal static string Monitor_PTC_off => ResourceManager.GetString("Monitor PTC off", resourceCulture);

		internal static string Monitor_PTC_on => ResourceManager.GetString("Monitor PTC on", resourceCulture);

		internal static string Monitor_Pulse_off => ResourceManager.GetString("Monitor Pulse off", resourceCulture);

		internal static string Monitor_Pulse_on => ResourceManager.GetString("Monitor Pulse on", resourceCulture);

		internal static string Monitor_SpO2_off => ResourceManager.GetString("Monitor SpO2 off", resourceCulture);

		internal static string Monitor_SpO2_on => ResourceManager.GetString("Monitor SpO2 on", resourceCulture);

		internal static string Monitor_T_blood_off => ResourceManager.GetString("Monitor T blood off", resourceCulture);

		internal static string Monitor_T_blood_on => ResourceManager.GetString("Monitor T blood on", resourceCulture);

		internal static string Monitor_TOF_off => ResourceManager.GetString("Monitor TOF off", resourceCulture);

		internal static string Monitor_TOF_on => ResourceManager.GetString("Monitor TOF on", resourceCulture);

		internal static string monophasic => ResourceManager.GetString("monophasic", resourceCulture);

		internal static string Morphine => ResourceManager.GetString("Morphine", resourceCulture);

		internal static string Morphine_0_5_mg_kg => ResourceManager.GetString("Morphine 0.5 mg/kg", resourceCulture);

		internal static string Morphine_Sulfate => ResourceManager.GetString("Morphine Sulfate", resourceCulture);

		internal static string Mouth_secretion => ResourceManager.GetString("Mouth secretion", resourceCulture);

		internal static string Mouth_to_mouth => ResourceManager.GetString("Mouth to mouth", resourceCulture);

		internal static string Mouth_to_pocket_mask => ResourceManager.GetString("Mouth to pocket mask", resourceCulture);

		internal static string MSO4_0_1_mg_kg_IV => ResourceManager.GetString("MSO4 0.1 mg/kg IV", resourceCulture);

		internal static string MSO4_1mg_IV => ResourceManager.GetString("MSO4 1mg IV", resourceCulture);

		internal static string MSO4_2_mg_IV => ResourceManager.GetString("MSO4 2 mg IV", resourceCulture);

		internal static string Muscular_artifacts => ResourceManager.GetString("Muscular artifacts", resourceCulture);

		internal static string Muscular_artifacts_off => ResourceManager.GetString("Muscular artifacts off", resourceCulture);

		internal static string N20_Halothane___MAC => ResourceManager.GetString("N20-Halothane @ MAC", resourceCulture);

		internal static string N20_Isoflorane___Mac => ResourceManager.GetString("N20-Isoflorane @ Mac", resourceCulture);

		internal static string N2O_alarm_high_limit => ResourceManager.GetString("N2O alarm high limit", resourceCulture);

		internal static string N2O_alarm_off => ResourceManager.GetString("N2O alarm off", resourceCulture);

		internal static string N2O_alarm_on => ResourceManager.GetString("N2O alarm on", resourceCulture);

		internal static string N2O_off => ResourceManager.GetString("N2O off", resourceCulture);

		internal static string N2O_on => ResourceManager.GetString("N2O on", resourceCulture);

		internal static string Nadroparin => ResourceManager.GetString("Nadroparin", resourceCulture);

		internal static string Naloxone => ResourceManager.GetString("Naloxone", resourceCulture);

		internal static string Name => ResourceManager.GetString("Name", resourceCulture);

		internal static string Narcan_0_4_mg_IV => ResourceManager.GetString("Narcan 0.4 mg IV", resourceCulture);

		internal static string Narcan_40_ug_IV => ResourceManager.GetString("Narcan 40 ug IV", resourceCulture);

		internal static string Nasal_airway_inserted => ResourceManager.GetString("Nasal airway inserted", resourceCulture);

		internal static string Nasal_airway_removed => ResourceManager.GetString("Nasal airway removed", resourceCulture);

		internal static string Nasogastric_tube_inserted => ResourceManager.GetString("Nasogastric tube inserted", resourceCulture);

		internal static string Nasogastric_tube_removed => ResourceManager.GetString("Nasogastric tube removed", resourceCulture);

		internal static string Natrecor => ResourceManager.GetString("Natrecor", resourceCulture);

		internal static string NBP_alarm_off => ResourceManager.GetString("NBP alarm off", resourceCulture);

		internal static string NBP_alarm_on => ResourceManager.GetString("NBP alarm on", resourceCulture);

		internal static string NBP_alarm_source => ResourceManager.GetString("NBP alarm source", resourceCulture);

		internal static string NBP_cuff_attached => ResourceManager.GetString("NBP cuff attached", resourceCulture);

		internal static string NBP_cuff_detached => ResourceManager.GetString("NBP cuff detached", resourceCulture);

		internal static string NBP_diastolic_alarm_high_limit => ResourceManager.GetString("NBP diastolic alarm high limit", resourceCulture);

		internal static string NBP_diastolic_alarm_low_limit => ResourceManager.GetString("NBP diastolic alarm low limit", resourceCulture);

		internal static string NBP_mean_alarm_high_limit => ResourceManager.GetString("NBP mean alarm high limit", resourceCulture);

		internal static string NBP_mean_alarm_low_limit => ResourceManager.GetString("NBP mean alarm low limit", resourceCulture);

		internal static string NBP_measured__BP_ => ResourceManager.GetString("NBP measured. BP ", resourceCulture);

		internal static string NBP_mode => ResourceManager.GetString("NBP mode", resourceCulture);

		internal static string NBP_repetition_time => ResourceManager.GetString("NBP repetition time", resourceCulture);

		internal static string NBP_Stat => ResourceManager.GetString("NBP Stat", resourceCulture);

		internal static string NBP_systolic_alarm_high_limit => ResourceManager.GetString("NBP systolic alarm high limit", resourceCulture);

		internal static string NBP_systolic_alarm_low_limit => ResourceManager.GetString("NBP systolic alarm low limit", resourceCulture);

		internal static string NBPd => ResourceManager.GetString("NBPd", resourceCulture);

		internal static string NBPm => ResourceManager.GetString("NBPm", resourceCulture);

		internal static string NBPs => ResourceManager.GetString("NBPs", resourceCulture);

		internal static string Nebulized => ResourceManager.GetString("Nebulized", resourceCulture);

		internal static string Nebulizer_started => ResourceManager.GetString("Nebulizer started", resourceCulture);

		internal static string Nebulizer_stopped => ResourceManager.GetString("Nebulizer stopped", resourceCulture);

		internal static string neck => ResourceManager.GetString("neck", resourceCulture);

		internal static string Needle_cricothyrotomy_performed => ResourceManager.GetString("Needle cricothyrotomy performed", resourceCulture);

		internal static string Needle_decompression_left_side => ResourceManager.GetString("Needle decompression left side", resourceCulture);

		internal static string Needle_decompression_on_left_side_performed => ResourceManager.GetString("Needle decompression on left side performed", resourceCulture);

		internal static string Needle_decompression_on_left_side_removed => ResourceManager.GetString("Needle decompression on left side removed", resourceCulture);

		internal static string Needle_decompression_on_right_side_performed => ResourceManager.GetString("Needle decompression on right side performed", resourceCulture);

		internal static string Needle_decompression_on_right_side_removed => ResourceManager.GetString("Needle decompression on right side removed", resourceCulture);

		internal static string Needle_decompression_right_side => ResourceManager.GetString("Needle decompression right side", resourceCulture);

		internal static string Neostigmine => ResourceManager.GetString("Neostigmine", resourceCulture);

		internal static string Nifedipine => ResourceManager.GetString("Nifedipine", resourceCulture);

		internal static string Nitroglycerin => ResourceManager.GetString("Nitroglycerin", resourceCulture);

		internal static string Nitroglycerine => ResourceManager.GetString("Nitroglycerine", resourceCulture);

		internal static string Nitroprusside => ResourceManager.GetString("Nitroprusside", resourceCulture);

		internal static string Nitrous_oxide => ResourceManager.GetString("Nitrous oxide", resourceCulture);

		internal static string No_CO2_output_on_the_manikin => ResourceManager.GetString("No CO2 output on the manikin", resourceCulture);

		internal static string None => ResourceManager.GetString("None", resourceCulture);

		internal static string Norepinephrine => ResourceManager.GetString("Norepinephrine", resourceCulture);

		internal static string normal => ResourceManager.GetString("normal", resourceCulture);

		internal static string Normal_Bowel_20_year_old => ResourceManager.GetString("Normal Bowel 20 year old", resourceCulture);

		internal static string Normal_Bowel_60_year_old => ResourceManager.GetString("Normal Bowel 60 year old", resourceCulture);

		internal static string Nose_secretion => ResourceManager.GetString("Nose secretion", resourceCulture);

		internal static string NPA => ResourceManager.GetString("NPA", resourceCulture);

		internal static string O => ResourceManager.GetString("O", resourceCulture);

		internal static string O2_alarm_off => ResourceManager.GetString("O2 alarm off", resourceCulture);

		internal static string O2_alarm_on => ResourceManager.GetString("O2 alarm on", resourceCulture);

		internal static string Off => ResourceManager.GetString("Off", resourceCulture);

		internal static string Omeprazole => ResourceManager.GetString("Omeprazole", resourceCulture);

		internal static string on => ResourceManager.GetString("on", resourceCulture);

		internal static string Ondansetron => ResourceManager.GetString("Ondansetron", resourceCulture);

		internal static string one_time_surgical_stimulus => ResourceManager.GetString("one-time surgical stimulus", resourceCulture);

		internal static string OPA => ResourceManager.GetString("OPA", resourceCulture);

		internal static string Open_12_lead_monitor => ResourceManager.GetString("Open 12 lead monitor", resourceCulture);

		internal static string Open_FMC => ResourceManager.GetString("Open FMC", resourceCulture);

		internal static string Opened_the_jacket => ResourceManager.GetString("Opened the jacket", resourceCulture);

		internal static string Opened_trend_viewer => ResourceManager.GetString("Opened trend viewer", resourceCulture);

		internal static string Opioid_resistant => ResourceManager.GetString("Opioid resistant", resourceCulture);

		internal static string Oral => ResourceManager.GetString("Oral", resourceCulture);

		internal static string Order_chest_x_ray => ResourceManager.GetString("Order chest x-ray", resourceCulture);

		internal static string Orogastric_tube_inserted => ResourceManager.GetString("Orogastric tube inserted", resourceCulture);

		internal static string Orogastric_tube_removed => ResourceManager.GetString("Orogastric tube removed", resourceCulture);

		internal static string Oropharyngal_airway_inserted => ResourceManager.GetString("Oropharyngal airway inserted", resourceCulture);

		internal static string Oropharyngal_airway_removed => ResourceManager.GetString("Oropharyngal airway removed", resourceCulture);

		internal static string OS70 => ResourceManager.GetString("OS70", resourceCulture);

		internal static string Oxygen => ResourceManager.GetString("Oxygen", resourceCulture);

		internal static string Oxygen_flow => ResourceManager.GetString("Oxygen flow", resourceCulture);

		internal static string Oxygen_mask_100_ => ResourceManager.GetString("Oxygen mask 100%", resourceCulture);

		internal static string Oxygen_nasal => ResourceManager.GetString("Oxygen nasal", resourceCulture);

		internal static string Oxygen_nebulizer_mask => ResourceManager.GetString("Oxygen nebulizer mask", resourceCulture);

		internal static string Oxygen_non_rebreather => ResourceManager.GetString("Oxygen non rebreather", resourceCulture);

		internal static string Oxygen_Removed => ResourceManager.GetString("Oxygen Removed", resourceCulture);

		internal static string Oxygen_venturi_mask_24__ => ResourceManager.GetString("Oxygen venturi mask(24%)", resourceCulture);

		internal static string Oxygen_venturi_mask_28__ => ResourceManager.GetString("Oxygen venturi mask(28%)", resourceCulture);

		internal static string Oxygen_venturi_mask_36__ => ResourceManager.GetString("Oxygen venturi mask(36%)", resourceCulture);

		internal static string Oxygen_venturi_mask_40__ => ResourceManager.GetString("Oxygen venturi mask(40%)", resourceCulture);

		internal static string Oxygen_venturi_mask_60__ => ResourceManager.GetString("Oxygen venturi mask(60%)", resourceCulture);

		internal static string Pacemaker_A_V_seq_ => ResourceManager.GetString("Pacemaker A-V seq.", resourceCulture);

		internal static string Pacemaker_LOC => ResourceManager.GetString("Pacemaker LOC", resourceCulture);

		internal static string Pacemaker_Ventr_ => ResourceManager.GetString("Pacemaker Ventr.", resourceCulture);

		internal static string Pacer_used => ResourceManager.GetString("Pacer used", resourceCulture);

		internal static string Pacing => ResourceManager.GetString("Pacing", resourceCulture);

		internal static string Pacing_Capture => ResourceManager.GetString("Pacing Capture", resourceCulture);

		internal static string Pacing_capture_ => ResourceManager.GetString("Pacing capture.", resourceCulture);

		internal static string Pacing_capture_stopped => ResourceManager.GetString("Pacing capture stopped", resourceCulture);

		internal static string Pacing_disabled => ResourceManager.GetString("Pacing disabled", resourceCulture);

		internal static string Pacing_started => ResourceManager.GetString("Pacing started", resourceCulture);

		internal static string Pacing_stopped => ResourceManager.GetString("Pacing stopped", resourceCulture);

		internal static string Pacing_threshold => ResourceManager.GetString("Pacing threshold", resourceCulture);

		internal static string Pain => ResourceManager.GetString("Pain", resourceCulture);

		internal static string Painful_stimulus => ResourceManager.GetString("Painful stimulus", resourceCulture);

		internal static string Pancuronium => ResourceManager.GetString("Pancuronium", resourceCulture);

		internal static string PAP => ResourceManager.GetString("PAP", resourceCulture);

		internal static string PAP_alarm_off => ResourceManager.GetString("PAP alarm off", resourceCulture);

		internal static string PAP_alarm_on => ResourceManager.GetString("PAP alarm on", resourceCulture);

		internal static string PAP_alarm_source => ResourceManager.GetString("PAP alarm source", resourceCulture);

		internal static string PAP_diastolic => ResourceManager.GetString("PAP diastolic", resourceCulture);

		internal static string PAP_diastolic_high_limit => ResourceManager.GetString("PAP diastolic high limit", resourceCulture);

		internal static string PAP_diastolic_low_limit => ResourceManager.GetString("PAP diastolic low limit", resourceCulture);

		internal static string PAP_lower_scale => ResourceManager.GetString("PAP lower scale", resourceCulture);

		internal static string PAP_Mean => ResourceManager.GetString("PAP Mean", resourceCulture);

		internal static string PAP_mean_high_limit => ResourceManager.GetString("PAP mean high limit", resourceCulture);

		internal static string PAP_mean_low_limit => ResourceManager.GetString("PAP mean low limit", resourceCulture);

		internal static string PAP_sensor => ResourceManager.GetString("PAP sensor", resourceCulture);

		internal static string PAP_sensor_connected => ResourceManager.GetString("PAP sensor connected", resourceCulture);

		internal static string PAP_sensor_disconnected => ResourceManager.GetString("PAP sensor disconnected", resourceCulture);

		internal static string PAP_systolic => ResourceManager.GetString("PAP systolic", resourceCulture);

		internal static string PAP_systolic_high_limit => ResourceManager.GetString("PAP systolic high limit", resourceCulture);

		internal static string PAP_systolic_low_limit => ResourceManager.GetString("PAP systolic low limit", resourceCulture);

		internal static string PAP_upper_scale => ResourceManager.GetString("PAP upper scale", resourceCulture);

		internal static string PAP_zero => ResourceManager.GetString("PAP zero", resourceCulture);

		internal static string PAPd => ResourceManager.GetString("PAPd", resourceCulture);

		internal static string PAPm => ResourceManager.GetString("PAPm", resourceCulture);

		internal static string PAPs => ResourceManager.GetString("PAPs", resourceCulture);

		internal static string Paracetamol => ResourceManager.GetString("Paracetamol", resourceCulture);

		internal static string Paralytic_ileus => ResourceManager.GetString("Paralytic ileus", resourceCulture);

		internal static string Patient_discharged => ResourceManager.GetString("Patient discharged", resourceCulture);

		internal static string Patient_disconnected_from_respirator => ResourceManager.GetString("Patient disconnected from respirator", resourceCulture);

		internal static string Patient_put_on_respirator => ResourceManager.GetString("Patient put on respirator", resourceCulture);

		internal static string Patient_sent_to_CT_scan => ResourceManager.GetString("Patient sent to CT scan", resourceCulture);

		internal static string Patient_sent_to_hyperbaric_O2_treatment => ResourceManager.GetString("Patient sent to hyperbaric O2 treatment", resourceCulture);

		internal static string Patient_sent_to_ICU => ResourceManager.GetString("Patient sent to ICU", resourceCulture);

		internal static string Patient_sent_to_Medical_ward => ResourceManager.GetString("Patient sent to Medical ward", resourceCulture);

		internal static string Patient_sent_to_Observation_at_ER => ResourceManager.GetString("Patient sent to Observation at ER", resourceCulture);

		internal static string Patient_sent_to_OR => ResourceManager.GetString("Patient sent to OR", resourceCulture);

		internal static string Patient_sent_to_other_hospital => ResourceManager.GetString("Patient sent to other hospital", resourceCulture);

		internal static string Patient_sent_to_PCI => ResourceManager.GetString("Patient sent to PCI", resourceCulture);

		internal static string Patient_sent_to_Surgery => ResourceManager.GetString("Patient sent to Surgery", resourceCulture);

		internal static string Patient_sent_to_transvenous_pacing => ResourceManager.GetString("Patient sent to transvenous pacing", resourceCulture);

		internal static string pelvis => ResourceManager.GetString("pelvis", resourceCulture);

		internal static string Penicillin => ResourceManager.GetString("Penicillin", resourceCulture);

		internal static string Pentothal_4_mg_kg => ResourceManager.GetString("Pentothal 4 mg/kg", resourceCulture);

		internal static string Performed_a_precordial_thump => ResourceManager.GetString("Performed a precordial thump", resourceCulture);

		internal static string Performed_log_roll => ResourceManager.GetString("Performed log roll", resourceCulture);

		internal static string Pericardial_tamponade => ResourceManager.GetString("Pericardial tamponade", resourceCulture);

		internal static string Pericardiocentesis_performed => ResourceManager.GetString("Pericardiocentesis performed", resourceCulture);

		internal static string Pericarditis => ResourceManager.GetString("Pericarditis", resourceCulture);

		internal static string pH => ResourceManager.GetString("pH", resourceCulture);

		internal static string pH_alarm_high_limit => ResourceManager.GetString("pH alarm high limit", resourceCulture);

		internal static string pH_alarm_low_limit => ResourceManager.GetString("pH alarm low limit", resourceCulture);

		internal static string pH_alarm_off => ResourceManager.GetString("pH alarm off", resourceCulture);

		internal static string pH_alarm_on => ResourceManager.GetString("pH alarm on", resourceCulture);

		internal static string Pharyngeal_obstruction => ResourceManager.GetString("Pharyngeal obstruction", resourceCulture);

		internal static string Pharyngeal_obstruction_off => ResourceManager.GetString("Pharyngeal obstruction off", resourceCulture);

		internal static string Pharyngeal_obstruction_on => ResourceManager.GetString("Pharyngeal obstruction on", resourceCulture);

		internal static string Phenobarbital => ResourceManager.GetString("Phenobarbital", resourceCulture);

		internal static string Phenylephrine_100_mcg => ResourceManager.GetString("Phenylephrine 100 mcg", resourceCulture);

		internal static string Phenylephrine_Hydrochloride => ResourceManager.GetString("Phenylephrine Hydrochloride", resourceCulture);

		internal static string Phenytoin => ResourceManager.GetString("Phenytoin", resourceCulture);

		internal static string Physostigmine => ResourceManager.GetString("Physostigmine", resourceCulture);

		internal static string Place_cervical_collar => ResourceManager.GetString("Place cervical collar", resourceCulture);

		internal static string Placed_blanket => ResourceManager.GetString("Placed blanket", resourceCulture);

		internal static string Placed_cooling_blanket => ResourceManager.GetString("Placed cooling blanket", resourceCulture);

		internal static string Placed_ice => ResourceManager.GetString("Placed ice", resourceCulture);

		internal static string Placed_patient_in_recovery_position => ResourceManager.GetString("Placed patient in recovery position", resourceCulture);

		internal static string Placed_space_blanket => ResourceManager.GetString("Placed space blanket", resourceCulture);

		internal static string Placed_warming_blanket => ResourceManager.GetString("Placed warming blanket", resourceCulture);

		internal static string Plasma => ResourceManager.GetString("Plasma", resourceCulture);

		internal static string Platelets => ResourceManager.GetString("Platelets", resourceCulture);

		internal static string Pleural_Rub => ResourceManager.GetString("Pleural Rub", resourceCulture);

		internal static string Pneumonia => ResourceManager.GetString("Pneumonia", resourceCulture);

		internal static string Polyuria => ResourceManager.GetString("Polyuria", resourceCulture);

		internal static string Popliteal_left_pulse_check_ => ResourceManager.GetString("Popliteal left pulse check.", resourceCulture);

		internal static string Popliteal_right_pulse_check_ => ResourceManager.GetString("Popliteal right pulse check.", resourceCulture);

		internal static string Posterior_tibial_left_pulse_check_ => ResourceManager.GetString("Posterior tibial left pulse check.", resourceCulture);

		internal static string Posterior_tibial_right_pulse_check_ => ResourceManager.GetString("Posterior tibial right pulse check.", resourceCulture);

		internal static string Potassium => ResourceManager.GetString("Potassium", resourceCulture);

		internal static string Pralidoxime => ResourceManager.GetString("Pralidoxime", resourceCulture);

		internal static string Precordial_thump => ResourceManager.GetString("Precordial thump", resourceCulture);

		internal static string Precordial_thump_performed => ResourceManager.GetString("Precordial thump performed", resourceCulture);

		internal static string Prednisolone => ResourceManager.GetString("Prednisolone", resourceCulture);

		internal static string Primary_ECG_lead => ResourceManager.GetString("Primary ECG lead", resourceCulture);

		internal static string Procainamide => ResourceManager.GetString("Procainamide", resourceCulture);

		internal static string Promethazine => ResourceManager.GetString("Promethazine", resourceCulture);

		internal static string Promiten => ResourceManager.GetString("Promiten", resourceCulture);

		internal static string Propofol => ResourceManager.GetString("Propofol", resourceCulture);

		internal static string Propofol_2_mg_kg => ResourceManager.GetString("Propofol 2 mg/kg", resourceCulture);

		internal static string Propranolol => ResourceManager.GetString("Propranolol", resourceCulture);

		internal static string Protamine_sulfate => ResourceManager.GetString("Protamine sulfate", resourceCulture);

		internal static string PTC => ResourceManager.GetString("PTC", resourceCulture);

		internal static string PTC_measured__PTC => ResourceManager.GetString("PTC measured. PTC", resourceCulture);

		internal static string PTC_repetition_time => ResourceManager.GetString("PTC repetition time", resourceCulture);

		internal static string Pulmonary_Stenosis => ResourceManager.GetString("Pulmonary Stenosis", resourceCulture);

		internal static string Pulse => ResourceManager.GetString("Pulse", resourceCulture);

		internal static string Pulse_absent => ResourceManager.GetString("Pulse absent", resourceCulture);

		internal static string Pulse_alarm_high_limit => ResourceManager.GetString("Pulse alarm high limit", resourceCulture);

		internal static string Pulse_alarm_low_limit => ResourceManager.GetString("Pulse alarm low limit", resourceCulture);

		internal static string Pulse_alarm_off => ResourceManager.GetString("Pulse alarm off", resourceCulture);

		internal static string Pulse_alarm_on => ResourceManager.GetString("Pulse alarm on", resourceCulture);

		internal static string Pulse_brachialis_ => ResourceManager.GetString("Pulse brachialis.", resourceCulture);

		internal static string Pulse_checked => ResourceManager.GetString("Pulse checked", resourceCulture);

		internal static string Pulse_femoralis => ResourceManager.GetString("Pulse femoralis", resourceCulture);

		internal static string Pulse_foot_left_ => ResourceManager.GetString("Pulse foot left.", resourceCulture);

		internal static string Pulse_foot_right_ => ResourceManager.GetString("Pulse foot right.", resourceCulture);

		internal static string Pulse_neck => ResourceManager.GetString("Pulse neck", resourceCulture);

		internal static string Pulse_radialis_ => ResourceManager.GetString("Pulse radialis.", resourceCulture);

		internal static string Pulse_radialis_brachialis_left_ => ResourceManager.GetString("Pulse radialis/brachialis left.", resourceCulture);

		internal static string Pulse_radialis_brachialis_right_ => ResourceManager.GetString("Pulse radialis/brachialis right.", resourceCulture);

		internal static string Pulse_radialis_left_ => ResourceManager.GetString("Pulse radialis left.", resourceCulture);

		internal static string Pulse_radialis_right_ => ResourceManager.GetString("Pulse radialis right.", resourceCulture);

		internal static string Pulse_strength => ResourceManager.GetString("Pulse strength", resourceCulture);

		internal static string Pulseless_VT_developed => ResourceManager.GetString("Pulseless VT developed", resourceCulture);

		internal static string PVC_RonT => ResourceManager.GetString("PVC RonT", resourceCulture);

		internal static string QRS_volume => ResourceManager.GetString("QRS volume", resourceCulture);

		internal static string Question => ResourceManager.GetString("Question", resourceCulture);

		internal static string Quinidine => ResourceManager.GetString("Quinidine", resourceCulture);

		internal static string Racemic_epinephrine => ResourceManager.GetString("Racemic epinephrine", resourceCulture);

		internal static string Radial___Brachial_pulse_check_ => ResourceManager.GetString("Radial / Brachial pulse check.", resourceCulture);

		internal static string Radial_left_pulse_check_ => ResourceManager.GetString("Radial left pulse check.", resourceCulture);

		internal static string Radial_right_pulse_check_ => ResourceManager.GetString("Radial right pulse check.", resourceCulture);

		internal static string Raised_the_patient => ResourceManager.GetString("Raised the patient", resourceCulture);

		internal static string Ramipril => ResourceManager.GetString("Ramipril", resourceCulture);

		internal static string Rectal => ResourceManager.GetString("Rectal", resourceCulture);

		internal static string Remove_mouth_to_mouth => ResourceManager.GetString("Remove mouth to mouth", resourceCulture);

		internal static string Remove_mouth_to_pocket_mask => ResourceManager.GetString("Remove mouth to pocket mask", resourceCulture);

		internal static string removed => ResourceManager.GetString("removed", resourceCulture);

		internal static string Removed_3_lead_ECG => ResourceManager.GetString("Removed 3-lead ECG", resourceCulture);

		internal static string Removed_Bag => ResourceManager.GetString("Removed Bag", resourceCulture);

		internal static string Removed_BiPAP_mask => ResourceManager.GetString("Removed BiPAP mask", resourceCulture);

		internal static string Removed_blanket => ResourceManager.GetString("Removed blanket", resourceCulture);

		internal static string Removed_BVM_mask => ResourceManager.GetString("Removed BVM mask", resourceCulture);

		internal static string Removed_capnograph => ResourceManager.GetString("Removed capnograph", resourceCulture);

		internal static string Removed_cooling_blanket => ResourceManager.GetString("Removed cooling blanket", resourceCulture);

		internal static string Removed_CPAP_mask => ResourceManager.GetString("Removed CPAP mask", resourceCulture);

		internal static string Removed_defibrillator_pads => ResourceManager.GetString("Removed defibrillator pads", resourceCulture);

		internal static string Removed_ice => ResourceManager.GetString("Removed ice", resourceCulture);

		internal static string Removed_oxygen_mask => ResourceManager.GetString("Removed oxygen mask", resourceCulture);

		internal static string Removed_pulse_oximeter => ResourceManager.GetString("Removed pulse oximeter", resourceCulture);

		internal static string Removed_space_blanket => ResourceManager.GetString("Removed space blanket", resourceCulture);

		internal static string Removed_warming_blanket => ResourceManager.GetString("Removed warming blanket", resourceCulture);

		internal static string Replay_started => ResourceManager.GetString("Replay started", resourceCulture);

		internal static string Request_blood => ResourceManager.GetString("Request blood", resourceCulture);

		internal static string Respiration_rate => ResourceManager.GetString("Respiration rate", resourceCulture);

		internal static string Response_to_defibrillation_disabled => ResourceManager.GetString("Response to defibrillation disabled", resourceCulture);

		internal static string Restart_point_reached__Replay_ended => ResourceManager.GetString("Restart point reached; Replay ended", resourceCulture);

		internal static string Reteplase => ResourceManager.GetString("Reteplase", resourceCulture);

		internal static string Retraction => ResourceManager.GetString("Retraction", resourceCulture);

		internal static string Return_of_spontaneous_circulation__ROSC_ => ResourceManager.GetString("Return of spontaneous circulation (ROSC)", resourceCulture);

		internal static string Review_12_lead_monitor => ResourceManager.GetString("Review 12 lead monitor", resourceCulture);

		internal static string Rhonchi => ResourceManager.GetString("Rhonchi", resourceCulture);

		internal static string Rhythm => ResourceManager.GetString("Rhythm", resourceCulture);

		internal static string Right => ResourceManager.GetString("Right", resourceCulture);

		internal static string Right_eyelid => ResourceManager.GetString("Right eyelid", resourceCulture);

		internal static string Right_lung_closed => ResourceManager.GetString("Right lung closed", resourceCulture);

		internal static string Right_lung_intermediate => ResourceManager.GetString("Right lung intermediate", resourceCulture);

		internal static string Right_lung_open => ResourceManager.GetString("Right lung open", resourceCulture);

		internal static string Right_lung_resistance => ResourceManager.GetString("Right lung resistance", resourceCulture);

		internal static string Right_lung_resistance_high => ResourceManager.GetString("Right lung resistance high", resourceCulture);

		internal static string Right_lung_resistance_maximal => ResourceManager.GetString("Right lung resistance maximal", resourceCulture);

		internal static string Right_lung_resistance_moderate => ResourceManager.GetString("Right lung resistance moderate", resourceCulture);

		internal static string Right_lung_resistance_normal => ResourceManager.GetString("Right lung resistance normal", resourceCulture);

		internal static string Right_lung_sound => ResourceManager.GetString("Right lung sound", resourceCulture);

		internal static string Right_pneumothorax => ResourceManager.GetString("Right pneumothorax", resourceCulture);

		internal static string Right_pneumothorax_added => ResourceManager.GetString("Right pneumothorax added", resourceCulture);

		internal static string Right_pneumothorax_removed => ResourceManager.GetString("Right pneumothorax removed", resourceCulture);

		internal static string Right_pupil_size => ResourceManager.GetString("Right pupil size", resourceCulture);

		internal static string Right_side_pneumothorax_developed => ResourceManager.GetString("Right side pneumothorax developed", resourceCulture);

		internal static string Right_sided_chest_tube_inserted => ResourceManager.GetString("Right sided chest tube inserted", resourceCulture);

		internal static string Right_sided_chest_tube_removed => ResourceManager.GetString("Right sided chest tube removed", resourceCulture);

		internal static string Ringer_s_lactate => ResourceManager.GetString("Ringer's lactate", resourceCulture);

		internal static string Rinsed_the_patient => ResourceManager.GetString("Rinsed the patient", resourceCulture);

		internal static string Rocuronium => ResourceManager.GetString("Rocuronium", resourceCulture);

		internal static string RR_alarm_high_limit => ResourceManager.GetString("RR alarm high limit", resourceCulture);

		internal static string RR_alarm_low_limit => ResourceManager.GetString("RR alarm low limit", resourceCulture);

		internal static string RR_alarm_off => ResourceManager.GetString("RR alarm off", resourceCulture);

		internal static string RR_alarm_on => ResourceManager.GetString("RR alarm on", resourceCulture);

		internal static string SAG_M => ResourceManager.GetString("SAG-M", resourceCulture);

		internal static string Salbutamol => ResourceManager.GetString("Salbutamol", resourceCulture);

		internal static string Saline => ResourceManager.GetString("Saline", resourceCulture);

		internal static string Saline_5__Dextrose => ResourceManager.GetString("Saline 5% Dextrose", resourceCulture);

		internal static string Saline_5__Dextrose_with_KCL => ResourceManager.GetString("Saline 5% Dextrose with KCL", resourceCulture);

		internal static string Saline_Hypertonic => ResourceManager.GetString("Saline Hypertonic", resourceCulture);

		internal static string Saline_with_KCL => ResourceManager.GetString("Saline with KCL", resourceCulture);

		internal static string Scenario_Comment => ResourceManager.GetString("Scenario Comment", resourceCulture);

		internal static string Scenario_halted__Manual_mode => ResourceManager.GetString("Scenario halted. Manual mode", resourceCulture);

		internal static string Scenario_started___Arg1_ => ResourceManager.GetString("Scenario started: {Arg1}", resourceCulture);

		internal static string Scopolamine => ResourceManager.GetString("Scopolamine", resourceCulture);

		internal static string Secondary_ECG_lead => ResourceManager.GetString("Secondary ECG lead", resourceCulture);

		internal static string seconds => ResourceManager.GetString("seconds", resourceCulture);

		internal static string See_saw => ResourceManager.GetString("See saw", resourceCulture);

		internal static string SEV_alarm_high_limit => ResourceManager.GetString("SEV alarm high limit", resourceCulture);

		internal static string SEV_alarm_low_limit => ResourceManager.GetString("SEV alarm low limit", resourceCulture);

		internal static string Severe_monitor_alarm => ResourceManager.GetString("Severe monitor alarm", resourceCulture);

		internal static string Severe_spinal_lesion_occurred => ResourceManager.GetString("Severe spinal lesion occurred", resourceCulture);

		internal static string Shake_and_shout => ResourceManager.GetString("Shake and shout", resourceCulture);

		internal static string Shallow => ResourceManager.GetString("Shallow", resourceCulture);

		internal static string Shocks_to_conversion => ResourceManager.GetString("Shocks to conversion", resourceCulture);

		internal static string Showed_ECG_help => ResourceManager.GetString("Showed ECG help", resourceCulture);

		internal static string Simulation_ended___Go_to_Debrief => ResourceManager.GetString("Simulation ended - Go to Debrief", resourceCulture);

		internal static string Simulation_paused => ResourceManager.GetString("Simulation paused", resourceCulture);

		internal static string Simulation_resumed => ResourceManager.GetString("Simulation resumed", resourceCulture);

		internal static string Sinus_Rhythm => ResourceManager.GetString("Sinus Rhythm", resourceCulture);

		internal static string Sinus_Rhythm__Post_Ischemia => ResourceManager.GetString("Sinus Rhythm, Post Ischemia", resourceCulture);

		internal static string Sinus_Rhythm_with_Ischemia => ResourceManager.GetString("Sinus Rhythm with Ischemia", resourceCulture);

		internal static string Sinus_with_Anterior_AMI__Late => ResourceManager.GetString("Sinus with Anterior AMI, Late", resourceCulture);

		internal static string Sinus_with_Anterior_AMI__ST_elevation => ResourceManager.GetString("Sinus with Anterior AMI, ST elevation", resourceCulture);

		internal static string Sinus_with_Hyperkalemia => ResourceManager.GetString("Sinus with Hyperkalemia", resourceCulture);

		internal static string Sinus_with_Inferior_AMI__ST_elevation => ResourceManager.GetString("Sinus with Inferior AMI, ST elevation", resourceCulture);

		internal static string Sinus_with_LBBB => ResourceManager.GetString("Sinus with LBBB", resourceCulture);

		internal static string Sinus_with_Left_Ventricular_Hypertrophy => ResourceManager.GetString("Sinus with Left Ventricular Hypertrophy", resourceCulture);

		internal static string Sinus_with_prolonged_QT_time => ResourceManager.GetString("Sinus with prolonged QT time", resourceCulture);

		internal static string Sinus_with_RBBB => ResourceManager.GetString("Sinus with RBBB", resourceCulture);

		internal static string Sinus_with_right_axis_deviation => ResourceManager.GetString("Sinus with right axis deviation", resourceCulture);

		internal static string Sinus_with_right_ventricular_hypertrophy => ResourceManager.GetString("Sinus with right ventricular hypertrophy", resourceCulture);

		internal static string Sinus_WPW => ResourceManager.GetString("Sinus WPW", resourceCulture);

		internal static string slow => ResourceManager.GetString("slow", resourceCulture);

		internal static string small => ResourceManager.GetString("small", resourceCulture);

		internal static string Sodium_bicarbonate => ResourceManager.GetString("Sodium bicarbonate", resourceCulture);

		internal static string Sodium_Nitrite => ResourceManager.GetString("Sodium Nitrite", resourceCulture);

		internal static string Sodium_nitroprusside => ResourceManager.GetString("Sodium nitroprusside", resourceCulture);

		internal static string Sodium_polystyrene => ResourceManager.GetString("Sodium polystyrene", resourceCulture);

		internal static string Sodium_thiosulfate => ResourceManager.GetString("Sodium thiosulfate", resourceCulture);

		internal static string Sotalol => ResourceManager.GetString("Sotalol", resourceCulture);

		internal static string Sound_upper_airway => ResourceManager.GetString("Sound upper airway", resourceCulture);

		internal static string Sound_volume_bowel => ResourceManager.GetString("Sound volume bowel", resourceCulture);

		internal static string Sound_volume_heart => ResourceManager.GetString("Sound volume heart", resourceCulture);

		internal static string Sound_volume_Korotkoff => ResourceManager.GetString("Sound volume Korotkoff", resourceCulture);

		internal static string Sound_volume_left_lung => ResourceManager.GetString("Sound volume left lung", resourceCulture);

		internal static string Sound_volume_right_lung => ResourceManager.GetString("Sound volume right lung", resourceCulture);

		internal static string Sound_volume_vocal => ResourceManager.GetString("Sound volume vocal", resourceCulture);

		internal static string Speed_block => ResourceManager.GetString("Speed block", resourceCulture);

		internal static string Spinal_backboard => ResourceManager.GetString("Spinal backboard", resourceCulture);

		internal static string SpO2 => ResourceManager.GetString("SpO2", resourceCulture);

		internal static string SpO2_alarm_desaturation_limit => ResourceManager.GetString("SpO2 alarm desaturation limit", resourceCulture);

		internal static string SpO2_alarm_high_limit => ResourceManager.GetString("SpO2 alarm high limit", resourceCulture);

		internal static string SpO2_alarm_low_limit => ResourceManager.GetString("SpO2 alarm low limit", resourceCulture);

		internal static string SpO2_alarm_off => ResourceManager.GetString("SpO2 alarm off", resourceCulture);

		internal static string SpO2_alarm_on => ResourceManager.GetString("SpO2 alarm on", resourceCulture);

		internal static string SpO2_probe_attached => ResourceManager.GetString("SpO2 probe attached", resourceCulture);

		internal static string SpO2_probe_detached => ResourceManager.GetString("SpO2 probe detached", resourceCulture);

		internal static string SpO2_tone_modulation_off => ResourceManager.GetString("SpO2 tone modulation off", resourceCulture);

		internal static string SpO2_tone_modulation_on => ResourceManager.GetString("SpO2 tone modulation on", resourceCulture);

		internal static string Spray => ResourceManager.GetString("Spray", resourceCulture);

		internal static string Sternal_rub_performed => ResourceManager.GetString("Sternal rub performed", resourceCulture);

		internal static string Stills_Murmur => ResourceManager.GetString("Stills Murmur", resourceCulture);

		internal static string Stomach_Distension => ResourceManager.GetString("Stomach Distension", resourceCulture);

		internal static string Stomach_distention => ResourceManager.GetString("Stomach distention", resourceCulture);

		internal static string Stomach_distention_disabled => ResourceManager.GetString("Stomach distention disabled", resourceCulture);

		internal static string Stomach_distention_enabled => ResourceManager.GetString("Stomach distention enabled", resourceCulture);

		internal static string Stomach_distention_released => ResourceManager.GetString("Stomach distention released", resourceCulture);

		internal static string Stomach_rise => ResourceManager.GetString("Stomach rise", resourceCulture);

		internal static string Stop_lower_bleeding_with_direct_pressure => ResourceManager.GetString("Stop lower bleeding with direct pressure", resourceCulture);

		internal static string Stop_lower_bleeding_with_direct_pressure_removed => ResourceManager.GetString("Stop lower bleeding with direct pressure removed", resourceCulture);

		internal static string Stop_lower_bleeding_with_dressing => ResourceManager.GetString("Stop lower bleeding with dressing", resourceCulture);

		internal static string Stop_lower_bleeding_with_dressing_removed => ResourceManager.GetString("Stop lower bleeding with dressing removed", resourceCulture);

		internal static string Stop_lower_bleeding_with_pliers => ResourceManager.GetString("Stop lower bleeding with pliers", resourceCulture);

		internal static string Stop_lower_bleeding_with_pliers_removed => ResourceManager.GetString("Stop lower bleeding with pliers removed", resourceCulture);

		internal static string Stop_lower_bleeding_with_tourniquet => ResourceManager.GetString("Stop lower bleeding with tourniquet", resourceCulture);

		internal static string Stop_lower_bleeding_with_tourniquet_removed => ResourceManager.GetString("Stop lower bleeding with tourniquet removed", resourceCulture);

		internal static string Stop_upper_bleeding_with_direct_pressure => ResourceManager.GetString("Stop upper bleeding with direct pressure", resourceCulture);

		internal static string Stop_upper_bleeding_with_direct_pressure_removed => ResourceManager.GetString("Stop upper bleeding with direct pressure removed", resourceCulture);

		internal static string Stop_upper_bleeding_with_dressing => ResourceManager.GetString("Stop upper bleeding with dressing", resourceCulture);

		internal static string Stop_upper_bleeding_with_dressing_removed => ResourceManager.GetString("Stop upper bleeding with dressing removed", resourceCulture);

		internal static string Stop_upper_bleeding_with_pliers => ResourceManager.GetString("Stop upper bleeding with pliers", resourceCulture);

		internal static string Stop_upper_bleeding_with_pliers_removed => ResourceManager.GetString("Stop upper bleeding with pliers removed", resourceCulture);

		internal static string Stop_upper_bleeding_with_tourniquet => ResourceManager.GetString("Stop upper bleeding with tourniquet", resourceCulture);

		internal static string Stop_upper_bleeding_with_tourniquet_removed => ResourceManager.GetString("Stop upper bleeding with tourniquet removed", resourceCulture);

		internal static string Stopped_bleeding => ResourceManager.GetString("Stopped bleeding", resourceCulture);

		internal static string Stopped_recording => ResourceManager.GetString("Stopped recording", resourceCulture);

		internal static string Stopped_release_of_CO2_on_the_manikin => ResourceManager.GetString("Stopped release of CO2 on the manikin", resourceCulture);

		internal static string Stopped_ventilation => ResourceManager.GetString("Stopped ventilation", resourceCulture);

		internal static string Streptokinase => ResourceManager.GetString("Streptokinase", resourceCulture);

		internal static string Stridor => ResourceManager.GetString("Stridor", resourceCulture);

		internal static string Subcutaneous => ResourceManager.GetString("Subcutaneous", resourceCulture);

		internal static string Succhinylcholine => ResourceManager.GetString("Succhinylcholine", resourceCulture);

		internal static string Succinylcholine_1_5_mg_kg => ResourceManager.GetString("Succinylcholine 1.5 mg/kg", resourceCulture);

		internal static string Suction => ResourceManager.GetString("Suction", resourceCulture);

		internal static string Suction_performed => ResourceManager.GetString("Suction performed", resourceCulture);

		internal static string supplemental_oxygen => ResourceManager.GetString("supplemental oxygen", resourceCulture);

		internal static string Supraventricular_Tachycardia__SVT_ => ResourceManager.GetString("Supraventricular Tachycardia (SVT)", resourceCulture);

		internal static string Surgical_cricothyrotomy_performed => ResourceManager.GetString("Surgical cricothyrotomy performed", resourceCulture);

		internal static string Suxamethonium => ResourceManager.GetString("Suxamethonium", resourceCulture);

		internal static string SVES => ResourceManager.GetString("SVES", resourceCulture);

		internal static string Sweat_secretion => ResourceManager.GetString("Sweat secretion", resourceCulture);

		internal static string Syrup_of_ipecac => ResourceManager.GetString("Syrup of ipecac", resourceCulture);

		internal static string System_pulse => ResourceManager.GetString("System pulse", resourceCulture);

		internal static string Systolic_murmur => ResourceManager.GetString("Systolic murmur", resourceCulture);

		internal static string T_alarm_high_limit => ResourceManager.GetString("T alarm high limit", resourceCulture);

		internal static string T_alarm_low_limit => ResourceManager.GetString("T alarm low limit", resourceCulture);

		internal static string T_blood => ResourceManager.GetString("T blood", resourceCulture);

		internal static string T_blood_alarm_off => ResourceManager.GetString("T blood alarm off", resourceCulture);

		internal static string T_blood_alarm_on => ResourceManager.GetString("T blood alarm on", resourceCulture);

		internal static string T_peri => ResourceManager.GetString("T peri", resourceCulture);

		internal static string T_peri_alarm_high_limit => ResourceManager.GetString("T peri alarm high limit", resourceCulture);

		internal static string T_peri_alarm_low_limit => ResourceManager.GetString("T peri alarm low limit", resourceCulture);

		internal static string T_peri_alarm_off => ResourceManager.GetString("T peri alarm off", resourceCulture);

		internal static string T_peri_alarm_on => ResourceManager.GetString("T peri alarm on", resourceCulture);

		internal static string T_peri_off => ResourceManager.GetString("T peri off", resourceCulture);

		internal static string T_peri_on => ResourceManager.GetString("T peri on", resourceCulture);

		internal static string Tablet => ResourceManager.GetString("Tablet", resourceCulture);

		internal static string TACHY__Pulse_ => ResourceManager.GetString("TACHY (Pulse)", resourceCulture);

		internal static string Tapped_and_shouted => ResourceManager.GetString("Tapped and shouted", resourceCulture);

		internal static string Tblood => ResourceManager.GetString("Tblood", resourceCulture);

		internal static string Temperature_checked__Temp => ResourceManager.GetString("Temperature checked. Temp", resourceCulture);

		internal static string Tenecteplase => ResourceManager.GetString("Tenecteplase", resourceCulture);

		internal static string Terbutaline => ResourceManager.GetString("Terbutaline", resourceCulture);

		internal static string Tetanus_Immunoglobulin => ResourceManager.GetString("Tetanus Immunoglobulin", resourceCulture);

		internal static string Tetanus_toxoid => ResourceManager.GetString("Tetanus toxoid", resourceCulture);

		internal static string The_patient_can_t_swallow_the_medication_ => ResourceManager.GetString("The patient can't swallow the medication.", resourceCulture);

		internal static string Thiamine => ResourceManager.GetString("Thiamine", resourceCulture);

		internal static string Thiopental => ResourceManager.GetString("Thiopental", resourceCulture);

		internal static string thorax => ResourceManager.GetString("thorax", resourceCulture);

		internal static string Threshold => ResourceManager.GetString("Threshold", resourceCulture);

		internal static string Thrombocytes => ResourceManager.GetString("Thrombocytes", resourceCulture);

		internal static string Ticlopidine => ResourceManager.GetString("Ticlopidine", resourceCulture);

		internal static string Time => ResourceManager.GetString("Time", resourceCulture);

		internal static string Tirofiban => ResourceManager.GetString("Tirofiban", resourceCulture);

		internal static string TOF => ResourceManager.GetString("TOF", resourceCulture);

		internal static string TOF__ => ResourceManager.GetString("TOF %", resourceCulture);

		internal static string TOF_measured__TOF => ResourceManager.GetString("TOF measured. TOF", resourceCulture);

		internal static string TOF_repetition_time => ResourceManager.GetString("TOF repetition time", resourceCulture);

		internal static string Tongue => ResourceManager.GetString("Tongue", resourceCulture);

		internal static string Tongue_edema => ResourceManager.GetString("Tongue edema", resourceCulture);

		internal static string Tongue_edema_maximum => ResourceManager.GetString("Tongue edema maximum", resourceCulture);

		internal static string Tongue_edema_medium => ResourceManager.GetString("Tongue edema medium", resourceCulture);

		internal static string Tongue_edema_normal => ResourceManager.GetString("Tongue edema normal", resourceCulture);

		internal static string Tongue_edema_small => ResourceManager.GetString("Tongue edema small", resourceCulture);

		internal static string Tongue_normal => ResourceManager.GetString("Tongue normal", resourceCulture);

		internal static string Tonic => ResourceManager.GetString("Tonic", resourceCulture);

		internal static string Tonic_Clonic => ResourceManager.GetString("Tonic-Clonic", resourceCulture);

		internal static string Torsade_de_Pointes => ResourceManager.GetString("Torsade de Pointes", resourceCulture);

		internal static string Torso_motion => ResourceManager.GetString("Torso motion", resourceCulture);

		internal static string Torso_motion_fast => ResourceManager.GetString("Torso motion fast", resourceCulture);

		internal static string Torso_motion_off => ResourceManager.GetString("Torso motion off", resourceCulture);

		internal static string Torso_motion_slow => ResourceManager.GetString("Torso motion slow", resourceCulture);

		internal static string Total_blood_loss => ResourceManager.GetString("Total blood loss", resourceCulture);

		internal static string Tperi => ResourceManager.GetString("Tperi", resourceCulture);

		internal static string Tracheal => ResourceManager.GetString("Tracheal", resourceCulture);

		internal static string Tracheal_suctioning_for_culture => ResourceManager.GetString("Tracheal suctioning for culture", resourceCulture);

		internal static string Trend_continued___Arg1_ => ResourceManager.GetString("Trend continued: {Arg1}", resourceCulture);

		internal static string Trend_paused___Arg1_ => ResourceManager.GetString("Trend paused: {Arg1}", resourceCulture);

		internal static string Trend_started___Arg1_ => ResourceManager.GetString("Trend started: {Arg1}", resourceCulture);

		internal static string Trend_stopped___Arg1_ => ResourceManager.GetString("Trend stopped: {Arg1}", resourceCulture);

		internal static string Trismus => ResourceManager.GetString("Trismus", resourceCulture);

		internal static string Trismus_off => ResourceManager.GetString("Trismus off", resourceCulture);

		internal static string Trismus_on => ResourceManager.GetString("Trismus on", resourceCulture);

		internal static string Troponin_test => ResourceManager.GetString("Troponin test", resourceCulture);

		internal static string Tube_secured => ResourceManager.GetString("Tube secured", resourceCulture);

		internal static string Tube_withdrawn => ResourceManager.GetString("Tube withdrawn", resourceCulture);

		internal static string Two_person_mask_ventilation => ResourceManager.GetString("Two person mask ventilation", resourceCulture);

		internal static string Two_person_ventilation => ResourceManager.GetString("Two person ventilation", resourceCulture);

		internal static string Ulcerative_Colitis => ResourceManager.GetString("Ulcerative Colitis", resourceCulture);

		internal static string Ultrasound_examination_performed => ResourceManager.GetString("Ultrasound examination performed", resourceCulture);

		internal static string Ultrasound_hand_held => ResourceManager.GetString("Ultrasound hand held", resourceCulture);

		internal static string Unifocal_PVC => ResourceManager.GetString("Unifocal PVC", resourceCulture);

		internal static string Unknown => ResourceManager.GetString("Unknown", resourceCulture);

		internal static string Upper_airways_completely_closed => ResourceManager.GetString("Upper airways completely closed", resourceCulture);

		internal static string upper_arm => ResourceManager.GetString("upper arm", resourceCulture);

		internal static string Upper_bleeding_ => ResourceManager.GetString("Upper bleeding,", resourceCulture);

		internal static string Urinary_catheter_inserted => ResourceManager.GetString("Urinary catheter inserted", resourceCulture);

		internal static string Urinary_catheter_placed => ResourceManager.GetString("Urinary catheter placed", resourceCulture);

		internal static string Urinary_catheter_removed => ResourceManager.GetString("Urinary catheter removed", resourceCulture);

		internal static string Urine_flow => ResourceManager.GetString("Urine flow", resourceCulture);

		internal static string Urine_output_checked__Total_urine_volume => ResourceManager.GetString("Urine output checked. Total urine volume", resourceCulture);

		internal static string Use_EDD => ResourceManager.GetString("Use EDD", resourceCulture);

		internal static string Used_EDD => ResourceManager.GetString("Used EDD", resourceCulture);

		internal static string Valsalva_maneuver_performed => ResourceManager.GetString("Valsalva maneuver performed", resourceCulture);

		internal static string VAS => ResourceManager.GetString("VAS", resourceCulture);

		internal static string Vasopressin => ResourceManager.GetString("Vasopressin", resourceCulture);

		internal static string Vecuronium => ResourceManager.GetString("Vecuronium", resourceCulture);

		internal static string venous => ResourceManager.GetString("venous", resourceCulture);

		internal static string Venous_blood_sample => ResourceManager.GetString("Venous blood sample", resourceCulture);

		internal static string Venous_blood_sample_taken => ResourceManager.GetString("Venous blood sample taken", resourceCulture);

		internal static string Ventilation_rate => ResourceManager.GetString("Ventilation rate", resourceCulture);

		internal static string Ventilations_started => ResourceManager.GetString("Ventilations started", resourceCulture);

		internal static string Ventilations_stopped => ResourceManager.GetString("Ventilations stopped", resourceCulture);

		internal static string Ventricular_Fibrillation__VF_ => ResourceManager.GetString("Ventricular Fibrillation (VF)", resourceCulture);

		internal static string Ventricular_Septal_Defect => ResourceManager.GetString("Ventricular Septal Defect", resourceCulture);

		internal static string Ventricular_Standstill => ResourceManager.GetString("Ventricular Standstill", resourceCulture);

		internal static string Ventricular_Tachycardia__VT_ => ResourceManager.GetString("Ventricular Tachycardia (VT)", resourceCulture);

		internal static string Verapamil => ResourceManager.GetString("Verapamil", resourceCulture);

		internal static string VF_as_complication_of_fibrinolytics => ResourceManager.GetString("VF as complication of fibrinolytics", resourceCulture);

		internal static string VF_developed => ResourceManager.GetString("VF developed", resourceCulture);

		internal static string VF_due_to_acidosis_developed => ResourceManager.GetString("VF due to acidosis developed", resourceCulture);

		internal static string VF_due_to_extreme_bradycardia_developed => ResourceManager.GetString("VF due to extreme bradycardia developed", resourceCulture);

		internal static string VF_due_to_high_plasma_adrenaline_developed => ResourceManager.GetString("VF due to high plasma adrenaline developed", resourceCulture);

		internal static string VF_due_to_high_plasma_potassium => ResourceManager.GetString("VF due to high plasma potassium", resourceCulture);

		internal static string VF_due_to_hypothermia_developed => ResourceManager.GetString("VF due to hypothermia developed", resourceCulture);

		internal static string VF_due_to_hypoxia_developed => ResourceManager.GetString("VF due to hypoxia developed", resourceCulture);

		internal static string View_arterial_blood_analysis => ResourceManager.GetString("View arterial blood analysis", resourceCulture);

		internal static string View_CSF => ResourceManager.GetString("View CSF", resourceCulture);

		internal static string View_patient_information => ResourceManager.GetString("View patient information", resourceCulture);

		internal static string View_troponin_test => ResourceManager.GetString("View troponin test", resourceCulture);

		internal static string View_venous_blood_analysis => ResourceManager.GetString("View venous blood analysis", resourceCulture);

		internal static string View_x_ray => ResourceManager.GetString("View x-ray", resourceCulture);

		internal static string Vocal_sound => ResourceManager.GetString("Vocal sound", resourceCulture);

		internal static string Vocal_sound_stopping => ResourceManager.GetString("Vocal sound stopping", resourceCulture);

		internal static string Volume_Infusion => ResourceManager.GetString("Volume Infusion", resourceCulture);

		internal static string Voluven => ResourceManager.GetString("Voluven", resourceCulture);

		internal static string Vomited_and_deteriorated => ResourceManager.GetString("Vomited and deteriorated", resourceCulture);

		internal static string Warm_Ringer_s_lactate => ResourceManager.GetString("Warm Ringer's lactate", resourceCulture);

		internal static string Warm_saline => ResourceManager.GetString("Warm saline", resourceCulture);

		internal static string Warmed_and_humidified_the_oxygen_off => ResourceManager.GetString("Warmed and humidified the oxygen off", resourceCulture);

		internal static string Warmed_and_humidified_the_oxygen_on => ResourceManager.GetString("Warmed and humidified the oxygen on", resourceCulture);

		internal static string Water_given => ResourceManager.GetString("Water given", resourceCulture);

		internal static string Web_camera_recording_restarted => ResourceManager.GetString("Web camera recording restarted", resourceCulture);

		internal static string Web_camera_recording_resumed => ResourceManager.GetString("Web camera recording resumed", resourceCulture);

		internal static string Web_camera_recording_started => ResourceManager.GetString("Web camera recording started", resourceCulture);

		internal static string Wedge_measurement => ResourceManager.GetString("Wedge measurement", resourceCulture);

		internal static string Wedge_pressure => ResourceManager.GetString("Wedge pressure", resourceCulture);

		internal static string Weight => ResourceManager.GetString("Weight", resourceCulture);

		internal static string Wheezes => ResourceManager.GetString("Wheezes", resourceCulture);

		internal static string Wheezing => ResourceManager.GetString("Wheezing", resourceCulture);

		internal static string wide_open => ResourceManager.GetString("wide open", resourceCulture);

		internal static string Wrong_Analgesic_Dose_Given => ResourceManager.GetString("Wrong Analgesic Dose Given", resourceCulture);

		internal static string Wrong_Induction_Dose_Given => ResourceManager.GetString("Wrong Induction Dose Given", resourceCulture);

		internal static string Wrong_Inhalational_Dose_Given => ResourceManager.GetString("Wrong Inhalational Dose Given", resourceCulture);

		internal static string Wrong_Other_Dose_Given => ResourceManager.GetString("Wrong Other Dose Given", resourceCulture);

		internal static string Wrong_Paralytic_Dose_Given => ResourceManager.GetString("Wrong Paralytic Dose Given", resourceCulture);

		internal static string Wrong_Vasoactive_Dose_Given => ResourceManager.GetString("Wrong Vasoactive Dose Given", resourceCulture);

		internal static string WrongDose => ResourceManager.GetString("WrongDose", resourceCulture);

		internal static string X_Ray_displayed => ResourceManager.GetString("X-Ray displayed", resourceCulture);

		internal static string X_ray_images_ordered => ResourceManager.GetString("X-ray images ordered", resourceCulture);

		internal static string X_ray_images_ordered_for_abdominal_region => ResourceManager.GetString("X-ray images ordered for abdominal region", resourceCulture);

		internal static string X_ray_images_ordered_for_cervical_region => ResourceManager.GetString("X-ray images ordered for cervical region", resourceCulture);

		internal static string X_ray_images_ordered_for_chest_region => ResourceManager.GetString("X-ray images ordered for chest region", resourceCulture);

		internal static string X_ray_images_ordered_for_lower_arm_region => ResourceManager.GetString("X-ray images ordered for lower arm region", resourceCulture);

		internal static string X_ray_images_ordered_for_lower_leg_region => ResourceManager.GetString("X-ray images ordered for lower leg region", resourceCulture);

		internal static string X_ray_images_ordered_for_pelvis_region => ResourceManager.GetString("X-ray images ordered for pelvis region", resourceCulture);

		internal static string X_ray_images_ordered_for_upper_arm_region => ResourceManager.GetString("X-ray images ordered for upper arm region", resourceCulture);

		internal static string X_ray_images_ordered_for_upper_leg_region => ResourceManager.GetString("X-ray images ordered for upper leg region", resourceCulture);

		internal static string X_Ray_presented => ResourceManager.GetString("X-Ray presented", resourceCulture);

		internal Translations()
		{
		}
	}
}
