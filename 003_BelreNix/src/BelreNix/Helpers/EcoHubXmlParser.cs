/*
 * Converts between XML rooted at EcoHubConfiguration and SimulationCourseConfiguration objects.
 * Create reads the whole stream as text and parses it. It then looks up each known child element
 * of the root, using an empty string, a default date or false when an element is absent.
 * ToXmlStream does the reverse: it runs XmlSerializer, renames the root, drops the encoding
 * declaration and returns an in-memory stream. A static constructor also fills a table that maps
 * element names to setters on the configuration object.
 */
using BelreNix.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.IO.Compression;
using UnifiedTools_CS;
using System.Windows;
using Microsoft.Win32;
using System.Runtime.Serialization.Formatters;

namespace BelreNix.Helpers
{
    public static class EcoHubXmlParser
    {
        /// <summary>
        /// A handler receives one element's text and the configuration it writes into.
        /// </summary>
        delegate void SimulationCourseConfigurationValueHandler(string value, SimulationCourseConfiguration ecoHubSettings);

        /// <summary>
        /// Filled once in the static constructor. The key is the element name, and the value
        /// assigns that element's text to the configuration.
        /// </summary>
        private static Dictionary<string, SimulationCourseConfigurationValueHandler> _map;
        private static HashSet<string> _unmapped;

        static EcoHubXmlParser()
        {
            _map = new Dictionary<string, SimulationCourseConfigurationValueHandler>();
            _unmapped = new HashSet<string>();

            _map["CatalogURL"] = (v, s) => { s.CatalogURL = v; };
            _map["UsersURL"] = (v, s) => { s.UsersURL = v; };
            _map["ScenariosURL"] = (v, s) => { s.ScenariosURL = v; };
            _map["UploadURL"] = (v, s) => { s.UploadURL = v; };
            // Convert.ToDateTime throws FormatException when the text is not a date.
            _map["Started"] = (v, s) => { s.Started = Convert.ToDateTime(v); };
            // Replaces any existing Scenario with a fresh one that carries only its url.
            _map["Scenario"] = (v, s) => { s.Scenario = new SimulationCourseScenario(); s.Scenario.url = v; };
            _map["SelectedUsers"] = (v, s) => { s.SelectedUsers = new List<SimulationCourseUser>(); };
            // Appends an empty user, so "SelectedUsers" must be handled first; otherwise the list
            // is null and Add throws NullReferenceException.
            _map["SimulationCourseUser"] = (v, s) => { s.SelectedUsers.Add(new SimulationCourseUser()); };
        }

        public static SimulationCourseConfiguration Create(Stream stream)
        {
            // The whole stream is read as text. Surrounding whitespace and all NUL characters are
            // removed before parsing, and malformed XML makes XDocument.Parse throw XmlException.
            XDocument t = XDocument.Parse(new StreamReader(stream).ReadToEnd().Trim().Replace("\0",string.Empty));

            SimulationCourseConfiguration result = new SimulationCourseConfiguration();

            // The root must be named EcoHubConfiguration; otherwise e is null and the lookups
            // below throw NullReferenceException.
            XElement e = t.Element("EcoHubConfiguration");
           
            // A missing Started element gives default(DateTime), which is DateTime.MinValue.
            result.Started = (e.Element("Started") == null) ? new DateTime() : Convert.ToDateTime(e.Element("Started").Value);

            // Missing URL elements become empty strings, not null.
            result.UsersURL = e.Element("UsersURL") != null ? e.Element("UsersURL").Value : string.Empty;

            result.ScenariosURL = e.Element("ScenariosURL") != null ? e.Element("ScenariosURL").Value : string.Empty;

            result.CatalogURL = e.Element("CatalogURL") != null ? e.Element("CatalogURL").Value : string.Empty;

            result.UploadURL = e.Element("UploadURL") != null ? e.Element("UploadURL").Value : string.Empty;

            XElement iEle = e.Element("Instructor");
            if (iEle != null)
            {
                // Instructor is set only when the element exists; otherwise it keeps whatever the
                // SimulationCourseConfiguration constructor gave it.
                result.Instructor = new SimulationCourseUser();
                result.Instructor.fullName = iEle.Element("name") != null ? iEle.Element("name").Value : string.Empty;
                result.Instructor.id = iEle.Element("id") != null ? iEle.Element("id").Value : string.Empty;
            }

            XElement selEle = e.Element("SelectedUsers");
            if (selEle != null)
            {
                result.SelectedUsers = new List<SimulationCourseUser>();
                
                // Descendants matches SimulationCourseUser at any depth below SelectedUsers, not
                // only direct children.
                foreach (XElement xEle in selEle.Descendants("SimulationCourseUser"))
                {
                    SimulationCourseUser nuSCU = new SimulationCourseUser();
                    nuSCU.fullName = xEle.Element("name") != null ? xEle.Element("name").Value : string.Empty;
                    nuSCU.id = xEle.Element("id") != null ? xEle.Element("id").Value : string.Empty;
                    result.SelectedUsers.Add(nuSCU);
                }
            }

            XElement sEle = e.Element("Scenario");
            if (sEle != null)
            {
                SimulationCourseScenario nuSCS = new SimulationCourseScenario();
                nuSCS.id = sEle.Element("id") != null ? sEle.Element("id").Value : string.Empty;
                nuSCS.title = sEle.Element("title") != null ? sEle.Element("title").Value : string.Empty;
                // XML names are case-sensitive, so the link must be in "URL" while the other
                // fields are in lowercase "id" and "title".
                nuSCS.url = sEle.Element("URL") != null ? sEle.Element("URL").Value : string.Empty;

                result.Scenario = nuSCS;
            }

            XElement sPElem = e.Element("ScenarioPaths");
            if (sPElem != null)
            {
                result.ScenarioPaths = new List<string>();

                // Only direct <string> children are read, which is the item element name
                // XmlSerializer uses for a List<string>.
                foreach (XElement xEle in sPElem.Elements("string"))
                {
                    result.ScenarioPaths.Add(xEle != null ? xEle.Value : string.Empty);
                }
            }

            // Convert.ToBoolean accepts "true" or "false" in any case; other text such as "1"
            // throws FormatException.
            result.IsRunningEcohubSession = e.Element("IsRunningEcohubSession") != null ? Convert.ToBoolean(e.Element("IsRunningEcohubSession").Value) : false;

            return result;
        }

        // Write the SimulationCourseConfiguration data to a Stream as Xml
        public static Stream ToXmlStream(SimulationCourseConfiguration ecoHubSettings) 
        { 
            // By default the serializer names the root SimulationCourseConfiguration, and the line
            // below renames it.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(SimulationCourseConfiguration));

            string reponseSerialized = string.Empty;

            using (var stringwriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(stringwriter))
                {
                    xmlSerializer.Serialize(xmlWriter, ecoHubSettings);
                    reponseSerialized = stringwriter.ToString();
                    // Renames every occurrence of the text, which includes the root start and end
                    // tags, so the output carries the root name Create expects.
                    reponseSerialized = reponseSerialized.Replace("SimulationCourseConfiguration", "EcoHubConfiguration");
                    // StringWriter makes XmlWriter declare utf-16, but the StreamWriter below
                    // writes UTF-8 bytes.
                    reponseSerialized = reponseSerialized.Replace("encoding=\"utf-16\"", string.Empty);//Forgiveness to EcoHub - Webservice don't accept encoding taged
                }
            }

            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(reponseSerialized);
            writer.Flush();
            // The stream is rewound so callers read from the start. It stays open for the caller
            // to dispose.
            stream.Position = 0L;

            return stream;
        }

        /// <summary>
        /// Produces a message such as "Error at: Element: Scenario: 42" from the reader's node
        /// type, its name and the stream position.
        /// </summary>
        private static Exception GetParseException(Stream s, XmlReader r)
        {
            using (StringWriter w = new StringWriter())
            {
                w.Write("Error at: ");
                w.Write(r.NodeType.ToString());
                w.Write(": ");
                w.Write(r.Name);
                w.Write(": ");
                w.Write(s.Position);
                return new Exception(w.ToString());
            }
        }

        /// <summary>
        /// Replaces a null reference with a new instance and leaves a non-null one untouched.
        /// </summary>
        private static void EnsureElement<ELEMENT>(ref ELEMENT element) where ELEMENT : class, new()
        {
            if (element == null)
            {
                element = new ELEMENT();
            }
        }
    }
}
