/*
 * Builds and returns a new table that pairs each legacy event-log tag name with a C instance,
 * using one static method of the partial ConvertLegacyEventLog class. The table is filled by a
 * long run of Add calls, grouped under banner comments: ignored tags, simulation and trend events,
 * monitor settings, ABC, drug, transfer and airway events, patient state responses, and comments.
 * Each entry sets t. Where needed it also sets text, map, mapDefault, start or p. Every call
 * allocates a fresh dictionary and fresh C and map instances, so two calls share no objects, and a
 * caller may change its copy without affecting later calls.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Dramevan
{
    public partial class ConvertLegacyEventLog
    {
        /// <summary>
        /// Takes no arguments, and the set of keys is fixed in this code. A tag that is not added
        /// here has no entry, so reading it with the indexer throws KeyNotFoundException, while
        /// TryGetValue returns false. Adding a tag means adding one more Add line anywhere in the
        /// body, because Dictionary lookups do not depend on insertion order. Dictionary also does
        /// not promise that enumeration follows insertion order, so the grouping below is for
        /// readers only.
        /// </summary>
        static Dictionary<string /* TagName */, C> makeElementInfo()
        {
            // The dictionary uses the default string comparer, so keys match ordinally and
            // case-sensitively. For example, "airwayChestRise", "Airway" and "AirwayHandlerStart"
            // are three unrelated keys, and a tag spelled "hr" would not find the "HR" entry. Each
            // Add throws ArgumentException when its key is already present. A repeated tag
            // anywhere in this list therefore makes every call fail before the return is reached.
            var info = new Dictionary<string /* TagName */, C>();
            //########################### ignored tags ########################################
            info.Add("Systolic", new C { t = C.T.Ignore });
            // Same settings as "Systolic"; only the key tells the two apart.
            info.Add("Diastolic", new C { t = C.T.Ignore });

            //########################### simulation events ####################################
            info.Add("FastForwardStart", new C { t = C.T.FastForward });
            // Identical to the entry above; changing one without the other makes the pair diverge.
            info.Add("FastForwardStop", new C { t = C.T.FastForward });
            // The stop, pause, continue and halt tags use t = C.T.InstructorFeedback with a fixed
            // English phrase in text. The phrase is stored exactly as written, so any change here
            // changes the stored string.
            info.Add("ScenarioStop", new C { text = "Simulation ended - Go to Debrief", t = C.T.InstructorFeedback });
            // Same t as ScenarioStop; only the text differs.
            info.Add("ScenarioPause", new C { text = "Simulation paused", t = C.T.InstructorFeedback });
            // Paired with ScenarioPause through its text only; the two records share nothing else
            // that marks them as a pair.
            info.Add("ScenarioContinue", new C { text = "Simulation resumed", t = C.T.InstructorFeedback });
            // Uses the same t value as the three entries above.
            info.Add("ScenarioHalt", new C { text = "Scenario halted. Manual mode", t = C.T.InstructorFeedback });
            // ScenarioStart is the only scenario tag given C.T.InstructorFeedbackArg1; its four
            // siblings above use C.T.InstructorFeedback. Moving an entry between the two values
            // changes which t its record carries.
            info.Add("ScenarioStart", new C { text = "Scenario started", t = C.T.InstructorFeedbackArg1 });

            //########################### trend events #########################################
            info.Add("HandlerStart", new C { text = "Handler started", t = C.T.InstructorFeedbackArg1 });
            // Start and stop of the same handler are separate keys with separate records.
            info.Add("HandlerStop", new C { text = "Handler stopped", t = C.T.InstructorFeedbackArg1 });
            // The trend tags follow the same pattern as the handler tags above: one key per state,
            // each with its own phrase.
            info.Add("TrendStart", new C { text = "Trend started", t = C.T.InstructorFeedbackArg1 });
            // "Trend paused" and the next entry's "Trend continued" differ from the scenario
            // wording "Simulation paused"/"Simulation resumed"; each string is independent.
            info.Add("TrendPause", new C { text = "Trend paused", t = C.T.InstructorFeedbackArg1 });
            // Continue has its own key; it does not reuse the start entry.
            info.Add("TrendContinue", new C { text = "Trend continued", t = C.T.InstructorFeedbackArg1 });
            // Last of the trend state tags.
            info.Add("TrendStop", new C { text = "Trend stopped", t = C.T.InstructorFeedbackArg1 });
            // The phrase does not repeat the tag name: "DrugHandler" is stored as "Medication
            // handler".
            info.Add("DrugHandlerStart", new C { text = "Medication handler started", t = C.T.InstructorFeedbackArg1 });
            // Stop counterpart of DrugHandlerStart, with the same t.
            info.Add("DrugHandlerStop", new C { text = "Medication handler stopped", t = C.T.InstructorFeedbackArg1 });
            // "AirwayHandler" tags store "ABC handler" in their text, so searching the stored
            // strings for "Airway" will not find them.
            info.Add("AirwayHandlerStart", new C { text = "ABC handler started", t = C.T.InstructorFeedbackArg1 });
            // Stop counterpart of AirwayHandlerStart.
            info.Add("AirwayHandlerStop", new C { text = "ABC handler stopped", t = C.T.InstructorFeedbackArg1 });
            // "VocalSoundHandler" tags store "Misc. handler" in their text; the key and the phrase
            // do not share words.
            info.Add("VocalSoundHandlerStart", new C { text = "Misc. handler started", t = C.T.InstructorFeedbackArg1 });
            // Stop counterpart of VocalSoundHandlerStart.
            info.Add("VocalSoundHandlerStop", new C { text = "Misc. handler stopped", t = C.T.InstructorFeedbackArg1 });
            // "Frame" also uses C.T.InstructorFeedbackArg1, the same t as the handler and trend
            // tags.
            info.Add("Frame", new C { text = "Frame entered", t = C.T.InstructorFeedbackArg1 });
            // The only entry in the table that uses C.T.VideoInstructorFeedback.
            info.Add("DRAMEVANRecording", new C { text = "DRAMEVAN video recording started", t = C.T.VideoInstructorFeedback });

            //########################### file open message ########################################
            info.Add("MonitorABPUpperSyst", new C { text = "ABP systolic alarm high limit", t = C.T.EventValue });
            info.Add("MonitorABPUpperDiast", new C { text = "ABP diastolic alarm high limit", t = C.T.EventValue });
            info.Add("MonitorABPUpperMean", new C { text = "ABP mean alarm high limit", t = C.T.EventValue });
            info.Add("MonitorABPLowerSyst", new C { text = "ABP systolic alarm low limit", t = C.T.EventValue });
            info.Add("MonitorABPLowerDiast", new C { text = "ABP diastolic alarm low limit", t = C.T.EventValue });
            info.Add("MonitorABPLowerMean", new C { text = "ABP mean alarm low limit", t = C.T.EventValue });
            // Alarm-source tags exist for ABP, NBP and PAP only.
            info.Add("MonitorABPAlarmSource", new C { text = "ABP alarm source", t = C.T.EventValue });
            // For ABP, the bare Upper/Lower suffix names the scale entries, not the alarm limits.
            info.Add("MonitorABPUpper", new C { text = "ABP upper scale", t = C.T.EventValue });
            info.Add("MonitorABPLower", new C { text = "ABP lower scale", t = C.T.EventValue });

            // CVP uses the opposite naming from ABP. Here bare Upper/Lower are the alarm limits,
            // and the scale entries carry an extra "Scale" suffix.
            info.Add("MonitorCVPUpper", new C { text = "CVP alarm high limit", t = C.T.EventValue });
            info.Add("MonitorCVPLower", new C { text = "CVP alarm low limit", t = C.T.EventValue });
            // The explicit "Scale" suffix keeps these keys distinct from the alarm-limit keys just
            // above.
            info.Add("MonitorCVPUpperScale", new C { text = "CVP upper scale", t = C.T.EventValue });
            info.Add("MonitorCVPLowerScale", new C { text = "CVP lower scale", t = C.T.EventValue });

            // ICP has only high and low alarm limits and no scale entries.
            info.Add("MonitorICPUpper", new C { text = "ICP alarm high limit", t = C.T.EventValue });
            info.Add("MonitorICPLower", new C { text = "ICP alarm low limit", t = C.T.EventValue });

            // SpO2 adds a desaturation-limit tag next to its high and low limits.
            info.Add("MonitorSPO2Upper", new C { text = "SpO2 alarm high limit", t = C.T.EventValue });
            info.Add("MonitorSPO2Lower", new C { text = "SpO2 alarm low limit", t = C.T.EventValue });
            // The only desaturation-limit tag in the table.
            info.Add("MonitorSPO2DesaturationLimit", new C { text = "SpO2 alarm desaturation limit", t = C.T.EventValue });

            // Pulse has high and low alarm limits plus a source tag.
            info.Add("MonitorPulseUpper", new C { text = "Pulse alarm high limit", t = C.T.EventValue });
            info.Add("MonitorPulseLower", new C { text = "Pulse alarm low limit", t = C.T.EventValue });
            // The source tag stores "System pulse" as its text, not a limit phrase.
            info.Add("MonitorPulseSource", new C { text = "System pulse", t = C.T.EventValue });

            // The respiration tags store "RR" in their text, and the apnea tag stores "Apnea alarm
            // time".
            info.Add("MonitorRespirationUpper", new C { text = "RR alarm high limit", t = C.T.EventValue });
            info.Add("MonitorRespirationLower", new C { text = "RR alarm low limit", t = C.T.EventValue });
            // A time setting, unlike the limit entries around it.
            info.Add("MonitorRespirationApneaTime", new C { text = "Apnea alarm time", t = C.T.EventValue });

            // pH has only high and low alarm limits.
            info.Add("MonitorPhUpper", new C { text = "pH alarm high limit", t = C.T.EventValue });
            info.Add("MonitorPhLower", new C { text = "pH alarm low limit", t = C.T.EventValue });

            // In the CO2 family, etCO2 has both limits and imCO2 only a high limit.
            info.Add("MonitorETCO2Upper", new C { text = "etCO2 alarm high limit", t = C.T.EventValue });
            info.Add("MonitorETCO2Lower", new C { text = "etCO2 alarm low limit", t = C.T.EventValue });
            info.Add("MonitorIMCO2Upper", new C { text = "imCO2 alarm high limit", t = C.T.EventValue });
            // Despite the Upper suffix, this key stores "CO2 scale".
            info.Add("MonitorCO2Upper", new C { text = "CO2 scale", t = C.T.EventValue });

            // NBP follows the ABP pattern of systolic, diastolic and mean limits plus an alarm
            // source. It has no Upper/Lower scale keys.
            info.Add("MonitorNBPUpperSyst", new C { text = "NBP systolic alarm high limit", t = C.T.EventValue });
            info.Add("MonitorNBPUpperDiast", new C { text = "NBP diastolic alarm high limit", t = C.T.EventValue });
            info.Add("MonitorNBPUpperMean", new C { text = "NBP mean alarm high limit", t = C.T.EventValue });
            info.Add("MonitorNBPLowerSyst", new C { text = "NBP systolic alarm low limit", t = C.T.EventValue });
            info.Add("MonitorNBPLowerDiast", new C { text = "NBP diastolic alarm low limit", t = C.T.EventValue });
            info.Add("MonitorNBPLowerMean", new C { text = "NBP mean alarm low limit", t = C.T.EventValue });
            info.Add("MonitorNBPAlarmSource", new C { text = "NBP alarm source", t = C.T.EventValue });
            // HR limits are separate keys from the pulse limits above, with their own phrases.
            info.Add("MonitorHRUpper", new C { text = "HR alarm high limit", t = C.T.EventValue });
            info.Add("MonitorHRLower", new C { text = "HR alarm low limit", t = C.T.EventValue });
            // QRS volume and alarm volume are volume settings listed among the alarm limits.
            info.Add("MonitorQRSVolume", new C { text = "QRS volume", t = C.T.EventValue });
            info.Add("MonitorAlarmVolume", new C { text = "Alarm volume", t = C.T.EventValue });
            // Core and peripheral temperature use "Temp" and "PTemp" in their keys; their texts
            // read "T" and "T peri".
            info.Add("MonitorTempUpper", new C { text = "T alarm high limit", t = C.T.EventValue });
            info.Add("MonitorTempLower", new C { text = "T alarm low limit", t = C.T.EventValue });
            info.Add("MonitorPTempUpper", new C { text = "T peri alarm high limit", t = C.T.EventValue });
            info.Add("MonitorPTempLower", new C { text = "T peri alarm low limit", t = C.T.EventValue });
            // The O2 tags store "inO2" in their text, not "O2".
            info.Add("MonitorO2Upper", new C { text = "inO2 alarm high limit", t = C.T.EventValue });
            info.Add("MonitorO2Lower", new C { text = "inO2 alarm low limit", t = C.T.EventValue });

            // N2O has a high alarm limit only.
            info.Add("MonitorN2OUpper", new C { text = "N2O alarm high limit", t = C.T.EventValue });

            // Each anesthetic-agent abbreviation (Agt, Hal, Iso, Enf, Sev, Des) gets a high and a
            // low tag. Each text repeats the abbreviation in capitals.
            info.Add("MonitorAgtUpper", new C { text = "AGT alarm high limit", t = C.T.EventValue });
            info.Add("MonitorAgtLower", new C { text = "AGT alarm low limit", t = C.T.EventValue });
            info.Add("MonitorHalUpper", new C { text = "HAL alarm high limit", t = C.T.EventValue });
            info.Add("MonitorHalLower", new C { text = "HAL alarm low limit", t = C.T.EventValue });
            info.Add("MonitorIsoUpper", new C { text = "ISO alarm high limit", t = C.T.EventValue });
            info.Add("MonitorIsoLower", new C { text = "ISO alarm low limit", t = C.T.EventValue });
            info.Add("MonitorEnfUpper", new C { text = "ENF alarm high limit", t = C.T.EventValue });
            info.Add("MonitorEnfLower", new C { text = "ENF alarm low limit", t = C.T.EventValue });
            info.Add("MonitorSevUpper", new C { text = "SEV alarm high limit", t = C.T.EventValue });
            info.Add("MonitorSevLower", new C { text = "SEV alarm low limit", t = C.T.EventValue });
            info.Add("MonitorDesUpper", new C { text = "DES alarm high limit", t = C.T.EventValue });
            info.Add("MonitorDesLower", new C { text = "DES alarm low limit", t = C.T.EventValue });

            // PAP mirrors the ABP group, including its alarm source and scale keys. Its texts omit
            // the word "alarm", e.g. "PAP systolic high limit".
            info.Add("MonitorPapUpperSyst", new C { text = "PAP systolic high limit", t = C.T.EventValue });
            info.Add("MonitorPapUpperDiast", new C { text = "PAP diastolic high limit", t = C.T.EventValue });
            info.Add("MonitorPapUpperMean", new C { text = "PAP mean high limit", t = C.T.EventValue });
            info.Add("MonitorPapLowerSyst", new C { text = "PAP systolic low limit", t = C.T.EventValue });
            info.Add("MonitorPapLowerDiast", new C { text = "PAP diastolic low limit", t = C.T.EventValue });
            info.Add("MonitorPapLowerMean", new C { text = "PAP mean low limit", t = C.T.EventValue });
            info.Add("MonitorPapAlarmSource", new C { text = "PAP alarm source", t = C.T.EventValue });
            // As with ABP, the bare Upper/Lower keys for PAP are the scale entries.
            info.Add("MonitorPapUpper", new C { text = "PAP upper scale", t = C.T.EventValue });
            info.Add("MonitorPapLower", new C { text = "PAP lower scale", t = C.T.EventValue });

            // Presented and displayed X-rays, files and lab files are six separate keys. Each
            // Present tag has a matching Display tag with its own text.
            info.Add("PresentXRAY", new C { text = "X-Ray presented", t = C.T.EventValue });
            info.Add("PresentOTHERFILE", new C { text = "File presented", t = C.T.EventValue });
            info.Add("PresentLAB", new C { text = "Lab file presented", t = C.T.EventValue });
            info.Add("DisplayXRAY", new C { text = "X-Ray displayed", t = C.T.EventValue });
            info.Add("DisplayOTHERFILE", new C { text = "File displayed", t = C.T.EventValue });
            info.Add("DisplayLAB", new C { text = "Lab file displayed", t = C.T.EventValue });
            // Stored without a trailing space, unlike "NBP measured. BP " below. Each string is
            // kept exactly as written.
            info.Add("CheckTemp", new C { text = "Temperature checked. Temp", t = C.T.EventValue });
            // Keys here start with lower or upper case as written, e.g. "airwayChestRise" beside
            // "StomachRise". Because matching is case-sensitive, the casing must be kept exactly.
            info.Add("airwaySeeSawBreathing", new C { text = "Breathing Pattern = See saw", t = C.T.EventValue });
            info.Add("airwayChestRise", new C { text = "Chest rise", t = C.T.EventValue });
            info.Add("StomachRise", new C { text = "Stomach rise", t = C.T.EventValue });
            info.Add("BreathingPattern", new C { text = "Breathing pattern", t = C.T.EventValue });
            info.Add("airwayRetractions", new C { text = "Breathing Pattern = Retraction", t = C.T.EventValue });
            // The key "shocksForLife" stores "Shocks to conversion" in its text.
            info.Add("shocksForLife", new C { text = "Shocks to conversion", t = C.T.EventValue });

            // "VocalVolume" is an EventValue with text. The next tag, "VocalSound", is an
            // EventText without any.
            info.Add("VocalVolume", new C { text = "Sound volume vocal", t = C.T.EventValue });
            // An EventText entry placed among EventValue entries; it sets no text.
            info.Add("VocalSound", new C { t = C.T.EventText });
            // Primary and secondary ECG lead are separate keys.
            info.Add("MonitorECGLead", new C { text = "Primary ECG lead", t = C.T.EventValue });
            info.Add("MonitorECG2Lead", new C { text = "Secondary ECG lead", t = C.T.EventValue });
            // This text ends with a space after "BP". The string is stored exactly, so removing
            // the space changes the stored value.
            info.Add("MonitorNBPMeasuring", new C { text = "NBP measured. BP ", t = C.T.EventValue });
            info.Add("MonitorNBPRepTime", new C { text = "NBP repetition time", t = C.T.EventValue });
            info.Add("MonitorNBPStat", new C { text = "NBP Stat", t = C.T.EventValue });
            info.Add("MonitorCOMeasuring", new C { text = "C.O. measurement", t = C.T.EventValue });
            info.Add("MonitorAgentLabel", new C { text = "Monitor AGT label", t = C.T.EventValue });
            info.Add("MonitorAgentSource", new C { text = "Anesthetic agent label", t = C.T.EventValue });
            // The key must match the log spelling exactly, as written here, or no entry is found.
            info.Add("MonitorWedgeMeasurmentOnOff", new C { text = "Wedge measurement", t = C.T.EventValue });
            info.Add("MonitorTOFMeasuring", new C { text = "TOF measured. TOF", t = C.T.EventValue });
            // As with the wedge key, the TOF and PTC repetition keys must stay spelled exactly as
            // they are.
            info.Add("MonitorTOFrepetion", new C { text = "TOF repetition time", t = C.T.EventValue });
            info.Add("MonitorPTCMeasuring", new C { text = "PTC measured. PTC", t = C.T.EventValue });
            info.Add("MonitorPTCrepetion", new C { text = "PTC repetition time", t = C.T.EventValue });
            // Flow, layout, pulse strength and ventilation rate are single-value settings with t =
            // C.T.EventValue.
            info.Add("O2Rate", new C { text = "Oxygen flow", t = C.T.EventValue });
            info.Add("MonitorLayout", new C { text = "Monitor layout", t = C.T.EventValue });
            // "pulseStrength" is a separate key from the "pulseStrength..." limb tags added later,
            // and those use EventText.
            info.Add("pulseStrength", new C { text = "Pulse strength", t = C.T.EventValue });
            info.Add("VentRate", new C { text = "Ventilation rate", t = C.T.EventValue });
            // "MonitorAlarm", "SevereMonitorAlarm" and "Alarm" are three distinct keys with three
            // distinct texts.
            info.Add("MonitorAlarm", new C { text = "Monitor alarm", t = C.T.EventValue });
            info.Add("SevereMonitorAlarm", new C { text = "Severe monitor alarm", t = C.T.EventValue });
            info.Add("Alarm", new C { text = "Alarm", t = C.T.EventValue });
            info.Add("TwoPersonVentilation", new C { text = "Two person ventilation", t = C.T.EventValue });
            info.Add("PrecordialThump", new C { text = "Performed a precordial thump", t = C.T.EventValue });
            // Probe attach and detach are separate keys, like the Present/Display pairs.
            info.Add("SpO2Probe", new C { text = "SpO2 probe attached", t = C.T.EventValue });
            info.Add("SpO2ProbeDetached", new C { text = "SpO2 probe detached", t = C.T.EventValue });
            info.Add("GCS", new C { text = "GCS", t = C.T.EventValue });
            info.Add("Pain", new C { text = "Pain", t = C.T.EventValue });
            // The only C.T.EventValue entry without text, so anything that reads text for this key
            // gets no phrase set here.
            info.Add("MeasuredGlucose", new C { t = C.T.EventValue });

            //########################### ABC ########################################

            info.Add("ABCEvent", new C
            {
                t = C.T.EventMapText,
                mapDefault = true,
                map =
                    new Dictionary<string, string> {
                        { "StopUpperBleedingDressing", "Stop upper bleeding with dressing" },
                        { "StopUpperBleedingDirectPressure", "Stop upper bleeding with direct pressure" },
                        { "StopUpperBleedingPliers", "Stop upper bleeding with pliers" },
                        { "StopUpperBleedingTourniquet", "Stop upper bleeding with tourniquet" },
                        { "StopLowerBleedingDressing", "Stop lower bleeding with dressing" },
                        { "StopLowerBleedingDirectPressure", "Stop lower bleeding with direct pressure" },
                        { "StopLowerBleedingPliers", "Stop lower bleeding with pliers" },
                        { "StopLowerBleedingTourniquet", "Stop lower bleeding with tourniquet" },
                        { "StomachDistension", "Stomach Distension" },
                        { "BandageRemoved", "Bandages removed" },
                        { "$INTUBATION", "Intubation" },
                        { "INTUBATION", "Intubation" },
                        { "IVLine", "Zalrevel.Event.Insert IV" },
                        { "IVLine_Removed", "Zalrevel.Event.Remove IV" }
                    }
            });

            // CompStartStop and VentStartStop leave mapDefault unset, unlike ABCEvent above, which
            // is the only entry with mapDefault = true. ABCEvent's map gives "$INTUBATION" and
            // "INTUBATION" the same value, so both spellings reach "Intubation". These two maps
            // hold exactly "on" and "off"; with the default comparer, "On" or "ON" is not a key.
            info.Add("CompStartStop", new C
            {
                t = C.T.EventMapText,
                map =
                    new Dictionary<string, string> {
                        { "on", "Zalrevel.Event.Start compressions" },
                        { "off", "Zalrevel.Event.Stop compressions" }
                    }
            });

            // Same map shape as CompStartStop, with ventilation phrases; each entry gets its own
            // Dictionary instance.
            info.Add("VentStartStop", new C
            {
                t = C.T.EventMapText,
                map =
                    new Dictionary<string, string> {
                        { "on", "Zalrevel.Event.Start ventilations" },
                        { "off", "Zalrevel.Event.Stop ventilations" }
                    }
            });

            // The map keys are the strings "1" and "0". A value such as "01", " 1" or "true" is
            // not a key in this map.
            info.Add("MonitorO2Sensor", new C
            {
                t = C.T.EventMapText,
                map =
                    new Dictionary<string, string> {
                        { "1", "Monitor O2 on" },
                        { "0", "Monitor O2 off" }
                    }
            }); 

            // Defibrillation and the two pacing tags each use their own t value: EventValueDefib,
            // EventPacing and EventValuePacing.
            info.Add("DefibPerformed", new C { text = "Defibrillation performed", t = C.T.EventValueDefib });
            // "Pacing" sets no text, while "PacingEnabled" below stores "Pacing threshold".
            info.Add("Pacing", new C { t = C.T.EventPacing });
            info.Add("PacingEnabled", new C { text = "Pacing threshold", t = C.T.EventValuePacing });
            //########################### Drug events ########################################
            info.Add("DrugAdministered", new C { start = null, t = C.T.DrugEvent });
            // Dermal, nebulizer and infusion events come in start = true / start = false pairs.
            info.Add("DermalStarted", new C { start = true, t = C.T.DrugEvent });
            info.Add("DermalStopped", new C { start = false, t = C.T.DrugEvent });
            info.Add("NebulizerStarted", new C { start = true, t = C.T.DrugEvent });
            info.Add("NebulizerStopped", new C { start = false, t = C.T.DrugEvent });
            info.Add("InfusionStarted", new C { start = true, t = C.T.DrugEvent });
            info.Add("InfusionStopped", new C { start = false, t = C.T.DrugEvent });
            // InfusionOnHold sets start = false, the same as the Stopped tags. The start field
            // alone cannot tell on hold from stopped; only the key can.
            info.Add("InfusionOnHold", new C { start = false, t = C.T.DrugEvent });

            // From here, C.T.EventEnum entries store a destination or device phrase in text.
            // Object-initializer order does not matter, since t and text are assigned
            // independently.
            info.Add("ToTransvenousPacing", new C { t = C.T.EventEnum, text = "Transvenous pacing" });
            // The transfer keys begin with lowercase "transfer", while "ToTransvenousPacing" above
            // begins with "To". The casing has to match the log.
            info.Add("transferToMedicalWard", new C { t = C.T.EventEnum, text = "Medical ward" });
            info.Add("transferICU", new C { t = C.T.EventEnum, text = "ICU" });

            // The ER and other-hospital texts differ from their keys ("Observation at ER", "Other
            // hospital").
            info.Add("transferToER", new C { t = C.T.EventEnum, text = "Observation at ER" });
            info.Add("transferToOtherHospital", new C { t = C.T.EventEnum, text = "Other hospital" });
            info.Add("transferToHyperbaricO2Treatment", new C { t = C.T.EventEnum, text = "Hyperbaric O2 treatment" });
            info.Add("transferToCT", new C { t = C.T.EventEnum, text = "CT scan" });

            // "transferToOR" and "transferToSurgery" are distinct; the latter stores "Surgical
            // ward".
            info.Add("transferToOR", new C { t = C.T.EventEnum, text = "OR" });
            info.Add("transferToPCI", new C { t = C.T.EventEnum, text = "PCI" });
            info.Add("transferToSurgery", new C { t = C.T.EventEnum, text = "Surgical ward" });

            // Airway devices, ventilation methods and oxygen masks also use C.T.EventEnum with a
            // device name in text.
            info.Add("Combitube", new C { t = C.T.EventEnum, text = "Combitube" });
            info.Add("FastRach", new C { t = C.T.EventEnum, text = "LMA Fastrach" });
            info.Add("ETTube", new C { t = C.T.EventEnum, text = "Endotracheal" });
            info.Add("LaryngealMask", new C { t = C.T.EventEnum, text = "LMA" });
            info.Add("mouthMouth", new C { t = C.T.EventEnum, text = "Mouth to mouth" }); 
            info.Add("mouthPocketMask", new C { t = C.T.EventEnum, text = "Pocket mask" });
            // The key "Bag" stores "Bag valve mask".
            info.Add("Bag", new C { t = C.T.EventEnum, text = "Bag valve mask" });
            info.Add("NasalOxygen", new C { t = C.T.EventEnum, text = "Nasal cannula" });
            info.Add("Nebulizer", new C { t = C.T.EventEnum, text = "Nebulizer mask" });
            info.Add("CPAP", new C { t = C.T.EventEnum, text = "CPAP mask" });
            info.Add("BiPAP", new C { t = C.T.EventEnum, text = "BiPAP mask" });
            info.Add("Rebreather", new C { t = C.T.EventEnum, text = "Non-rebreathing mask" });
            // The five Venturi keys encode the percentage in the key and repeat it in text, e.g.
            // "Venturi24" stores "Venturi 24% mask".
            info.Add("Venturi24", new C { t = C.T.EventEnum, text = "Venturi 24% mask" });
            info.Add("Venturi28", new C { t = C.T.EventEnum, text = "Venturi 28% mask" });
            info.Add("Venturi36", new C { t = C.T.EventEnum, text = "Venturi 36% mask" });
            info.Add("Venturi40", new C { t = C.T.EventEnum, text = "Venturi 40% mask" });
            info.Add("Venturi60", new C { t = C.T.EventEnum, text = "Venturi 60% mask" });
            // The limb pulse-strength tags are EventText with no text. They stay separate from the
            // EventValue "pulseStrength" entry because the keys differ.
            info.Add("pulseStrengthRadialisRight", new C { t = C.T.EventText });
            info.Add("pulseStrengthFootRight", new C { t = C.T.EventText });
            info.Add("pulseStrengthFootLeft", new C { t = C.T.EventText });
            info.Add("pulseStrengthRadialisLeft", new C { t = C.T.EventText });
            info.Add("pulseStrengthFemoralis", new C { t = C.T.EventText });
            info.Add("comfortPatient", new C { t = C.T.EventText });
            // "CanVentCantIntubate" and "CantVentCantIntubate" differ by one letter and are two
            // separate entries.
            info.Add("CanVentCantIntubate", new C { t = C.T.EventText });
            info.Add("CantVentCantIntubate", new C { t = C.T.EventText });
            info.Add("ChestTube", new C { t = C.T.EventText });
            // The only entry using C.T.EventCPR; its text is "Avg. CPR performance".
            info.Add("QCPRPerformance", new C { text = "Avg. CPR performance", t = C.T.EventCPR });
            info.Add("NeedleDecompression", new C { t = C.T.EventText });

            // "MiscEvent" and "ResetAll" are plain EventText entries with no text.
            info.Add("MiscEvent", new C { t = C.T.EventText });
            info.Add("ResetAll", new C { t = C.T.EventText });

            // A long run of action tags, each with only t = C.T.EventText. Their order has no
            // effect on lookups, so new action tags can be added at any position as long as the
            // key is not already used.
            info.Add("abdominalThrust", new C { t = C.T.EventText });
            info.Add("AllXRay", new C { t = C.T.EventText });
            info.Add("ArterialBloodSample", new C { t = C.T.EventText });
            info.Add("AskedPatient", new C { t = C.T.EventText });
            info.Add("AuscultateAbdomen", new C { t = C.T.EventText });
            info.Add("auscultateCarotidsHandler", new C { t = C.T.EventText });
            info.Add("AuscultateHeart", new C { t = C.T.EventText });
            info.Add("AuscultateLungs", new C { t = C.T.EventText });
            info.Add("BleedingEvent", new C { t = C.T.EventText });
            info.Add("Blanket", new C { t = C.T.EventText });
            info.Add("BloodCulture", new C { t = C.T.EventText });
            info.Add("BPAuscultated", new C { t = C.T.EventText });
            info.Add("CallForHelp", new C { t = C.T.EventText });
            info.Add("CapillaryReturn", new C { t = C.T.EventText });
            info.Add("CaptureRecording", new C { t = C.T.EventText });
            info.Add("CarotidMassage", new C { t = C.T.EventText });
            info.Add("CervicalCollar", new C { t = C.T.EventText });
            info.Add("CheckedAirwayPatency", new C { t = C.T.EventText });
            info.Add("CheckedBreathing", new C { t = C.T.EventText });
            info.Add("CheckedElectrodes", new C { t = C.T.EventText });
            info.Add("CheckedSkin", new C { t = C.T.EventText });
            info.Add("CheckETTube", new C { t = C.T.EventText });
            info.Add("CheckForDangers", new C { t = C.T.EventText });
            info.Add("CheckPeakFlow", new C { t = C.T.EventText });
            info.Add("CheckUrinaryOutput", new C { t = C.T.EventText });
            info.Add("considerDifferentialDiagnosis", new C { t = C.T.EventText });
            info.Add("CoolingBlanket", new C { t = C.T.EventText });
            info.Add("CricoidPressure", new C { t = C.T.EventText });
            info.Add("dischargePatient", new C { t = C.T.EventText });
            info.Add("EarTwist", new C { t = C.T.EventText });
            info.Add("ElevateLegs", new C { t = C.T.EventText });
            info.Add("estimateLossOfBlood", new C { t = C.T.EventText });
            info.Add("evaluateResponseToTreatment", new C { t = C.T.EventText });
            info.Add("ExamineEyes", new C { t = C.T.EventText });
            info.Add("ExaminePatient", new C { t = C.T.EventText });
            info.Add("FastPatch", new C { t = C.T.EventText });
            info.Add("FingerSweep", new C { t = C.T.EventText });
            info.Add("FlushedPatient", new C { t = C.T.EventText });
            info.Add("GeneralPulseCheck", new C { t = C.T.EventText });
            info.Add("GiveWater", new C { t = C.T.EventText });
            info.Add("HeadTilt", new C { t = C.T.EventText });
            info.Add("HudsonMask", new C { t = C.T.EventText });
            info.Add("IncentiveSpirometer", new C { t = C.T.EventText });
            info.Add("InlineStabilisation", new C { t = C.T.EventText });
            // "IO" and "IV" are short top-level keys. "IV" is unrelated to "IVLine", which appears
            // only as a key inside ABCEvent's map.
            info.Add("IO", new C { t = C.T.EventText });
            info.Add("IV", new C { t = C.T.EventText });
            info.Add("Jawthrust", new C { t = C.T.EventText });
            info.Add("LayPacientDown", new C { t = C.T.EventText });
            info.Add("LogRoll", new C { t = C.T.EventText });
            info.Add("LumbarPuncture", new C { t = C.T.EventText });
            info.Add("magillForceps", new C { t = C.T.EventText });
            info.Add("MedicEvent", new C { t = C.T.EventText });
            // The ABP, CO2 and CVP sensor tags are EventText, whereas "MonitorO2Sensor" above uses
            // EventMapText with a "1"/"0" map.
            info.Add("MonitorABPSensor", new C { t = C.T.EventText });
            info.Add("MonitorCO2Sensor", new C { t = C.T.EventText });
            info.Add("MonitorCVPSensor", new C { t = C.T.EventText });
            info.Add("MonitorEcgLeadsAttached", new C { t = C.T.EventText });
            info.Add("MonitorICPOnOff", new C { t = C.T.EventText });
            // The NBP auto on/off tag is EventText, while the NBP repetition time above is an
            // EventValue.
            info.Add("MonitorNBPAutoOnOff", new C { t = C.T.EventText });
            info.Add("MonitorPapSensors", new C { t = C.T.EventText });
            info.Add("NasalAirway", new C { t = C.T.EventText });
            info.Add("NasogastricTube", new C { t = C.T.EventText });
            // "NeedleCric" and "SurgicalCric" are separate keys, as are "NasalAirway" and
            // "OralAirway".
            info.Add("NeedleCric", new C { t = C.T.EventText });
            info.Add("O2Mask100", new C { t = C.T.EventText });
            info.Add("Open12LeadMonitor", new C { t = C.T.EventText });
            info.Add("OralAirway", new C { t = C.T.EventText });
            info.Add("OrogastricTube", new C { t = C.T.EventText });
            info.Add("PacientSitting", new C { t = C.T.EventText });
            info.Add("pericardiocentesis", new C { t = C.T.EventText });
            info.Add("RaisePatient", new C { t = C.T.EventText });
            info.Add("Respirator", new C { t = C.T.EventText });
            info.Add("RinsedPatient", new C { t = C.T.EventText });
            info.Add("SecureTube", new C { t = C.T.EventText });
            info.Add("SternalMassage", new C { t = C.T.EventText });
            info.Add("StomachInflation", new C { t = C.T.EventText });
            info.Add("Suction", new C { t = C.T.EventText });
            info.Add("SurgicalCric", new C { t = C.T.EventText });
            info.Add("TapAndTouch", new C { t = C.T.EventText });
            info.Add("TrachealSuction", new C { t = C.T.EventText });
            info.Add("TroponinTest", new C { t = C.T.EventText });
            info.Add("TwelveLeadECG", new C { t = C.T.EventText });
            info.Add("Ultrasound", new C { t = C.T.EventText });
            info.Add("UrinaryCatheter", new C { t = C.T.EventText });
            info.Add("ValsalvaManeuver", new C { t = C.T.EventText });
            info.Add("VenousBloodSample", new C { t = C.T.EventText });
            info.Add("WarmingBlanket", new C { t = C.T.EventText });
            // "WebCameraRecording" is plain EventText, unlike "DRAMEVANRecording", which uses
            // C.T.VideoInstructorFeedback.
            info.Add("WebCameraRecording", new C { t = C.T.EventText });
            info.Add("WithdrewTube", new C { t = C.T.EventText });
            // These Pulse... location tags are different keys from the pulseStrength... tags
            // above.
            info.Add("PulseHandLeft", new C { t = C.T.EventText });
            info.Add("PulseHandRight", new C { t = C.T.EventText });
            info.Add("PulseElbow", new C { t = C.T.EventText });
            info.Add("PulseFemoral", new C { t = C.T.EventText });
            info.Add("PulsePedalLeft", new C { t = C.T.EventText });
            info.Add("PulsePedalRight", new C { t = C.T.EventText });
            //########################### patient state responses ########################################
            info.Add("BP", new C { text = "Zalrevel.Response.BloodPressure", t = C.T.Parameter, p = C.P.BP });
            info.Add("PAP", new C { text = "Zalrevel.Response.PAP", t = C.T.Parameter, p = C.P.BP });
            info.Add("Auscultate", new C { text = "Zalrevel.Response.Auscultation", t = C.T.Parameter, p = C.P.Auscultate });
            // Temp and PTemp share p = C.P.Temp and differ only in their text strings.
            info.Add("Temp", new C { text = "Zalrevel.Response.Temp.TBlood_Celcius", t = C.T.Parameter, p = C.P.Temp });
            info.Add("PTemp", new C { text = "Zalrevel.Response.Temp.TPeri_Celcius", t = C.T.Parameter, p = C.P.Temp });
            // CO2 and fiCO2 share p = C.P.CO2. fiCO2 stores the plain text "inCO2" rather than a
            // dotted string.
            info.Add("CO2", new C { text = "Zalrevel.Response.etCO2.Value_mmHg", t = C.T.Parameter, p = C.P.CO2 });
            info.Add("fiCO2", new C { text = "inCO2", t = C.T.Parameter, p = C.P.CO2 });
            info.Add("ICP", new C { text = "Zalrevel.Response.ICP_mmHg", t = C.T.Parameter, p = C.P.CmH2O });
            // MuscularArtifact, ElectricalArtifact, EMD_PEA, AuscultationGap, CO2Exhaled and FBAO
            // below all use p = C.P.TextTrueFalse. The Secretion tags later use the separate
            // C.P.TrueFalse.
            info.Add("MuscularArtifact", new C { text = "Zalrevel.Response.Ecg.MuscularArtefacts", t = C.T.Parameter, p = C.P.TextTrueFalse });
            info.Add("ElectricalArtifact", new C { text = "Zalrevel.Response.Ecg.ElectricalArtefacts", t = C.T.Parameter, p = C.P.TextTrueFalse });
            info.Add("EMD_PEA", new C { text = "Zalrevel.Response.Ecg.PEA", t = C.T.Parameter, p = C.P.TextTrueFalse });
            info.Add("AuscultationGap", new C { text = "Zalrevel.Response.BloodPressure.AuscultationGap", t = C.T.Parameter, p = C.P.TextTrueFalse });
            info.Add("CO2Exhaled", new C { text = "Zalrevel.Response.Respiration.CO2Exhalation", t = C.T.Parameter, p = C.P.TextTrueFalse });
            // The Convulsion map lists each state twice, with and without the "Convulsion:: "
            // prefix, so both forms of a value find the same target. For example, "Convulsion::
            // Tonic-Clonic" and "Tonic-Clonic" both give "TONIC_CLONIC". Any other spacing or
            // casing is not a key.
            info.Add("Convulsion", new C
            {
                text = "Zalrevel.Response.Convulsions.Type",
                t = C.T.Parameter,
                p = C.P.MapText,
                map =
                    new Dictionary<string, string> {
                        { "Convulsion:: None", "OFF" }, { "None", "OFF" },
                        { "Convulsion:: Tonic", "CLONIC" }, { "Tonic", "CLONIC" },
                        { "Convulsion:: Tonic-Clonic", "TONIC_CLONIC" }, { "Tonic-Clonic", "TONIC_CLONIC" }
                    }
            });
            // FBAO uses C.P.TextTrueFalse like the artifact entries above. The next tag,
            // UpperAirwayObstruction, is an EventText with no text.
            info.Add("FBAO", new C { text = "Zalrevel.Response.Airway.FBAO", t = C.T.Parameter, p = C.P.TextTrueFalse });
            // An EventText entry inside the patient-state block; it sets no text or p.
            info.Add("UpperAirwayObstruction", new C { t = C.T.EventText });
            info.Add("EyelidStatus", new C { text = "Zalrevel.Response.Eyes.EyelidStatus", t = C.T.Parameter, p = C.P.Eyelid });
            // Left and right lung resistance share p = C.P.Moderate and differ only in text.
            info.Add("leftLungResistance", new C { text = "Zalrevel.Response.Airway.LungResistanceLeft_Percent", t = C.T.Parameter, p = C.P.Moderate });
            info.Add("rightLungResistance", new C { text = "Zalrevel.Response.Airway.LungResistanceRight_Percent", t = C.T.Parameter, p = C.P.Moderate });
            info.Add("airwayStomachDecompressionSimJunior", new C { text = "Zalrevel.Response.Airway.StomachDistentionVer2", t = C.T.Parameter, p = C.P.StomacDecompression });
            // BlinkingFrequency is the only entry with p = C.P.UpperCase.
            info.Add("BlinkingFrequency", new C { text = "Zalrevel.Response.Eyes.BlinkRate", t = C.T.Parameter, p = C.P.UpperCase });
            // Five lowercase keys map to three values. Both "normal" and "medium" map to "NORMAL",
            // and both "large" and "big" map to "LARGE". Left and right each build their own
            // Dictionary, so editing one side's map leaves the other unchanged.
            info.Add("PupilSizeLeft", new C {
                text = "Zalrevel.Response.Eyes.PupilSizeLeft",
                t = C.T.Parameter,
                p = C.P.MapValue,
                map =
                    new Dictionary<string, string> {
                        { "small", "SMALL" }, { "normal", "NORMAL" }, { "medium", "NORMAL" }, { "large", "LARGE" }, { "big", "LARGE" } }
            });
            // Same keys and values as PupilSizeLeft; the two lists must be edited together to stay
            // identical.
            info.Add("PupilSizeRight", new C {
                text = "Zalrevel.Response.Eyes.PupilSizeRight",
                t = C.T.Parameter,
                p = C.P.MapValue,
                map =
                    new Dictionary<string, string> {
                        { "small", "SMALL" }, { "normal", "NORMAL" }, { "medium", "NORMAL" }, { "large", "LARGE" }, { "big", "LARGE" } }
            });
            // PupilResponse uses p = C.P.Pupil, separate from the MapValue pupil-size entries.
            info.Add("PupilResponse", new C { text = "Zalrevel.Response.Eyes.LightSensitivity", t = C.T.Parameter, p = C.P.Pupil });
            // The six Secretion tags share p = C.P.TrueFalse; UrineFlow after them uses C.P.Urine.
            info.Add("SecretionEyes", new C { text = "Zalrevel.Response.Secretions.Eyes", t = C.T.Parameter, p = C.P.TrueFalse });
            info.Add("SecretionSweat", new C { text = "Zalrevel.Response.Secretions.Sweat", t = C.T.Parameter, p = C.P.TrueFalse });
            info.Add("SecretionEars", new C { text = "Zalrevel.Response.Secretions.Ears", t = C.T.Parameter, p = C.P.TrueFalse });
            info.Add("SecretionNose", new C { text = "Zalrevel.Response.Secretions.Nose", t = C.T.Parameter, p = C.P.TrueFalse });
            info.Add("SecretionMouth", new C { text = "Zalrevel.Response.Secretions.Mouth", t = C.T.Parameter, p = C.P.TrueFalse });
            info.Add("SecretionFroth", new C { text = "Zalrevel.Response.Secretions.Froth", t = C.T.Parameter, p = C.P.TrueFalse });
            info.Add("UrineFlow", new C { text = "Zalrevel.Response.Secretions.Urine", t = C.T.Parameter, p = C.P.Urine });
            // From CVP through defibEnergyThreshold, entries use p = C.P.Default and differ only
            // in text. PAPMean is among them and stores the plain text "PAP Mean".
            info.Add("CVP", new C { text = "Zalrevel.Response.CVP.Value_mmHg", t = C.T.Parameter, p = C.P.Default });
            info.Add("awRR", new C { text = "Zalrevel.Response.Respiration.awRR_BreathsPerMinute", t = C.T.Parameter, p = C.P.Default });
            info.Add("BreathRate", new C { text = "Zalrevel.Response.Respiration.RR_BreathsPerMinute", t = C.T.Parameter, p = C.P.Default });
            info.Add("SpO2", new C { text = "Zalrevel.Response.SpO2.Value_Percent", t = C.T.Parameter, p = C.P.Default });
            info.Add("FIO2", new C { text = "Zalrevel.Response.O2.inO2_Percent", t = C.T.Parameter, p = C.P.Default });
            info.Add("ETO2", new C { text = "Zalrevel.Response.O2.etO2_Percent", t = C.T.Parameter, p = C.P.Default });
            info.Add("FIN2O", new C { text = "Zalrevel.Response.N2O.inN2O_Percent", t = C.T.Parameter, p = C.P.Default });
            info.Add("ETN2O", new C { text = "Zalrevel.Response.N2O.etN2O_Percent", t = C.T.Parameter, p = C.P.Default });
            info.Add("FIAnes", new C { text = "Zalrevel.Response.AGT.inAGT_Percent", t = C.T.Parameter, p = C.P.Default });
            info.Add("ETAnes", new C { text = "Zalrevel.Response.AGT.etAGT_Percent", t = C.T.Parameter, p = C.P.Default });
            info.Add("CO", new C { text = "Zalrevel.Response.CardiacOutput.Value_LiterPerMinute", t = C.T.Parameter, p = C.P.Default });
            info.Add("TO4", new C { text = "Zalrevel.Response.TOF.Count", t = C.T.Parameter, p = C.P.Default });
            info.Add("TO4FR", new C { text = "Zalrevel.Response.TOF.Percent", t = C.T.Parameter, p = C.P.Default });
            // The only Default entry whose text is not a dotted "Zalrevel." string.
            info.Add("PAPMean", new C { text = "PAP Mean", t = C.T.Parameter, p = C.P.Default });
            info.Add("PCWPMean", new C { text = "Zalrevel.Response.PAP.Wedge_mmHg", t = C.T.Parameter, p = C.P.Default });
            info.Add("pH", new C { text = "Zalrevel.Response.pH", t = C.T.Parameter, p = C.P.Default });
            info.Add("HR", new C { text = "Zalrevel.Response.Ecg.HeartRate_bpm", t = C.T.Parameter, p = C.P.Default });
            info.Add("PTC", new C { text = "Zalrevel.Response.PTC", t = C.T.Parameter, p = C.P.Default });
            info.Add("KorotkoffVolume", new C { text = "Zalrevel.Response.BloodPressure.KorotkoffVolume", t = C.T.Parameter, p = C.P.Default });
            info.Add("defibEnergyThreshold", new C { text = "Zalrevel.Response.Shock.Threshold_Joule", t = C.T.Parameter, p = C.P.Default });
            // ECG is the only entry with p = C.P.Ecg.
            info.Add("ECG", new C { text = "Zalrevel.Response.Ecg.BasicRhythm", t = C.T.Parameter, p = C.P.Ecg });
            // Airway is the only Parameter entry that sets no text.
            info.Add("Airway", new C { t = C.T.Parameter, p = C.P.Airway });
            // Lung, heart and bowel sound tags use C.P.Default. Their matching volume tags below
            // use C.P.Volume.
            info.Add("LLungSound", new C { text = "Zalrevel.Response.Auscultation.LungLeft.Whole", t = C.T.Parameter, p = C.P.Default });
            info.Add("RLungSound", new C { text = "Zalrevel.Response.Auscultation.LungRight.Whole", t = C.T.Parameter, p = C.P.Default });
            info.Add("HeartSound", new C { text = "Zalrevel.Response.Auscultation.Heart.Whole", t = C.T.Parameter, p = C.P.Default });
            info.Add("BowelSound", new C { text = "Zalrevel.Response.Auscultation.Bowel.Whole", t = C.T.Parameter, p = C.P.Default });
            // Each volume tag pairs with a sound tag above through its text, e.g. "HeartVolume"
            // stores "...Heart.WholeVolume_Percent".
            info.Add("HeartVolume", new C { text = "Zalrevel.Response.Auscultation.Heart.WholeVolume_Percent", t = C.T.Parameter, p = C.P.Volume });
            info.Add("LLungVolume", new C { text = "Zalrevel.Response.Auscultation.LungLeft.WholeVolume_Percent", t = C.T.Parameter, p = C.P.Volume });
            info.Add("RLungVolume", new C { text = "Zalrevel.Response.Auscultation.LungRight.WholeVolume_Percent", t = C.T.Parameter, p = C.P.Volume });
            info.Add("BowelVolume", new C { text = "Zalrevel.Response.Auscultation.Bowel.WholeVolume_Percent", t = C.T.Parameter, p = C.P.Volume });
            // "Comment" and "DebriefComment" share t = C.T.Comment and set nothing else, so only
            // the key distinguishes them.
            info.Add("Comment", new C { t = C.T.Comment});
            info.Add("DebriefComment", new C { t = C.T.Comment });
            // The only entry with t = C.T.ScenarioPatientInfo.
            info.Add("ScenarioPatientInfo", new C { t = C.T.ScenarioPatientInfo });
            // Returns the freshly built dictionary. Nothing here keeps a reference to it, so the
            // caller alone holds it after return.
            return info;
        }
    }
}
