/*
 * Converts legacy event-log XML elements into the newer log XML, reading one source element
 * through an XmlReader and writing its translated form through an XmlWriter. parseParameter,
 * parseComment and parseScenarioPatientInfo each handle one kind of element. The first two always
 * wrap their output between writeLogElementLogItemBegin and writeLogElementLogItemEnd;
 * parseScenarioPatientInfo does so only when it has text to write. mapValue, the parse*Attribute
 * helpers and appendWarning/appendError turn bad or unknown input into a logged message plus a
 * fallback value rather than an exception. The time helpers shift manikin and
 * instructor-application timestamps using the instance fields instructorApplicationClockOffset,
 * isAutoMode and serverStartTime.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;
using System.Linq;

namespace Dramevan {
	public partial class ConvertLegacyEventLog {

		/// <summary>
		/// Writes a LogItem containing a ParameterValues element with Reporter MANIKIN, picking the
		/// conversion by c.p. A ParameterValue element is opened here, and multi-value cases close
		/// it and open a fresh one for each extra value. The invariant is that exactly one
		/// ParameterValue is open when the branches finish, because the two WriteEndElement calls
		/// at the end close it and then ParameterValues. c.text is the target ParamId, or its
		/// prefix, for most kinds.
		/// </summary>
		private void parseParameter(XmlReader reader, XmlWriter writer, ElementHeader elementHeader, LogHeader logHeader, C c) {
			this.writeLogElementLogItemBegin(writer, elementHeader, logHeader);
			writer.WriteStartElement("ParameterValues");
			writer.WriteAttributeString("Reporter", "MANIKIN");
			// Captured before any Read call, because the ECG and Airway branches advance the
			// reader through child nodes and use this name to spot the closing tag of this same
			// element.
			string endName = reader.Name; //remember the name to be able to detect and exit once we see it
			writer.WriteStartElement("ParameterValue");
			// Blood pressure yields two values from one element: c.text + ".Systolic_mmHg" and
			// c.text + ".Diastolic_mmHg", taken from the Systolic and Diastolic attributes.
			if(c.p == C.P.BP) {
				writer.WriteAttributeString("ParamId", c.text+".Systolic_mmHg");
				writer.WriteAttributeString("ParamValue", reader.GetAttribute("Systolic"));
				writer.WriteEndElement();
				writer.WriteStartElement("ParameterValue");
				writer.WriteAttributeString("ParamId", c.text+".Diastolic_mmHg");
				writer.WriteAttributeString("ParamValue", reader.GetAttribute("Diastolic"));
			} else if(c.p == C.P.Auscultate) {
				string soundLocation = reader.GetAttribute("soundLocation");
				string location = c.text;
				// An unknown soundLocation is reported but still produces output, with the ParamId
				// then being c.text + ".PresetName" and no location segment.
				switch(soundLocation) {
				case "bowel":     location += ".Bowel";     break;
				case "heart":     location += ".Heart";     break;
				case "leftLung":  location += ".LungLeft";  break;
				case "rightLung": location += ".LungRight"; break;
				default:
					appendError("Unknown soundLocation: \"" + soundLocation + "\"", reader);
					break;
				}
				location += ".PresetName";

				writer.WriteAttributeString("ParamId", location);
				writer.WriteAttributeString("ParamValue", this.parseTextElement(reader));
			
			} else if(c.p == C.P.Pacing) {
				writer.WriteAttributeString("ParamId", c.text);
				string enabled = reader.GetAttribute("enabled");
				writer.WriteAttributeString("ParamValue", enabled);
				// The pacing threshold is emitted as a second ParameterValue only when the enabled
				// attribute is exactly the string "true"; any other value, including a missing
				// attribute, yields only the on/off value.
				if(enabled == "true") {
					writer.WriteEndElement();
					writer.WriteStartElement("ParameterValue");
					writer.WriteAttributeString("ParamId", "Zalrevel.Response.Pacing.Threshold_mA");
					writer.WriteAttributeString("ParamValue", reader.GetAttribute("value"));
				}
			} else if(c.p == C.P.Ecg) {
				string rhythm = null;
				string extrasystole = null;
				string extrasystoleRate = null;
				string hr = null;
				// Walks the child elements of the ECG element until its matching end tag,
				// collecting up to four values. Each parseTextElement call consumes one child. A
				// child seen twice overwrites the earlier value.
				while(reader.Read()) {
					if(reader.NodeType == XmlNodeType.Element) {
						string childName = reader.Name;
						switch(childName) {
						case "Rhythm":
							string r = this.parseTextElement(reader);
							switch(r) {
							case "Sinus Rhythm":	                        rhythm = "SINUS";                                        break;
							case "Sinus Rhythm with Ischemia":	            rhythm = "SINUS_ISCHAEMIA";                              break;
							case "Sinus Rhythm, Post Ischemia":	            rhythm = "SINUS_POST_ISCHAEMIA";                         break;
							case "Sinus with Inferior AMI, ST elevation":	rhythm = "SINUS_AMI_INFERIOR";                            break;
							case "Sinus with Anterior AMI, ST elevation":	rhythm = "SINUS_AMI_ANTERIOR";                            break;
							case "Sinus with Anterior AMI, Late":	        rhythm = "SINUS_AMI_ANTERIOR_LATE";                       break;
							case "Sinus with LBBB":	                        rhythm = "SINUS_LBBB";                                    break;
							case "Sinus with RBBB":	                        rhythm = "SINUS_RBBB";                                   break;
							case "Sinus with Left Ventricular Hypertrophy":	rhythm = "SINUS_HYPERTROPHIA";                            break;
							case "Sinus with Hyperkalemia":	                rhythm = "HYPER_KALEMIA";                                 break;
							case "Sinus WPW":	                            rhythm = "SINUS_WPW";                                     break;
							case "Sinus with right axis deviation":	        rhythm = "SINUS_RIGHT_HYPERTROPHIA";                      break;
							case "Sinus with right ventricular hypertrophy":	rhythm = "SINUS_RIGHT_HYPERTROPHIA_STRESSED";             break;
							case "Sinus with prolonged QT time":	        rhythm = "SINUS_PROLONGED_QT";                            break;
							case "1° AV-Block":	                            rhythm = "AV_BLOCK1";                                     break;
							case "2° AV-Block type 1":	                    rhythm = "AV_BLOCK2I";                                    break;
							case "2° AV-Block type 2":	                    rhythm = "AV_BLOCK2II";                                   break;
							case "3° AV-Block":	                            rhythm = "AV_BLOCK3";                                     break;
							case "Ventricular Standstill":	                rhythm = "VENTRICULAR_STANDSTILL";                        break;
							case "Supraventricular Tachycardia (SVT)":	    rhythm = "SVT";                                           break;
							case "Atrial Tachycardia with Wandering Pacem.":	  rhythm = "WANDERING_PACEMAKER";                             break;
							case "Atrial Flutter (AF)":	                    rhythm = "A_FLUTTER";                                     break;
							case "Atrial Fibrillation (AFib)":	            rhythm = "A_FIB";                                         break;
							case "Junctional Rhythm":	                    rhythm = "JUNCTIONAL_RHYTHM";                             break;
							case "Idioventricular":	                        rhythm = "ASYSTOLE_IDIOVENTRICULAR";                      break;
							case "Ventricular Tachycardia (VT)":	        rhythm = "VT";                                            break;
							case "Torsade de Pointes":	                    rhythm = "TORSADE_DE_POINT";                              break;
							case "Ventricular Fibrillation (VF)":	        rhythm = "VF";                                            break;
							case "Asystole":	                            rhythm = "ASYSTOLE";                                      break;
							case "Pacemaker Ventr.":	                    rhythm = "PACER_VVI";                                     break;
							case "Pacemaker A-V seq.":	                    rhythm = "PACER_DDD";                                     break;
							case "Pacemaker LOC":	                        rhythm = "PACER_VVI_MALE_FUNCTION";                       break;
							default:
								appendWarning("Unknown rhythm type: \"" + r + "\"", reader);
								// Unknown rhythm names are passed through unchanged after a
								// warning, so output is still produced; only a completely absent
								// Rhythm child suppresses the ECG ParamId.
								rhythm = r;
								break;
							}
							break;
						case "Extrasystole":
							string b = this.parseTextElement(reader);
							switch(b) {
							case "Unifocal PVC":	extrasystole = "UNIFOCAL_PVC";break;
							case "Coupled PVC":	  extrasystole = "COUPLED_PVC";break;
							case "PVC RonT":    	extrasystole = "PVC_R_ON_T";break;
							case "SVES":	        extrasystole = "PAC_PJC";break;
							// An unknown extrasystole type leaves extrasystole null, so no
							// Extrasystole value is written for it, unlike rhythm which passes the
							// raw text through.
							default:
								appendWarning("Unknown extrasystole type: \"" + b + "\"", reader);
								break;
							}
							break;
						case "ExtrasystoleRate": extrasystoleRate = this.parseTextElement(reader); break;
						case "HR": hr = this.parseTextElement(reader); break;
						default:
							appendWarning("Unknown ECG Element type: \"" + reader.Name + "\"", reader);
							break;
						}
					} else if(reader.NodeType == XmlNodeType.EndElement && reader.Name == endName) {
						break;
					}
				}

				// Attributes are written only after the child loop ends. This still works because
				// no child content has been written to the open ParameterValue. If rhythm is
				// missing, the first ParameterValue stays attribute-less and the later optional
				// values follow it.
				if(rhythm == null) {
					appendError("No rhythm for ECG element", reader);
				} else {
					writer.WriteAttributeString("ParamId", c.text);
					writer.WriteAttributeString("ParamValue", rhythm);
				}
				if(extrasystole != null) {
					writer.WriteEndElement();
					writer.WriteStartElement("ParameterValue");
					writer.WriteAttributeString("ParamId", "Zalrevel.Response.Ecg.Extrasystole");
					writer.WriteAttributeString("ParamValue", extrasystole);
				}
				if(extrasystoleRate != null) {
					writer.WriteEndElement();
					writer.WriteStartElement("ParameterValue");
					writer.WriteAttributeString("ParamId", "Zalrevel.Response.Ecg.ExtrasystoleFrequency");
					writer.WriteAttributeString("ParamValue", extrasystoleRate);
				}
				if(hr != null) {
					writer.WriteEndElement();
					writer.WriteStartElement("ParameterValue");
					writer.WriteAttributeString("ParamId", "Zalrevel.Response.Ecg.HeartRate_bpm");
					writer.WriteAttributeString("ParamValue", hr);
				}
			} else if(c.p == C.P.Airway) {
				string airwayElement = null;
				string airwayValue = null;
				// Read runs before the null checks, so once an airwayElement is found the loop
				// makes one more Read and then exits. Only the first airwayElement child is used.
				while(reader.Read() && airwayElement == null && airwayValue == null) {
					if(reader.NodeType == XmlNodeType.Element) {
						if(reader.Name == "airwayElement") {
							airwayElement = reader.GetAttribute("name");
							airwayValue = reader.GetAttribute("value");
						} else {
							appendWarning("Unknown Airway Element type: \"" + reader.Name + "\"", reader);
						}
					} else if(reader.NodeType == XmlNodeType.EndElement && reader.Name == endName) {
						break;
					}
				}

				if(airwayElement == null) {
					appendError("Missing airwayElement name attribute", reader);
				} else {
					string paramId = null;
					string paramValue = null;
					//convert some 0/1 values into enabled/disabled values:
					var disabled_enabled_map = new Dictionary<string, string> {
						{"100", "true"},  //enabled  -> true
						{"0",   "false"}, //disabled -> false
					};
					switch(airwayElement) {
					case "Chest Rise":
						paramId = "Zalrevel.Response.Respiration.ChestRise";
						// mapValue receives endName only so its warning can name the element being
						// converted. Its default for unmatched values is the empty string, not the
						// raw value.
						paramValue = mapValue(reader, endName, airwayValue, new Dictionary<string, string> {
							{"0", "NORMAL"},
							{"1", "SHALLOW"},
							{"2", "DEEP"},
							{"3", "IRREGULAR"},
						});
						break;
					case "SeeSaw Breathing":
						paramId = "Zalrevel.Response.Respiration.BreathingPattern";
						// Any value other than "0" counts as on, so "1" and "100" both give
						// SEESAW. "Retractions" below follows the same pattern and writes the same
						// BreathingPattern ParamId.
						paramValue = airwayValue == "0" ? "NORMAL" : "SEESAW";
						break;
					case "Left Decr. Lung Compliance":
						paramId = "Zalrevel.Response.Airway.LungComplianceLeft_Percent";
						paramValue = airwayValue;
						break;
					case "Right Decr. Lung Compliance":
						paramId = "Zalrevel.Response.Airway.LungComplianceRight_Percent";
						paramValue = airwayValue;
						break;
					case "Left lung resistance":
						paramId = "Zalrevel.Response.Airway.LungResistanceLeft_Percent";
						paramValue = airwayValue;
						break;
					case "Right lung resistance":
						paramId = "Zalrevel.Response.Airway.LungResistanceRight_Percent";
						paramValue = airwayValue;
						break;
					case "Left Pneumothorax":
						paramId = "Zalrevel.Response.Airway.PneumothoraxLeft";
						paramValue = mapValue(reader, endName, airwayValue, disabled_enabled_map);
						break;
					case "Right Pneumothorax":
						paramId = "Zalrevel.Response.Airway.PneumothoraxRight";
						paramValue = mapValue(reader, endName, airwayValue, disabled_enabled_map);
						break;
					case "Tongue":
						paramId = "Zalrevel.Response.Airway.TongueEdema_Percent";
						paramValue = airwayValue;
						break;
					case "Retractions":
						paramId = "Zalrevel.Response.Respiration.BreathingPattern";
						paramValue = airwayValue == "0" ? "NORMAL" : "RETRACTION";
						break;
					case "Torso Motion":
						paramId = "Zalrevel.Response.TorsoMotion_Percent";
						paramValue = airwayValue;
						break;
					case "Laryngospasm":
						paramId = "Zalrevel.Response.Airway.Laryngospasm";
						paramValue = mapValue(reader, endName, airwayValue, disabled_enabled_map);
						break;
					case "Pharyngeal Obstruction":
						paramId = "Zalrevel.Response.Airway.PharyngealObstruction";
						paramValue = mapValue(reader, endName, airwayValue, disabled_enabled_map);
						break;
					case "Cyanosis":
						paramId = "Zalrevel.Response.SpO2.CyanosisThreshold_Percent";
						// Cyanosis is a switch in the legacy log but a threshold here: "100"
						// becomes a threshold of 80 and "0" becomes 0.
						paramValue = mapValue(reader, endName, airwayValue, new Dictionary<string, string>{
							{"100", "80"},  //enabled  -> 80
							{"0",   "0"},   //disabled -> 0
						});
						break;
					case "Fontanelle":
						paramId = "Zalrevel.Response.Fontanelle.IsFull";
						paramValue = mapValue(reader, endName, airwayValue, disabled_enabled_map);
						break;
					case "Trismus":
						paramId = "Zalrevel.Response.Airway.Trismus";
						paramValue = mapValue(reader, endName, airwayValue, disabled_enabled_map);
						break;
					case "Breathing pattern":
						paramId = "Zalrevel.Response.Respiration.BreathingPattern";
						paramValue = mapValue(reader, endName, airwayValue, new Dictionary<string, string> {
							{"0", "NORMAL"},
							{"1", "RETRACTION"},
							{"2", "SEESAW"},
						});
						break;
					case "Decr. Cervical ROM":
						paramId = "Zalrevel.Response.Airway.DecreasedCervicalMotion";
						paramValue = mapValue(reader, endName, airwayValue, disabled_enabled_map);
						break;
					case "Stomach decompression":
						paramId = "Zalrevel.Response.Airway.StomachDistentionVer2";
						paramValue = mapValue(reader, endName, airwayValue, new Dictionary<string, string> {
							{"100", "ENABLED"},
							{"0", "DISABLED"},
						});
						break;
					case "Stomach rise":
						paramId = "Stomach rise";
						paramValue = mapValue(reader, endName, airwayValue, new Dictionary<string, string> {
							{"0",  "Off"},
							{"50", "Shallow"},
							{"100", "Deep"},
						});
						break;
					default:
						appendError("Unknown airwayElement name: \"" + airwayElement + "\"", reader);
						break;
					}
					writer.WriteAttributeString("ParamId", paramId);
					writer.WriteAttributeString("ParamValue", paramValue);
				}
			} else {
				// Every remaining kind produces exactly one ParameterValue with ParamId c.text;
				// only the way textValue is derived differs.
				writer.WriteAttributeString("ParamId", c.text);
				string textValue;
				if(c.p == C.P.MapText) {
					string key = this.parseTextElement(reader);
					// MapText looks up the element's text in c.map and falls back to the text
					// itself, so an unmapped key is kept verbatim after a warning.
					textValue = mapValue(reader, endName, key, c.map, defaultValue: key);
				} else if(c.p == C.P.MapValue) {
					string key = reader.GetAttribute("value");
					if(key != null) {
						textValue = mapValue(reader, endName, key, c.map, defaultValue: key);
					} else {
						//try to extract from text: "SERansk replikeringshastighet:ingen replikering"
						// -> "ingen replikering"
						string txt = this.parseTextElement(reader);
						// The greedy ".*" before the colon makes the capture start after the last
						// colon, so "a:b:c" yields "c". Text with no colon is used unchanged and
						// without mapping.
						Match m = Regex.Match(txt, "^.*:(.*)$");
						if(m.Success) {
							key = m.Groups[1].ToString().Trim();
							textValue = mapValue(reader, endName, key, c.map, defaultValue: key);
						} else {
							textValue = txt;
						}
					}
				} else if(c.p == C.P.Temp) {
					double fahrenheit = this.parseDoubleAttribute(reader, "value");
					if(reader.GetAttribute("unit") == "F") {
						// Fahrenheit to Celsius, for example 98.6 gives (98.6 - 32) * 5 / 9 = 37.
						// Any other or missing unit is taken as already Celsius. A missing or
						// unparsable value becomes 0 via parseDoubleAttribute.
						textValue = ((fahrenheit - 32) * 5 / 9).ToString(CultureInfo.InvariantCulture);
					} else {
						textValue = fahrenheit.ToString(CultureInfo.InvariantCulture);
					}
				} else if(c.p == C.P.CO2) {
					//	760 mmHg = 101.325 kPa = 19.2% CO2
					double co2 = this.parseDoubleAttribute(reader, "value");
					// The output is in mmHg. kPa is scaled by 760 / 101.325, so 5 kPa gives 37.5.
					// A percentage is multiplied by 7.13, so 5% gives 35.65. Any other unit is
					// copied unchanged.
					switch(reader.GetAttribute("unit")) {
					case "kPa":
						textValue = (co2 * 760 / 101.325).ToString(CultureInfo.InvariantCulture);
						break;
					case "%":
						//note: 100% turbulance => 19.2%. 0.19.2 = 7.13, but normal air is 0.03%, not 0% :-)
						textValue = (co2 * 7.13).ToString(CultureInfo.InvariantCulture);
						break;
					default:
						textValue = co2.ToString(CultureInfo.InvariantCulture);
						break;
					}
				} else if(c.p == C.P.CmH2O) {
					double value = this.parseDoubleAttribute(reader, "value");
					string unit = reader.GetAttribute("unit");
					if(unit == "cmH2O" || unit == "cmH20") { //assume all oral/nasal ventilation pressures are in cmH2O, but some have mbar?!?
						// 1 mmHg equals about 1.3595 cmH2O, so this converts cmH2O to mmHg; for
						// example 13.6 cmH2O gives about 10. Both spellings of the unit, with the
						// letter O and with the digit 0, are accepted.
						textValue = (value / 1.3595102500275302).ToString(CultureInfo.InvariantCulture);
					} else {
						textValue = value.ToString(CultureInfo.InvariantCulture);
					}

				} else if(c.p == C.P.TrueFalse) {
					string value = reader.GetAttribute("value");
					// A missing attribute (null) does not match "", so it reaches the warning
					// branch and a null ParamValue is passed on.
					if(value == "1" || value == "enabled" || value == "") { //quirk: in these legacy logs, true seems to be encoded as empty
						textValue = "true";
					} else if(value == "0" || value == "disabled") {
						textValue = "false";
					} else {
						appendWarning("Unknown ParameterTrueFalse Value: \"" + value + "\"", reader);
						textValue = value;
					}
				} else if(c.p == C.P.TextTrueFalse) {
					string value = this.parseTextElement(reader);
					if(value == "on" || value == "FBAO detected") {
						textValue = "true";
					} else if(value == "off" || value == "FBAO removed") {
						textValue = "false";
					} else {
						appendWarning("Unknown ParameterTrueFalse Value: \"" + value + "\"", reader);
						textValue = value;
					}
				} else if(c.p == C.P.Eyelid) {
					string value = this.parseTextElement(reader);
					if(value == "Eyelid status: Right wide open, left closed") {
						textValue = "RIGHT_OPEN_LEFT_CLOSED";
					} else if(value == "Eyelid status: Right closed, left wide open") {
						textValue = "RIGHT_CLOSED_LEFT_OPEN";
					} else if(value == "Eyelid status: Closed") {
						textValue = "CLOSED";
					} else if(value == "Eyelid status: Half open") {
						textValue = "HALF_OPEN";
					} else if(value == "Eyelid status: Wide open") {
						textValue = "WIDE_OPEN";
					} else {
						appendWarning("Unknown ParameterEyelid Value: \"" + value + "\"", reader);
						textValue = value;
					}
				} else if(c.p == C.P.Moderate) {
					string value = this.parseTextElement(reader);
					// Substring matching, checked in this order, means the first phrase found
					// decides. Values are on a 0/33/67/100 percent scale, and unrecognised text
					// falls back to "0" rather than the raw text.
					if(value.Contains("lung resistance normal")) 
						textValue = "0";
					else if(value.Contains("lung resistance moderate"))
						textValue = "33";
					else if(value.Contains("lung resistance high"))
						textValue = "67";
					else if(value.Contains("lung resistance maximal"))
						textValue = "100";
					else {
						appendWarning("Unknown ParameterModerate Value: \"" + value + "\"", reader);
						textValue = "0";
					}
				} else if(c.p == C.P.StomacDecompression) {
					string value = reader.GetAttribute("value");
					// This legacy encoding uses three levels (0, 50, 100), unlike the two-level
					// Stomach decompression airway element; anything else becomes DISABLED after a
					// warning.
					if(value == "0") {
						textValue = "DISABLED";
					} else if(value == "50") {
						textValue = "ENABLED";
					} else if(value == "100") {
						textValue = "INFLATED";
					} else {
						appendWarning("Unknown ParameterStomacDecompression Value: \"" + value + "\"", reader);
						textValue = "DISABLED";
					}
				} else if(c.p == C.P.UpperCase) {
					// A missing value attribute yields an empty string instead of null.
					textValue = (reader.GetAttribute("value") ?? "").ToUpperInvariant();
				} else if(c.p == C.P.Pupil) {
					string left = reader.GetAttribute("leftResponse");
					string right = reader.GetAttribute("rightResponse");
					// Matching pairs map to single codes. The right side is checked before the
					// left, so both sides set to "direct only" give RIGHT_DIRECT_ONLY_LEFT_NONE.
					// Other combinations become readable text; for example left "slow" with right
					// "normal" gives "Left slow, Right normal", and both sides missing gives "".
					if(left == "none" && right == "none") {
						textValue = "NONE";
					} else if(left == "normal" && right == "normal") {
						textValue = "NORMAL";
					} else if(left == "slow" && right == "slow") {
						textValue = "SLOW";
					} else if(right == "direct only") {
						textValue = "RIGHT_DIRECT_ONLY_LEFT_NONE";
					} else if(left == "direct only") {
						textValue = "RIGHT_NONE_LEFT_DIRECT_ONLY";
					} else {
						StringBuilder sb = new StringBuilder();
						if(!string.IsNullOrEmpty(left)) {
							sb.Append("Left ");
							sb.Append(left);
						}
						if(!string.IsNullOrEmpty(right)) {
							if(!string.IsNullOrEmpty(left)) {
								sb.Append(", ");
							}
							sb.Append("Right ");
							sb.Append(right);
						}
						textValue = sb.ToString();
					}
				} else if(c.p == C.P.Urine) { //DIAPER
					string value = reader.GetAttribute("value");
					// Only the exact string "Disabled" maps to OFF; every other value is
					// upper-cased, and a missing attribute becomes "".
					if(value == "Disabled") {
						textValue = "OFF";
					} else {
						textValue = (value ?? "").ToUpperInvariant(); //value should have value: wet, soiled, clean, off
					}
				} else if(c.p == C.P.Volume) {
					//note: legacy device use a 0-9 scale
					//it is scaled by 10/9 and rounded to 10s of ml
					textValue = this.parseTextElement(reader);
					// Converts the 0-9 scale to millilitres: vol * 10 / 9 is rounded to an integer
					// and then multiplied by 10. For example 5 gives 5.56, rounded to 6, so 60; 9
					// gives 100. Text that is not an integer is written unchanged.
					int vol;
					if(int.TryParse(textValue, out vol)) {
						textValue = (((int)Math.Round((vol * 10d / 9d))) * 10).ToString();
					}
				} else if(c.p == C.P.Default) {
					textValue = this.parseTextElement(reader);
				} else {
					textValue = "";
					appendError("Unknown C.T value: " + c.t.ToString(), reader);
				}
				writer.WriteAttributeString("ParamValue", textValue);
			}
			writer.WriteEndElement();
			writer.WriteEndElement();
			this.writeLogElementLogItemEnd(writer);
		}

		/// <summary>
		/// Writes one Comment log item. A DebriefComment element supplies its fields from child
		/// elements, while any other element supplies its text as the message and the header's
		/// grade as CommentType. The c argument is not read here.
		/// </summary>
		private void parseComment(XmlReader reader, XmlWriter writer, ElementHeader elementHeader, LogHeader logHeader, C c) {
			this.writeLogElementLogItemBegin(writer, elementHeader, logHeader);
			writer.WriteStartElement("Comment");
			// The reader is still positioned on the start element, so Name identifies which of the
			// two source shapes is being converted.
			bool debriefMode = reader.Name == "DebriefComment";
			string comment     = null;
			string commentType = null;
			int? grade         = null;
			string commentGradeDescription = null;
			if(debriefMode) {
				while(reader.Read()) {
					if(reader.NodeType == XmlNodeType.Element) {
						string childName = reader.Name;
						switch(childName) {
						case "DCComment": comment = this.parseTextElement(reader); break;
						case "DCEvent": this.parseTextElement(reader); /* not used */ break;
						case "DCCorrect":
							// DCCorrect is tri-state: true gives CORRECT, false gives WRONG, and
							// an empty element (null) gives NOT_APPLICABLE.
							bool? value = this.parseBoolElementEmpty(reader);
							if(value == true) {
								commentType = "CORRECT";
							} else if(value == false) {
								commentType = "WRONG";
							} else { //value == null
								commentType = "NOT_APPLICABLE";
							}
							break;
						case "DCGrade": grade = this.parseIntElement(reader);break;
						case "DCGradeDescription":
							commentGradeDescription = this.parseTextElement(reader).Trim();
							break;
						}
					} else if(reader.NodeType == XmlNodeType.EndElement && reader.Name == "DebriefComment") {
						break;
					}
				}
			} else { //not bookmark/debrief comment
				commentType = elementHeader.grade;
				comment = this.parseTextElement(reader);
			}
			// All attributes of Comment must be written before its Message child, because
			// XmlWriter does not accept attributes once element content has started.
			if(commentType != null) {
				writer.WriteAttributeString("CommentType", commentType);
			}
			writer.WriteAttributeString("Reporter", "INSTRUCTOR");
			if(grade.HasValue) {
				writer.WriteAttributeString("NumericGrade", grade.Value.ToString());
			}
			writer.WriteStartElement("Message");
			writer.WriteAttributeString("Lang", logHeader.lang);
			// In debrief mode without a DCComment child, comment stays null and the Message
			// element is written with no text.
			writer.WriteString(comment);
			writer.WriteEndElement();
			// GradeLogMessage is added only for a non-empty description; the value was already
			// trimmed when read.
			if(!string.IsNullOrEmpty(commentGradeDescription)) {
				writer.WriteStartElement("GradeLogMessage");
				writer.WriteAttributeString("Lang", logHeader.lang);
				writer.WriteString(commentGradeDescription);
				writer.WriteEndElement();
			}

			writer.WriteEndElement();

			this.writeLogElementLogItemEnd(writer);
		}

		/// <summary>
		/// Collects patient fields from child elements until the ScenarioPatientInfo end tag, then
		/// writes them as a single instructor Comment log item. Child names are lower-cased first,
		/// so matching ignores case, and children with other names are skipped without a warning.
		/// </summary>
		private void parseScenarioPatientInfo(XmlReader reader, XmlWriter writer, ElementHeader elementHeader, LogHeader logHeader, C c) {
			string infoComment = null, name = null, age = null, ageUnit = null, weight = null, weightUnit = null, height = null, heightUnit = null, gender = null, description = null;
			while(reader.Read()) {
				if(reader.NodeType == XmlNodeType.Element) {
					string childName = reader.Name.ToLowerInvariant();
					switch(childName) {
					case "name": name = this.parseTextElement(reader).Trim(); break;
					case "age": age = this.parseTextElement(reader).Trim(); break;
					case "ageunit": ageUnit = this.parseTextElement(reader).Trim(); break;
					case "weight": weight = this.parseTextElement(reader).Trim(); break;
					case "weightunit": weightUnit = this.parseTextElement(reader).Trim(); break;
					case "height": height = this.parseTextElement(reader).Trim(); break;
					case "heightunit": heightUnit = this.parseTextElement(reader).Trim(); break;
					case "gender": gender = this.parseTextElement(reader).Trim(); break;
					case "description": description = this.parseTextElement(reader).Trim(); break;
					}
				} else if(reader.NodeType == XmlNodeType.EndElement && reader.Name == "ScenarioPatientInfo") {
					// Each field appears on its own line. Age, weight and height are included only
					// when both the value and its unit are present; for example age "4" with unit
					// "years" gives "Age: 4 years", assuming translate returns its input. The
					// label text is run through translate.
					infoComment =
						(!string.IsNullOrEmpty(name) ? string.Format("{0}: {1}", this.translate("\nName"),name) : string.Empty) +
						((!string.IsNullOrEmpty(age) && !string.IsNullOrEmpty(ageUnit)) ? string.Format("\n{0}: {1} {2}", this.translate("Age"), age, ageUnit) : string.Empty) +
						((!string.IsNullOrEmpty(weight) && !string.IsNullOrEmpty(weightUnit)) ? string.Format("\n{0}: {1} {2}", this.translate("Weight"),weight,weightUnit) : string.Empty) +
						((!string.IsNullOrEmpty(height) && !string.IsNullOrEmpty(heightUnit)) ? string.Format("\n{0}: {1} {2}", this.translate("Height"),height,heightUnit) : string.Empty) +
						(!string.IsNullOrEmpty(gender)?string.Format("{0}: {1}", this.translate("\nGender"),gender):string.Empty)+
						(!string.IsNullOrEmpty(description)?string.Format("{0}: {1}", this.translate("\nDescription"),description):string.Empty);
					break;
				}
			}
			// If the end tag is never reached, or every field is empty, nothing is written at all,
			// not even an empty log item.
			if(!string.IsNullOrWhiteSpace(infoComment)) {
				this.writeLogElementLogItemBegin(writer, elementHeader, logHeader);
				writer.WriteStartElement("Comment");
				writer.WriteAttributeString("Reporter", "INSTRUCTOR");
				writer.WriteStartElement("Message");
				writer.WriteAttributeString("Lang", logHeader.lang);
				// Trim removes the leading newline that the first included field brings with it.
				writer.WriteString(infoComment.Trim());
				writer.WriteEndElement();
				writer.WriteEndElement();
				this.writeLogElementLogItemEnd(writer);
			}
		}

		/// <summary>
		/// Looks value up in map and returns the mapped string. On a miss it returns defaultValue,
		/// which is "" unless the caller passes one, and it logs a warning naming location unless
		/// useWarning is false. A null value would make Dictionary.TryGetValue throw.
		/// </summary>
		private string mapValue(XmlReader reader, string location, string value, Dictionary<string, string> map, string defaultValue = "", bool useWarning = true) {
			string realValue;
			if(map.TryGetValue(value, out realValue)) {
				return realValue;
			} else {
				if(useWarning) {
					this.appendWarning("Can not map value: \"" + value + "\" at location: \"" + location + "\"", reader);
				}
				return defaultValue;
			}
		}

		/// <summary>
		/// Returns 0 and logs a warning when the attribute is missing, empty or unparsable, so
		/// callers always get a number. NumberStyles.Any with the invariant culture accepts forms
		/// such as "1,000.5" (1000.5) and a leading sign.
		/// </summary>
		private double parseDoubleAttribute(XmlReader reader, string attribute) {
			string textValue = reader.GetAttribute(attribute);
			if(string.IsNullOrEmpty(textValue)) {
				this.appendWarning("Double attribute: \""+attribute+"\" of element: \""+reader.Name+"\" is empty", reader);
				return 0d;
			} else {
				double value = 0;
				if( double.TryParse(textValue, NumberStyles.Any, CultureInfo.InvariantCulture, out value) ) {
					return value;
				} else {
					this.appendWarning("Double attribute: \""+attribute+"\" of element: \""+reader.Name+"\" with value \""+textValue+"\" can not be converted to double", reader);
					return 0d;
				}
			}
		}
		/// <summary>
		/// Same contract as parseDoubleAttribute, but int.TryParse without a culture argument
		/// parses with the current culture's integer rules.
		/// </summary>
		private int parseIntAttribute(XmlReader reader, string attribute) {
			string textValue = reader.GetAttribute(attribute);
			if(string.IsNullOrEmpty(textValue)) {
				this.appendWarning("Int attribute: \""+attribute+"\" of element: \""+reader.Name+"\" is empty", reader);
				return 0;
			} else {
				int value = 0;
				if( int.TryParse(textValue, out value) ) {
					return value;
				} else {
					this.appendWarning("Int attribute: \""+attribute+"\" of element: \""+reader.Name+"\" with value \""+textValue+"\" can not be converted to int", reader);
					return 0;
				}
			}
		}
		/// <summary>
		/// Returns null and logs a warning when the attribute is empty or cannot be parsed.
		/// Otherwise the timezone suffix is dropped and the remaining clock time is treated as UTC.
		/// </summary>
		private DateTime? parseTimeStampDateTimeAttribute(XmlReader reader, string attribute) {
			string textValue = reader.GetAttribute(attribute);
			if(string.IsNullOrEmpty(textValue)) {
				this.appendWarning("Attribute: \""+attribute+"\" of element: \""+reader.Name+"\" is empty", reader);
				return null;
			} else {

				//ignore timezone information - always UTC: 2013-09-27T12:32:31.000+02:00
				int plus = textValue.IndexOf('+');
				if (plus >= 0) {
					textValue = textValue.Substring(0, plus);
				}
				else if (textValue.Length > 16) {
					if (textValue.EndsWith("00:00")) { //+00:00
						textValue = textValue.Substring(0, textValue.Length - 5);
					}
					else if (textValue[textValue.Length - 5] == '-' && textValue.EndsWith(":00")) { //-04:00
						textValue = textValue.Substring(0, textValue.Length - 5);
					}
				}


				DateTime value;
				// AssumeUniversal treats text without an offset as UTC, and AdjustToUniversal
				// returns a value of kind Utc, so no local-machine timezone is applied.
				if(DateTime.TryParse(textValue, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out value)) {
					return value;
				} else {
					this.appendWarning("Attribute: \""+attribute+"\" of element: \""+reader.Name+"\" with value \""+textValue+"\" can not be converted to DateTime", reader);
					return null;
				}
			}
		}

		private DateTime ajustInstructroApplicationTime(DateTime utc) {
			// Shifts a UTC instructor-application time by the configured clock offset; a zero
			// offset returns the input unchanged.
			return utc + instructorApplicationClockOffset;
		}

		/// <summary>
		/// Places manikin timestamps on the output timeline. In auto mode, the log's first
		/// timestamp is moved onto the server start; for example, with a first timestamp of
		/// 10:00:00 and a server start of 12:00:05, a manikin time of 10:00:30 becomes 12:00:35.
		/// Otherwise, if the header has a start date, the gap between start date and first
		/// timestamp is added together with the clock offset. Failing both, only the clock offset
		/// is added.
		/// </summary>
		private DateTime ajustManikinTime(DateTime manikinTime, LogHeader header) {
			// manikin time (not actual timestamp)
			// ------------M1---------------- AutoMode
			// ------P---------------------- IA
			// ----------------------------- expected timestamp
			if (this.isAutoMode && header.firstTimestamp.HasValue && this.serverStartTime.HasValue) {
				return manikinTime + (this.serverStartTime.Value - header.firstTimestamp.Value);
			} else if (header.firstTimestamp.HasValue && header.startDate.HasValue) {
				TimeSpan firstTimestampOffset = header.startDate.Value - header.firstTimestamp.Value;
				return manikinTime + firstTimestampOffset + this.instructorApplicationClockOffset;
			}
			else {
				return manikinTime + this.instructorApplicationClockOffset;
			}
		}

		private void insertHeaderTimeOffsetComment(XmlWriter writer, LogHeader header) {
			// Writes XML comments recording the clock offset and the original start time. The
			// offset comment is skipped when the offset is zero, and the start time is formatted
			// with the sortable "s" pattern.
			if(this.instructorApplicationClockOffset != default(TimeSpan)) {
				writer.WriteComment("Instructor Application/SimView offset: "+this.instructorApplicationClockOffset.ToString("G",CultureInfo.InvariantCulture));
			}
			if(header.startDate.HasValue) {
				writer.WriteComment("Orginal Instructor Application StartTime (UTC): "+header.startDate.Value.ToString("s",CultureInfo.InvariantCulture));
			}
		}


	}
}
