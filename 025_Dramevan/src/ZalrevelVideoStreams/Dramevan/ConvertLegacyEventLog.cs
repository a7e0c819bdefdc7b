/*
 * Converts a legacy XML event log into unified LogElement records. parseLogElement reads the input
 * node by node, looks up each element name in elementInfo and passes the element to one handler
 * per record kind, and that handler writes to the XmlWriter. Every handler opens its record with
 * writeLogElementLogItemBegin and closes it with writeLogElementLogItemEnd, so the two calls must
 * stay paired on every path, including early returns. The shared LogHeader carries state from one
 * record to the next: the next sequential Id and the time of a pending FastForwardStart. Event IDs
 * come either from the log2Id table through unifiedEventIdFromLogElement or from translated text
 * through translate.
 */
namespace Dramevan
{
    using System.Xml;
    using System;
    using System.Net;
    using System.Text;
    using System.Resources;

    using static Zalrevel.DrugFileLib.Enumerations;

    using DrugLib;

    public partial class ConvertLegacyEventLog
    {
        /// <summary>
        /// Overload for callers that don't need to tell unset events from set ones; it simply
        /// discards the flag.
        /// </summary>
        string unifiedEventIdFromLogElement(string elementName, string elementText, string value)
        {
            bool isUnsetEvent;
            return unifiedEventIdFromLogElement(elementName, elementText, value, out isUnsetEvent);
        }

        //  Some instructor feeback intervention messages come in the form:
        //      <Instructor Name="FeedbackArg1">
        //          <Feedback>Epinephrine dose unclear</Feedback>
        //          <Arg1>Low dose</Arg1>
        //      </Instructor>

        string unifiedEventIdFromLogElement(string elementName, string elementText, string value, out bool isUnsetEvent)
        {
            // The flag is cleared first so that every return path, the null one included, leaves
            // it defined; only the name match with value "0" sets it.
            isUnsetEvent = false;
            M m;

            if (!string.IsNullOrEmpty(elementName))
            {
                // Lookup by element name takes priority: once the name is found, elementText is
                // never consulted, even if it would also match.
                if (log2Id.TryGetValue(elementName, out m))
                {
                    // Example: <PulseRhythm value="0"/> whose entry has a non-empty U returns U
                    // with the flag set; value="3", or an entry with an empty U, returns S.
                    if (!string.IsNullOrEmpty(value) && value == "0" && !string.IsNullOrEmpty(m.U))
                    {
                        isUnsetEvent = true;
                        return m.U;
                    }
                    else
                    {
                        return m.S;
                    }
                }
            }
            // Fallback when the name is empty or unknown: the text itself is tried as a key, and
            // the value is ignored here, so U is never returned on this path.
            if (!string.IsNullOrEmpty(elementText))
            {
                if (log2Id.TryGetValue(elementText, out m))
                {
                    return m.S;
                }
            }
            // Null means neither key matched, and each caller decides its own fallback.
            return null;
        }


        /// <summary>
        /// Runs until Read returns false; each handler receives the same reader positioned on the
        /// element that was dispatched, together with that element's C entry.
        /// </summary>
        void parseLogElement(XmlReader reader, XmlWriter writer, ElementHeader elementHeader, LogHeader logHeader)
        {
            while (reader.Read())
            {
                // Only element starts are dispatched; end tags, text and whitespace nodes are
                // passed over.
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                C c;
                // elementInfo maps the element name to a C entry whose t selects the handler;
                // handlers also read its text, map, mapDefault and start.
                if (elementInfo.TryGetValue(reader.Name, out c))
                {
                    switch (c.t)
                    {
                        // Kinds with no case here, and Ignore, write nothing and consume no Id.
                        default:
                            continue;

                        case C.T.Ignore:
                            continue;

                        case C.T.FastForward:
                            parseFastForward(reader, writer, elementHeader, logHeader, c);
                            continue;

                        case C.T.InstructorFeedback:
                        case C.T.InstructorFeedbackArg1:
                        case C.T.VideoInstructorFeedback:
                            parseInstructorFeedback(reader, writer, elementHeader, logHeader, c);
                            continue;

                        case C.T.EventValue:
                        case C.T.EventValueDefib:
                        case C.T.EventValuePacing:
                        case C.T.EventText:
                        case C.T.EventPacing:
                        case C.T.EventMapText:
                        case C.T.EventBP:
                        case C.T.EventCPR:
                        case C.T.EventEnum:
                            parseEventValue(reader, writer, elementHeader, logHeader, c);
                            continue;

                        case C.T.DrugEvent:
                            parseDrugEvent(reader, writer, elementHeader, logHeader, c);
                            continue;

                        case C.T.Parameter:
                            parseParameter(reader, writer, elementHeader, logHeader, c);
                            continue;

                        case C.T.Comment:
                            parseComment(reader, writer, elementHeader, logHeader, c);
                            continue;

                        case C.T.ScenarioPatientInfo:
                            parseScenarioPatientInfo(reader, writer, elementHeader, logHeader, c);
                            continue;
                    }
                }
                else
                {
                    // Unmapped names are not dropped: after a warning they are converted as
                    // free-text events with a fresh C, so a log2Id match or their text becomes the
                    // EventId.
                    appendWarning("Unknown Log Element type: \"" + reader.Name + "\"", reader);
                    parseEventValue(reader, writer, elementHeader, logHeader, new C { t = C.T.EventText });
                }
            }
        }

        /// <summary>
        /// Opens LogElement and its LogItem child; the caller writes one payload element inside
        /// them and must then call writeLogElementLogItemEnd.
        /// </summary>
        void writeLogElementLogItemBegin(XmlWriter writer, ElementHeader elementHeader, LogHeader logHeader)
        {
            writer.WriteStartElement("LogElement");
            // Ids are sequential per LogHeader: the current value is written and then incremented,
            // so with nextEventId at 5, three records get 5, 6 and 7 in write order.
            writer.WriteAttributeString("Id", logHeader.nextEventId.ToString());
            ++logHeader.nextEventId;
            // Timestamp is written only when the header has one; When_msec is always written.
            if (elementHeader.timestamp != null)
            {
                // The manikin time is adjusted first and then written as a UTC Windows file time,
                // which counts 100-nanosecond ticks since 1601.
                writer.WriteAttributeString("Timestamp", ajustManikinTime((DateTime) elementHeader.timestamp, logHeader).ToFileTimeUtc().ToString());
            }
            writer.WriteAttributeString("When_msec", elementHeader.whenTime.TotalMilliseconds.ToString());
            writer.WriteAttributeString("EditStatus", "ORIGINAL");
            writer.WriteAttributeString("Level", elementHeader.Level);
            writer.WriteStartElement("LogItem");
        }

        /// <summary>
        /// Closes LogItem and then LogElement, matching the two starts in
        /// writeLogElementLogItemBegin; the payload element must already be closed.
        /// </summary>
        void writeLogElementLogItemEnd(XmlWriter writer)
        {
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a FastForwardStart or FastForwardStop payload and pairs the two through
        /// logHeader.fastForwardStartTime.
        /// </summary>
        void parseFastForward(XmlReader reader, XmlWriter writer, ElementHeader elementHeader, LogHeader logHeader, C c)
        {
            writeLogElementLogItemBegin(writer, elementHeader, logHeader);

            // Any element routed here whose name is not exactly FastForwardStart is treated as a
            // stop.
            if (reader.Name == "FastForwardStart")
            {
                //  After a reset, the log file may start with a FastForwardStart.
                //  Remember its timestamp in order to calculate Really Elapsed.
                logHeader.fastForwardStartTime = elementHeader.timestamp;
                writer.WriteStartElement("FastForwardStart");
                writer.WriteAttributeString("Reporter", "UNKNOWN");
                writer.WriteAttributeString("Seconds", "60");
            }
            else
            {
                writer.WriteStartElement("FastForwardStop");
                writer.WriteAttributeString("Seconds", parseTextElement(reader));
                // Both times are needed; a missing element timestamp also takes the error path,
                // even when a start was recorded.
                if (logHeader.fastForwardStartTime != null && elementHeader.timestamp != null)
                {
                    // Example: a start at 12:00:00.000 and a stop at 12:00:05.250 give
                    // ReallyElapsed_msec 5250. The start is then cleared, so a second stop without
                    // a new start is reported as an error.
                    TimeSpan elapsed = (DateTime)elementHeader.timestamp - (DateTime)logHeader.fastForwardStartTime;
                    logHeader.fastForwardStartTime = null;
                    writer.WriteAttributeString("ReallyElapsed_msec", elapsed.TotalMilliseconds.ToString());
                }
                else
                {
                    //  There wasn't a FastForwardStart event at the beginning of the log file
                    //  (perhaps the manikin was on when the log file began).
                    appendError("FastForwardStop without a FastForwardStart", reader);
                    writer.WriteAttributeString("ReallyElapsed_msec", "60");
                }
            }
            writer.WriteEndElement();
            writeLogElementLogItemEnd(writer);
        }



        /// <summary>
        /// Writes an InstructorFeedback payload whose Feedback text comes from c.text, translated
        /// when possible.
        /// </summary>
        void parseInstructorFeedback(XmlReader reader, XmlWriter writer, ElementHeader elementHeader, LogHeader logHeader, C c)
        {
            writeLogElementLogItemBegin(writer, elementHeader, logHeader);
            writer.WriteStartElement("InstructorFeedback");
            writer.WriteAttributeString("Reporter", "UNKNOWN");
            // Only the video variant gets a Tag attribute.
            if(c.t == C.T.VideoInstructorFeedback)
            {
                writer.WriteAttributeString("Tag", "DRAMEVAN video recording started");
            }
            
            writer.WriteStartElement("Feedback");
            // Only the Arg1 variant adds an argument placeholder to the key and writes an
            // Arguments block.
            bool doArgs = c.t == C.T.InstructorFeedbackArg1;

            string msg;
            if (doArgs)
            {
                // Example: c.text "Epinephrine dose unclear" becomes the key "Epinephrine dose
                // unclear: {Arg1}", so the placeholder is part of the lookup and stays in the
                // written text, while the actual value goes in Arguments.
                msg = c.text + ": {Arg1}";
            }
            else
            {
                msg = c.text;
            }

            // Unlike translate, this checks only for null, so an empty translation is written as
            // it is, with the log's language.
            string translation = translator.GetString(msg, culture);
            if(translation != null)
            {
                // Lang records the language of the written string: the log's own language for a
                // translation, "en" for the untranslated key.
                writer.WriteAttributeString("Lang", logHeader.lang);
                writer.WriteString(translation);
            }
            else
            {
                // no translation found
                writer.WriteAttributeString("Lang", "en");
                writer.WriteString(msg);
            }
            
            writer.WriteEndElement();
            // The argument value is read from the reader only after Feedback is closed, and it is
            // written as a NameValue named Arg1.
            if(doArgs)
            {
                writer.WriteStartElement("Arguments");
                writer.WriteStartElement("NameValue");
                writer.WriteAttributeString("Name", "Arg1");
                writer.WriteAttributeString("Value", parseTextElement(reader));
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            // Closes InstructorFeedback before the closing LogItem and LogElement pair.
            writer.WriteEndElement();
            writeLogElementLogItemEnd(writer);
        }


        /// <summary>
        /// Returns the translation of text for culture, or text itself when the lookup gives null,
        /// empty or whitespace; for example, translate("Threshold") with no entry yields
        /// "Threshold".
        /// </summary>
        string translate(string text)
        {
            string translation = translator.GetString(text, culture);
            if (String.IsNullOrWhiteSpace(translation))
            {
                return text;
            }
            else
            {
                return translation;
            }
        }


        /// <summary>
        /// Writes an Event payload; the branch taken on c.t decides how the EventId and the
        /// optional EventValue child are built from the element's attributes and text.
        /// </summary>
        void parseEventValue(XmlReader reader, XmlWriter writer, ElementHeader elementHeader, LogHeader logHeader, C c)
        {
            writeLogElementLogItemBegin(writer, elementHeader, logHeader);
            writer.WriteStartElement("Event");
            writer.WriteAttributeString("Role", "UNKNOWN");
            writer.WriteAttributeString("Reporter", "UNKNOWN");

            if (c.t == C.T.EventText)
            {
                string eventValue = reader.GetAttribute("value");
                // The text is HTML-decoded before the lookup, so an entity-escaped text matches
                // the same log2Id key as its plain form and falls back to the same ID.
                string element_i = WebUtility.HtmlDecode(parseTextElement(reader));
                string id = unifiedEventIdFromLogElement(reader.Name, element_i, eventValue);
                if (!string.IsNullOrEmpty(id))
                {
                    writer.WriteAttributeString("EventId", id);
                }
                else
                {
                    // Dramevan backend uses strings as element IDs, but it converts them to tag-friendly strings, which means that
                    //  "Blah Blah" and "!@#$Blah&^*()_Blah" are the same element ID.  That means they will not show up
                    //  as different rows in the Review panel.  This isn't so important for all elements, since these normally
                    //  come from a menu, so they can't differ in spacing or punctuation.  But it can be a problem for
                    //  text instructor messages, since the author might enter "let's go" and "let's go." and intend them
                    //  to be regarded separately.  Instructor messages are used as element IDs with only translation applied.
                    writer.WriteAttributeString("EventId", translate(element_i));                    
                }
            }
            else if (c.t == C.T.EventPacing)
            {
                string eventId;
                string level = reader.GetAttribute("level");
                string pacingValue = parseTextElement(reader);
                // Known pacing keywords become fixed translated phrases; any other text is warned
                // about and written untranslated as the EventId.
                switch(pacingValue)
                {
                    default:
                        appendWarning("Unknown pacing text: \"" + pacingValue + "\"", reader);
                        eventId = pacingValue;
                        break;

                    case "start":
                        eventId = translate("Pacing started");
                        break;

                    case "stop":
                        eventId = translate("Pacing stopped");
                        break;

                    case "nocapture":
                        eventId = translate("Pacing capture stopped");
                        break;

                    case "capture":
                        // With a level, the ID is built from two separately translated pieces, the
                        // raw level attribute and a " mA" suffix.
                        if (! String.IsNullOrEmpty(level))
                        {
                            eventId = translate("Pacing capture.");
                            eventId = eventId + " " + translate("Threshold") + level + " mA";
                        } 
                        else
                        {
                            eventId = translate("Pacing Capture");
                        }
                        break;
                }
                writer.WriteAttributeString("EventId", eventId);
            }
            else if (c.t == C.T.EventMapText)
            {
                string name = reader.Name;
                string elementText = parseTextElement(reader);

                // mapValue receives the element name, its text and c.map, plus a fallback that is
                // the text itself when c.mapDefault is set and an empty string otherwise.
                string eventName = mapValue(reader, name, elementText, c.map, c.mapDefault ? elementText : "", !c.mapDefault);

                //  If the mapped value is the name of a unified scenario,
                //  don't try to translate it.
                if(eventName.StartsWith("Zalrevel.Event"))
                {
                    // Mapped names that carry the unified event prefix are written unchanged;
                    // every other result goes through translate.
                    writer.WriteAttributeString("EventId", eventName);    // no translation
                }
                else
                {
                    writer.WriteAttributeString("EventId", translate(eventName));
                }
            }
            else if (c.t == C.T.EventEnum)
            {
                //  Some log file elements imply the event, rather than having a string
                //  in the element.  For example:
                //
                //      <PulseRhythm value="3"/>
                //

                bool isUnsetEvent;
                // Only the element name and the value attribute are used, with no text fallback,
                // so an unknown name yields a null id.
                string id = unifiedEventIdFromLogElement(reader.Name, null, reader.GetAttribute("value"), out isUnsetEvent);
                writer.WriteAttributeString("EventId", id);

                // Example: value="0" with a non-empty U writes the unset ID and no EventValue; any
                // other value writes S plus c.text as the EventValue.
                if (!isUnsetEvent)
                {
                    // If value not set, then go with Unified Events Value. 
                    // This value will OVERRIDE the value generated somewhere up the road (we Assume that).
                    // To be safe this should only be used if the event IDs is right.
                    writer.WriteElementString("EventValue", c.text);
                }
            }
            else if (c.t == C.T.EventBP)
            {
                writer.WriteAttributeString("EventId", translate(c.text));
                // The value is the two attributes joined by a slash: Systolic 120 and Diastolic 80
                // give "120/80".
                writer.WriteElementString("EventValue", reader.GetAttribute("Systolic") + "/" + reader.GetAttribute("Diastolic"));
            }
            else if (c.t == C.T.EventCPR)
            {
                string format = reader.GetAttribute("format");
                // Only the performance format builds an EventValue; other CPR elements use their
                // decoded text, untranslated, as the EventId and write no value.
                if(! string.IsNullOrEmpty(format) && format == "QCPRPerformanceLogFormat") 
                {
                    writer.WriteAttributeString("EventId", translate(c.text));
                    string rate = reader.GetAttribute("rate");
                    string depth = reader.GetAttribute("depth");
                    string release = reader.GetAttribute("release");
                    string handsOn = reader.GetAttribute("handsOn");
                    // Each label is translated and its raw attribute is appended straight after it
                    // with no separator added, so all spacing comes from the label strings.
                    StringBuilder result = new StringBuilder();  
                    result.Append(translate("Rate"));
                    result.Append(rate);
                    result.Append(translate("/min, Depth"));
                    result.Append(depth);
                    result.Append(translate("mm, OK rel"));
                    result.Append(release);
                    result.Append(translate(", Hands on"));
                    result.Append(handsOn);
                    string cprPerfVal = result.ToString();
                    if(! string.IsNullOrEmpty(cprPerfVal))
                    {
                        writer.WriteElementString("EventValue", cprPerfVal);
                    }
                }
                else
                {
                    string cprText = WebUtility.HtmlDecode(parseTextElement(reader));
                    writer.WriteAttributeString("EventId", cprText);
                }
            }
                
            else
            {
                //  Values are separate from Events:

                StringBuilder eventValue = new StringBuilder();

                string elementId;
                // The dispatcher sends EventValue, EventValueDefib and EventValuePacing here; a
                // log2Id match on the element name alone supplies the EventId untranslated.
                if (!string.IsNullOrEmpty(elementId = unifiedEventIdFromLogElement(reader.Name, null, null)))
                {
                    eventValue.Append(elementId);
                }
                else
                {
                    // Otherwise the ID is the translated c.text, followed by the translated unit
                    // in brackets when there is one; "SpO2" with unit "%" gives "SpO2 [%]" when
                    // neither has a translation.
                    eventValue.Append(translate(c.text));
                    string unit = reader.GetAttribute("unit");
                    if (!string.IsNullOrEmpty(unit))
                    {
                        eventValue.Append(" [");
                        eventValue.Append(translate(unit));
                        eventValue.Append("]");
                    }
                }
                writer.WriteAttributeString("EventId", eventValue.ToString());

                StringBuilder valueValue = new StringBuilder();

                if (c.t == C.T.EventValue)
                {
                    // The value attribute wins; the element text is read only when the attribute
                    // is missing or empty.
                    string value = reader.GetAttribute("value");
                    if(string.IsNullOrEmpty(value))
                    {
                        valueValue.Append(parseTextElement(reader));
                    }
                    else
                    {
                        valueValue.Append(value);
                    }
                }
                else if (c.t == C.T.EventValueDefib)
                {
                    string energy = reader.GetAttribute("energy");
                    string biphasic = reader.GetAttribute("biphasic");
                    // The energy and the translated "J" suffix are left out when the element text
                    // is exactly "999"; the phase word is always appended, so energy 200 with
                    // biphasic "true" gives "200J biphasic" when untranslated.
                    if(parseTextElement(reader) != "999")
                    {
                        valueValue.Append(energy);
                        valueValue.Append(translate("J"));
                        valueValue.Append(" ");
                    }
                    // Any biphasic value other than the exact string "true", a missing attribute
                    // included, counts as monophasic.
                    if (biphasic == "true")
                    {
                        valueValue.Append(translate("biphasic"));
                    }
                    else
                    {
                        valueValue.Append(translate("monophasic"));
                    }
                }
                else if (c.t == C.T.EventValuePacing)
                {
                    // enabled must be exactly "true"; otherwise the pacing value is replaced by a
                    // translated disabled phrase.
                    if(reader.GetAttribute("enabled") == "true")
                    {
                        valueValue.Append(reader.GetAttribute("value"));
                    }
                    else
                    {
                        valueValue.Append(translate("Pacing disabled"));
                    }
                }
                else
                {
                    // On this path the EventId is still written, but no value.
                    appendError("Unknown Event: " + c.t.ToString(), reader);
                }

                string val = valueValue.ToString();
                // An empty value leaves out the EventValue child instead of writing an empty one.
                if(!string.IsNullOrEmpty(val))
                {
                    writer.WriteElementString("EventValue", val);
                }
            }

            // Closes the Event element opened at the top of the method, whichever branch ran.
            writer.WriteEndElement();
            writeLogElementLogItemEnd(writer);
        }

        /// <summary>
        /// Writes either a plain Event for text-only drug records or a DrugEvent carrying drug,
        /// route, dose and start attributes.
        /// </summary>
        void parseDrugEvent(XmlReader reader, XmlWriter writer, ElementHeader elementHeader, LogHeader logHeader, C c)
        {
            writeLogElementLogItemBegin(writer, elementHeader, logHeader);

            //  ACLS Simulator generates a <DrugEvent Drug="text" .../> when its sim syslink program transmits a drug
            //  and generates a <DrugAdmin ...>Epi 1mg, IV</..> when the user completes drug administration.
            //  The IA-EKG doesn't know its syslink device, so it generates a <DrugAdmin ...>text</...> if
            //  it receives a transmission, and generates a normal <DrugEvent> if the user presses the IA-EKG's
            //  "log drug administration" button.

            string drugIdText = reader.GetAttribute("drug");
            // A missing or empty drug attribute selects the text form, and ReadString reads the
            // element's text content.
            if (drugIdText == null || drugIdText.Length == 0)
            {
                //  An <IAEKG.DrugAdmin> element has the drug event in its element text, not in a "drug" attribute.
                string drugText = reader.ReadString();
                // Non-empty text becomes the EventId of a plain Event, and the method returns
                // early but still closes the record; empty text falls through to the DrugEvent
                // path with the empty drug attribute.
                if (drugText.Length > 0)
                {
                    writer.WriteStartElement("Event");
                    writer.WriteAttributeString("Reporter", "UNKNOWN");
                    writer.WriteAttributeString("Role", "UNKNOWN");
                    writer.WriteAttributeString("EventId", drugText);
                    writer.WriteEndElement();
                    writeLogElementLogItemEnd(writer);
                    return;
                }
            }

            // The drug attribute is HTML-decoded and resolved through the shared DrugList; a match
            // is written as the drug prefix plus its id, and otherwise the raw attribute is kept.
            Drug drug = DrugList.get().getDrugFromDrugEnumString(WebUtility.HtmlDecode(drugIdText));

            writer.WriteStartElement("DrugEvent");
            writer.WriteAttributeString("Reporter", "UNKNOWN");
            writer.WriteAttributeString("Role", "UNKNOWN");
            if (drug != null)
            {
                writer.WriteAttributeString("DrugId", "Zalrevel.Drug." + drug.getId().ToString());
            }
            else
            {
                //  This should not happen, unless the log file was tinkered with after it was created.
                writer.WriteAttributeString("DrugId", drugIdText);
            }

            string route = reader.GetAttribute("route");
            AdminTypeEnum adminTypeEnum;
            // routeMap turns the route attribute into an AdminTypeEnum name; a route with no entry
            // is written unchanged.
            if(routeMap.TryGetValue(route, out adminTypeEnum))
            {
                writer.WriteAttributeString("RouteEnumId", adminTypeEnum.ToString());
            }
            else
            {
                writer.WriteAttributeString("RouteEnumId", route);
            }
            

            // DoseAndUnit is the value, one space, then the unit, so value 1 and unit mg give "1
            // mg"; a missing attribute appends nothing but the space stays.
            StringBuilder doseAndUnit = new StringBuilder();
            doseAndUnit.Append(reader.GetAttribute("value"));
            doseAndUnit.Append(' ');
            doseAndUnit.Append(reader.GetAttribute("unit"));
            writer.WriteAttributeString("DoseAndUnit", doseAndUnit.ToString());

            // Started is written only when c.start has a value, as lowercase "true" or "false".
            if (c.start != null)
            {
                writer.WriteAttributeString("Started", (bool) c.start ? "true" : "false");
            }

            writer.WriteEndElement();
            writeLogElementLogItemEnd(writer);
        }
    }
}
