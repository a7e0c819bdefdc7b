/*
 * Converts a legacy instructor-application event log, read as XML from one stream, into a new Log
 * XML document written to another, and the whole conversion runs inside the constructor. Control
 * passes from the constructor to parseSimTest, which sends each known child element to a parser:
 * product sets the culture, modeltrace and debriefing may set isAutoMode, and Log goes to
 * parseLog, which writes the output header on the first logElement and hands each entry to
 * parseLogElement. Parse problems build up in the error and warning builders, which callers read
 * afterwards through getValid and the description getters. After writing, fixStartTime reloads the
 * output, patches early Timestamp values and saves it again, so the output stream must be
 * readable, seekable and still open at that point.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Text;
using System.Resources;
using System.Collections.Generic;
using static Zalrevel.DrugFileLib.Enumerations;

namespace Dramevan
{
    public partial class ConvertLegacyEventLog
    {

        /// <summary>
        /// Several legacy route names map to the same value ("Tablet" and "Oral" to ORAL, "Spray"
        /// and "Inhaler" to SPRAY, the two "IV/IO" names to BOLUS), so a reverse lookup from
        /// AdminTypeEnum is not unique. Keys use the default comparer and are matched
        /// case-sensitively.
        /// </summary>
        private Dictionary<string, Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum> routeMap = new Dictionary<string,Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum>
        {
            {"Infusion", 				AdminTypeEnum.MEDICINE_INFUSION},
            {"IV/IO bolus", 			AdminTypeEnum.BOLUS},
            {"Rectal", 					AdminTypeEnum.RECTAL},
            {"Autoinjector", 			AdminTypeEnum.AUTO_INJECTION},
            {"Intramuscular", 			AdminTypeEnum.INTRAMUSCULAR},
            {"Tablet", 					AdminTypeEnum.ORAL},
            {"Gastric tube", 			AdminTypeEnum.GASTRIC_TUBE},
            {"Subcutaneous", 			AdminTypeEnum.SUBCUTAN},
            {"Nebulized", 				AdminTypeEnum.NEBULIZED},
            {"Gas", 					AdminTypeEnum.GAS},
            {"Spray", 					AdminTypeEnum.SPRAY},
            {"Oral", 					AdminTypeEnum.ORAL},
            {"Inhaler", 				AdminTypeEnum.SPRAY},
            {"Dermal", 					AdminTypeEnum.DERMAL},
            {"Endotracheal", 			AdminTypeEnum.ENDOTRACHEAL},
            {"IV/IO push", 				AdminTypeEnum.BOLUS},
        };

        TimeSpan instructorApplicationManikinLag = TimeSpan.FromSeconds(1.0);  // The EventLog timestamp are based on the time reported
                                // by the instructor-application, but sometimes the actual execution of the action in a manikin
                                // arrives at a later time. To simulate this instructorApplicationManikinLag can be used when creating
                                // a new Log-file, to shift the EventLog timestamps to when the action actually took place in the manikin.


        private CultureInfo culture;
        /// <summary>
        /// Set once in the constructor from Translations.ResourceManager.
        /// </summary>
        private ResourceManager translator;

        /// <summary>
        /// Set to true by parseModelTrace and never cleared in this class, so one matching mold
        /// element anywhere in the input is enough.
        /// </summary>
        private bool isAutoMode = false;
        /// <summary>
        /// Defaults to TimeSpan.Zero when the caller passes nothing.
        /// </summary>
        private TimeSpan instructorApplicationClockOffset;

        DateTime? serverStartTime;

        /// <summary>
        /// Both builders stay null until something is appended; getValid and the description
        /// getters treat null as "nothing recorded".
        /// </summary>
        private StringBuilder error;
        private StringBuilder warning;

        /// <summary>
        /// When settings are supplied, they must leave CloseOutput false, because fixStartTime
        /// seeks and rewrites output after the writer has been disposed.
        /// </summary>
        public ConvertLegacyEventLog(Stream input, Stream output, DateTime? serverStartTime = null, TimeSpan instructorApplicationClockOffset = default(TimeSpan), XmlWriterSettings settings = null)
        {
            this.instructorApplicationClockOffset = instructorApplicationClockOffset;
            this.serverStartTime = serverStartTime;
            // A caller-supplied settings object is used as it is; only the default gets
            // indentation turned on.
            if (settings == null)
            {
                settings = new XmlWriterSettings();
                settings.Indent = true;
            }
            translator = Translations.ResourceManager;
            // Disposing the writer at the end of this block flushes everything to output before
            // fixStartTime reads it back.
            using (XmlWriter writer = XmlWriter.Create(output, settings))
            {
                // Skipping comments, processing instructions and whitespace means every Read loop
                // in the parsers sees only elements, text and end tags.
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.IgnoreComments = true;
                readerSettings.IgnoreProcessingInstructions = true;
                readerSettings.IgnoreWhitespace = true;

                try
                {
                    XmlReader reader = XmlReader.Create(input, readerSettings);
                    // parseSimTest keeps reading this same reader until the end of the document,
                    // so in practice this loop only sees elements that come before the simtest
                    // element.
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == "simtest")
                            {
                                parseSimTest(reader, writer);
                            }
                            else
                            {
                                appendError("Unknown element: " + reader.Name, reader);
                            }
                        }
                    }
                }
                catch (XmlException xmlException)
                {
                    // Returning here skips fixStartTime, so output may hold a partial document
                    // that is never patched.
                    appendError(xmlException.Message);
                    return;
                }
            }

            // The log-format supplied by the instructor-application contains timestamps based on DateTime.Now, which is not guaranteed
            // to be GMT. This attempts to detect if this has happenend, and patches up timestamps accordingly.
            fixStartTime(output);
        }

        /// <summary>
        /// True only while no error has been appended; warnings do not affect it.
        /// </summary>
        public bool getValid() { return error == null; }
        public string getErrorDescription() { return error == null ? String.Empty : error.ToString(); }
        public string getWarningDescription() { return warning == null ? String.Empty : warning.ToString(); }

        /// <summary>
        /// With both kinds present the result is
        /// "Errors:\n&lt;errors&gt;\n\nWarnings:\n&lt;warnings&gt;\n"; with neither it is an empty
        /// string.
        /// </summary>
        public string getErrorAndWarningDescription()
        {
            StringBuilder msg = new StringBuilder();
            if (error != null)
            {
                msg.Append("Errors:\n");
                msg.Append(error);
                msg.Append("\n");
            }
            if (warning != null)
            {
                if (error != null)
                {
                    msg.Append("\n");
                }
                msg.Append("Warnings:\n");
                msg.Append(warning);
                msg.Append("\n");
            }
            return msg.ToString();
        }

        /// <summary>
        /// CompatibleDebriefVersion is read while the reader still sits on the simtest element,
        /// before the loop moves it. Element names with no case below are skipped without a
        /// warning.
        /// </summary>
        private void parseSimTest(XmlReader reader, XmlWriter writer)
        {
            LogHeader logHeader = new LogHeader();
            logHeader.debriefVersion = reader.GetAttribute("CompatibleDebriefVersion");

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    string element = reader.Name;
                    switch (element)
                    {
                        case "product":
                            logHeader.productId = reader.GetAttribute("id");
                            logHeader.lang = reader.GetAttribute("lang");
                            // An unknown culture name throws CultureNotFoundException, which is
                            // not an XmlException, so the constructor does not catch it.
                            culture = new CultureInfo(GetWantedCultureFromString(logHeader.lang));
                            break;
                        case "metainfo":
                            // Reading a subtree to its end moves the outer reader past that
                            // element's children, so the outer switch never sees them.
                            XmlReader elementSubtree = reader.ReadSubtree();
                            if (elementSubtree.Read())
                            {  // Move to the first sub-element (don't skip it)
                                parseMetaInfo(elementSubtree, logHeader);
                            } break;
                        case "modeltrace":
                        case "debriefing":
                            // Model trace and Debriefing is handled the same
                            XmlReader subTreeReader = reader.ReadSubtree();
                            // parseModelTrace returns after the first mold element it finds, and
                            // this loop calls it again to keep scanning the rest of the subtree.
                            while (subTreeReader.Read())
                            {
                                parseModelTrace(subTreeReader, logHeader);
                            }
                            break;
                        case "Log":
                            // The "Log" element is the legacy version of the Event Log 
                            XmlReader logSubTreeReader = reader.ReadSubtree();
                            // The first Read puts the subtree reader on the Log element itself, so
                            // the first Read inside parseLog moves into its children.
                            if (logSubTreeReader.Read())
                            {
                                parseLog(logSubTreeReader, writer, logHeader);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Examples: null or "" gives "en", "US" gives "en-us", "ZH-CN" gives "zh-CN", and "NB" is
        /// returned as "nb".
        /// </summary>
        private static string GetWantedCultureFromString(string lang)
        {
            string strStringLang = lang;
            if ( string.IsNullOrEmpty(strStringLang) ) strStringLang = "en";
            strStringLang = strStringLang.ToLower();
            switch (strStringLang )
            {
                case "us":
                    strStringLang = "en-us";
                    break;
                case "zh":
                case "zh-cn":
                    strStringLang = "zh-CN";
                    break;
            }
            return strStringLang;
        }

        /// <summary>
        /// The caller has already placed the reader on metainfo, and the empty do-while just calls
        /// Read until the subtree is used up; logHeader is not touched.
        /// </summary>
        private void parseMetaInfo(XmlReader reader, LogHeader logHeader)
        {
            do { } while (reader.Read());
            // Log data not of use here, skip it
        }

        private void parseModelTrace(XmlReader reader, LogHeader logHeader)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "mold")
                    {
                        // The comparison is case-sensitive, and a mold with a missing value
                        // attribute (null) also counts as not matching the healthy-adult file, so
                        // it sets isAutoMode as well.
                        if (reader.GetAttribute("var") == "pckPatientFileName" && reader.GetAttribute("value") != "Healthyadult.patient")
                        {
                            isAutoMode = true;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Header data (startDateTime, filenamebase) is used only if it appears before the first
        /// logElement, because the output header is written at that point. If no logElement exists,
        /// nothing at all is written for this Log.
        /// </summary>
        private void parseLog(XmlReader reader, XmlWriter writer, LogHeader logHeader)
        {
            bool wroteLogStart = false;

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    string element = reader.Name;
                    switch (element)
                    {
                        case "startDateTime":
                            // The components are read as machine-local time and converted to UTC.
                            // For example, 10:00 on a machine at UTC+1 is stored as 09:00 UTC.
                            // Out-of-range parts make the DateTime constructor throw
                            // ArgumentOutOfRangeException, which the constructor's XmlException
                            // handler does not catch.
                            logHeader.startDate = new DateTime(parseIntAttribute(reader, "year"),
                                                               parseIntAttribute(reader, "month"),
                                                               parseIntAttribute(reader, "day"),
                                                               parseIntAttribute(reader, "hours"),
                                                               parseIntAttribute(reader, "minutes"),
                                                               parseIntAttribute(reader, "seconds"),
                                                               DateTimeKind.Local).ToUniversalTime();
                            break;
                        case "filenamebase":
                            logHeader.filenameBase = parseTextElement(reader);
                            break;
                        case "scenarioInfo":
                        case "miscellaneous":
                        case "ScenarioComment":     // New element that is not yet implemented.
                        case "initialState":        // New element that we do not support yet
                            // These elements are consumed completely so their children do not
                            // match cases such as logElement.
                            XmlReader subTreeReader = reader.ReadSubtree();
                            while (subTreeReader.Read()) ;
                            break;
                        case "logElement":
                            // The flag makes sure the Log header and the opening LogElements tag
                            // are written only once, whatever the number of logElement entries.
                            if (!wroteLogStart)
                            {
                                wroteLogStart = true;

                                // Write the Log-element. At this point we could add attriburtes, if needed.
                                writer.WriteStartElement("Log");
                                writer.WriteAttributeString("GeneratedBy", "LegacyConverter");

                                // Write meta-information
                                if (logHeader.startDate != null)
                                {
                                    // Left out when no startDateTime came before the first
                                    // logElement. The "s" format writes yyyy-MM-ddTHH:mm:ss with
                                    // no zone suffix; the attribute name is what marks the value
                                    // as UTC.
                                    writer.WriteAttributeString("SessionDateTime_UTC", ajustInstructroApplicationTime(logHeader.startDate.Value).ToString("s", DateTimeFormatInfo.InvariantInfo));
                                }

                                insertHeaderTimeOffsetComment(writer, logHeader);

                                writer.WriteElementString("ScenarioName", logHeader.filenameBase);
                                writer.WriteElementString("ScenarioLanguage", logHeader.lang);
                                writer.WriteElementString("SessionLanguage", logHeader.lang);
                                writer.WriteElementString("Instructors", "");
                                writer.WriteElementString("Students", "");

                                string dummyManikinType = string.Empty;
                                // Two product ids map to a longer manikin name, five listed ids
                                // are copied unchanged, and any other id, including a missing one,
                                // gives an empty ManikinUsed.
                                switch (logHeader.productId)
                                {
                                    case "sm3g":
                                        dummyManikinType = "SimMan 3G";
                                        break;
                                    case "ALS":
                                        dummyManikinType = "ALS Simulator Advanced";
                                        break;
                                    case "SimBaby":
                                    case "SimMan":
                                    case "SimJunior":
                                    case "SimMom":
                                    case "SimNewB":
                                        dummyManikinType = logHeader.productId;
                                        break;
                                }
                                writer.WriteElementString("ManikinUsed", dummyManikinType);
                                writer.WriteElementString("DeviceUsed", "");

                                // LogElements stays open across all later logElement entries and
                                // is closed after the loop.
                                writer.WriteStartElement("LogElements");
                            }

                            // Write the logEvent
                            ElementHeader header = new ElementHeader();
                            initElementHeader(reader, header);

                            // Only the first logElement sets firstTimestamp, so the element
                            // time-offset comment is written exactly once.
                            if (logHeader.firstTimestamp == null)
                            {
                                logHeader.firstTimestamp = header.timestamp;
                                insertElementTimeOffsetComment(writer, logHeader);
                            }

                            XmlReader logElementSubtree = reader.ReadSubtree();
                            // Placing the subtree reader on logElement itself lets parseLogElement
                            // read its attributes and children.
                            if (logElementSubtree.Read())
                            {  // Move to the first sub-element (don't skip it)
                                parseLogElement(logElementSubtree, writer, header, logHeader);
                            }
                            break;
                    }
                }
            }

            if (wroteLogStart)
            {  // If we wrote to the output file, close the top Log element before going back to parseSimTest
                writer.WriteEndElement(); // Close LogElements
                writer.WriteEndElement(); // Close Log
            }
        }

        /// <summary>
        /// This function addresses the case wherer the instructor-application reports timestamps based on DateTime.Now, which is not
        /// guaranteed to be GMT, thereby creating bogus timestamps when the log-file is imported into analysis-app.
        /// </summary>
        /// <param name="output">Output stream</param>
        private void fixStartTime(Stream output)
        {
            // Among LogElement nodes whose When_msec is 0, this finds the largest Timestamp and
            // then gives that value to every node with a smaller Id. For example, with (Id 1, When
            // 0, Ts 100), (Id 2, When 0, Ts 900) and (Id 3, When 40, Ts 950), the best entry is Id
            // 2 at 900, so Id 1 becomes 900 and Ids 2 and 3 stay as they are.
            try
            {
                output.Seek(0, SeekOrigin.Begin);
                XmlDocument doc = new XmlDocument();
                doc.Load(output);
                XmlNodeList nodeList = doc.GetElementsByTagName("LogElement");
                long bestTimestamp = 0;
                long bestId = 0;
                foreach (XmlNode node in nodeList)
                {
                    try
                    {
                        // A node missing any of these attributes throws NullReferenceException on
                        // .Value and is skipped by the empty catch.
                        long timestamp = Convert.ToInt64(node.Attributes.GetNamedItem("Timestamp").Value);
                        long when = Convert.ToInt64(node.Attributes.GetNamedItem("When_msec").Value);
                        long idNo = Convert.ToInt64(node.Attributes.GetNamedItem("Id").Value);
                        if (when == 0 && timestamp > bestTimestamp)
                        {
                            bestId = idNo;
                            bestTimestamp = timestamp;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // Timestamps of zero or below never qualify, and when none qualify the document is
                // saved again without changes.
                if (bestTimestamp > 0)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        try
                        {
                            long idNo = Convert.ToInt64(node.Attributes.GetNamedItem("Id").Value);
                            if (idNo < bestId)
                            {
                                node.Attributes.GetNamedItem("Timestamp").Value = bestTimestamp.ToString();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                output.Seek(0, SeekOrigin.Begin);
                // Truncation is needed because Save may write fewer bytes than the old content,
                // which would otherwise leave stale text at the end. Both calls need a seekable
                // stream; NotSupportedException is not caught here.
                output.SetLength(0);
                doc.Save(output);
            }
            catch (XmlException xmlException)
            {
                appendError(xmlException.Message);
            }
        }

        private void initElementHeader(XmlReader reader, ElementHeader h)
        {
            h.timestamp = parseTimeStampDateTimeAttribute(reader, "timestamp");
            // whenTime is built from the entry's hours, minutes and seconds attributes, apart from
            // the absolute timestamp.
            h.whenTime = new TimeSpan(parseIntAttribute(reader, "hours"), parseIntAttribute(reader, "minutes"), parseIntAttribute(reader, "seconds"));

            // A missing marker and the "1,x" or empty markers leave grade unchanged. "0,0" and
            // "0,1" give WRONG, "2,0" and "2,1" give CORRECT, and any other value only adds a
            // warning.
            string marker = reader.GetAttribute("marker");
            if (marker != null)
            {
                switch (marker)
                {
                    case "": break;                 // Not in use
                    case "1,0": break;              // Question
                    case "1,1": break;              // Question, answered
                    case "0,0": case "0,1":         // Wrong answer
                        h.grade = "WRONG";
                        break;
                    case "2,0": case "2,1":         // Correct answer
                        h.grade = "CORRECT";
                        break;
                    default: appendWarning("Unknown marker attribute: \"" + marker + "\"", reader); break;
                }
            }
            // Null when the priority attribute is missing.
            h.Level = reader.GetAttribute("priority");
        }
    }
}
