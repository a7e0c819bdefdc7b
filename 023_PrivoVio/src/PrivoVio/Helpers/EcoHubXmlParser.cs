/*
 * Reads an EcoHub configuration XML document from a stream into a SimulationCourseConfiguration,
 * and writes such a configuration back out as an XML stream with the same root name. Create walks
 * the parsed tree by element name with LINQ to XML. When an element is absent it falls back to an
 * empty string, a default date or false. ToXmlStream uses XmlSerializer and then renames the root
 * in the resulting text, so Create can read the output back. A static table of per-element setter
 * delegates is filled once in the static constructor and shared by the whole class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Dramevan.Shared;
using UnifiedTools_CS;

namespace PrivoVio.Helpers
{
    public static class EcoHubXmlParser

    {
        /**
         * <EcoHubConfiguration/>
         * <Started>2014-02-24</Started>
         * <UsersURL>http://localhost:22016/users</UsersURL>
         * <ScenariosURL>http://localhost:22016/scenarios</ScenariosURL>
         * <CatalogURL>http://localhost:22016/catalog</CatalogURL>
         * <UploadURL>http://localhost:22016/upload</UploadURL>
         * <Instructor>
         *  <name></name>
         *  <role>Instructor</role>
         *  <id>iib</id>
         * </Instructor>
         * <SelectedUsers>
         *  <SimulationCourseUser>
         *      <name></name>
         *      <role>Student</role>
         *      <id>sst1</id>
         *  </SimulationCourseUser>
         *  <SimulationCourseUser>
         *      <name></name>
         *      <role>Student</role>
         *      <id>ssd</id>
         *  </SimulationCourseUser>
         * </SelectedUsers>
         * <Scenario>
         *  <title>Demo Scenario</title>
         *  <URL>http://localhost:22016/scenarios/200</URL>
         * </Scenario>
         * <ScenarioPaths>
         *  <string>LCEC10303tb30195_Installation (1)/C-Pro/AIV Template/Gui/Scenario View/Scenario/HitTest/LCEC10303tb30195_Installation.7z</string>
         * <ScenarioPaths/>
         */

        private delegate void SimulationCourseConfigurationValueHandler(string value, SimulationCourseConfiguration ecoHubSettings);

        /// <summary>
        /// Keyed by XML element name; each delegate writes the element's text into the matching
        /// member of the configuration passed to it.
        /// </summary>
        static Dictionary<string, SimulationCourseConfigurationValueHandler> _map = new Dictionary<string, SimulationCourseConfigurationValueHandler>();
        static HashSet<string> _unmapped = new HashSet<string>();

        /// <summary>
        /// Runs once before the class is first used and fills _map. The URL entries copy the text
        /// as it is, while Started goes through Convert.ToDateTime, which throws FormatException on
        /// text it cannot read as a date.
        /// </summary>
        static EcoHubXmlParser()
        {
            _map["CatalogURL"] = delegate(string v, SimulationCourseConfiguration s) { s.CatalogURL = v; };
            _map["UsersURL"] = delegate(string v, SimulationCourseConfiguration s) { s.UsersURL = v; };
            _map["ScenariosURL"] = delegate(string v, SimulationCourseConfiguration s) { s.ScenariosURL = v; };
            _map["UploadURL"] = delegate(string v, SimulationCourseConfiguration s) { s.UploadURL = v; };

            _map["Started"] = delegate(string v, SimulationCourseConfiguration s) { s.Started = Convert.ToDateTime(v); };

            // Replaces any existing scenario with a fresh one whose only content is the given
            // text, stored as its url.
            _map["Scenario"] = delegate(string v, SimulationCourseConfiguration s) 
            {
                s.Scenario = new SimulationCourseScenario();
                s.Scenario.url = v;
            };
            _map["SelectedUsers"] = delegate(string v, SimulationCourseConfiguration s)
            {
                s.SelectedUsers = new List<SimulationCourseUser>();
            };

            // Appends an empty user, so it relies on SelectedUsers already holding a list, such as
            // the one set by the SelectedUsers handler just above.
            _map["SimulationCourseUser"] = delegate(string v, SimulationCourseConfiguration s)
            {
                s.SelectedUsers.Add(new SimulationCourseUser());
            };
        }

        #region XML PARSE
        /// <summary>
        /// Reads the caller's stream to its end in one go. The StreamReader is not disposed here,
        /// so the stream itself is not closed by this method.
        /// </summary>
        public static SimulationCourseConfiguration Create(Stream stream)
        {
            // Trimming removes whitespace before the XML declaration, which XDocument.Parse
            // rejects. NUL characters are removed because they are not allowed in XML text.
            var xmlStr = new StreamReader(stream).ReadToEnd().Trim().Replace("\0", string.Empty);

            XDocument xDocument = XDocument.Parse(xmlStr);
            
            var config = new SimulationCourseConfiguration();
            // The root must be named EcoHubConfiguration; with any other root this is null and the
            // member reads below throw NullReferenceException.
            var el = xDocument.Element("EcoHubConfiguration");

            // A missing Started element gives DateTime's default value (year 1, midnight). A
            // present one is parsed with Convert.ToDateTime under the current culture, so text it
            // cannot read throws.
            config.Started = el.Element("Started") == null ? new DateTime() : Convert.ToDateTime(el.Element("Started").Value);
            // Each URL is the element's full text, or an empty string when the element is absent,
            // so these members are never null.
            config.UsersURL = el.Element("UsersURL") != null ? el.Element("UsersURL").Value : string.Empty;
            config.ScenariosURL = el.Element("ScenariosURL") != null ? el.Element("ScenariosURL").Value : string.Empty;
            config.CatalogURL = el.Element("CatalogURL") != null ? el.Element("CatalogURL").Value : string.Empty;
            config.UploadURL = el.Element("UploadURL") != null ? el.Element("UploadURL").Value : string.Empty;

            // Only name and id are read for the instructor and the role child is ignored. When the
            // element is missing, Instructor is left untouched.
            var instructor = el.Element("Instructor");
            if (instructor != null)
            {
                config.Instructor = new SimulationCourseUser();
                config.Instructor.fullName = instructor.Element("name") != null ? instructor.Element("name").Value : string.Empty;
                config.Instructor.id = instructor.Element("id") != null ? instructor.Element("id").Value : string.Empty;
            }

            var selectedUsers = el.Element("SelectedUsers");
            if (selectedUsers != null)
            {
                config.SelectedUsers = new List<SimulationCourseUser>();

                // Descendants matches SimulationCourseUser at any depth under SelectedUsers, not
                // only direct children. Users keep document order, and an empty SelectedUsers
                // element still yields an empty list.
                foreach (var userEl in selectedUsers.Descendants("SimulationCourseUser"))
                {
                    var user = new SimulationCourseUser();
                    user.fullName = userEl.Element("name") != null ? userEl.Element("name").Value : string.Empty;
                    user.id = userEl.Element("id") != null ? userEl.Element("id").Value : string.Empty;
                    config.SelectedUsers.Add(user);
                }
            }

            var scenario = el.Element("Scenario");
            if (scenario != null)
            {
                // Element names are case-sensitive, so the URL child must be spelled in upper case
                // while id and title are lower case; any that are absent become empty strings.
                var s = new SimulationCourseScenario();
                s.id = scenario.Element("id") != null ? scenario.Element("id").Value : string.Empty;
                s.title = scenario.Element("title") != null ? scenario.Element("title").Value : string.Empty;
                s.url = scenario.Element("URL") != null ? scenario.Element("URL").Value : string.Empty;

                config.Scenario = s;
            }

            var scenarioPaths = el.Element("ScenarioPaths");
            if (scenarioPaths != null)
            {
                config.ScenarioPaths = new List<string>();

                // Only direct string children are taken, in document order; for example, two
                // string elements give a list of two paths.
                foreach (var stringEl in scenarioPaths.Elements("string"))
                {
                    config.ScenarioPaths.Add((stringEl != null) ? stringEl.Value : string.Empty);
                }
            }

            // Convert.ToBoolean accepts true or false in any letter case and throws
            // FormatException on other text; an absent element gives false.
            config.IsRunningEcohubSession = el.Element("IsRunningEcohubSession") != null ? Convert.ToBoolean(el.Element("IsRunningEcohubSession").Value) : false;

            return config;
        }
        #endregion

        #region XML Stream
        /// <summary>
        /// Serializes the configuration and returns it as a new MemoryStream positioned at its
        /// start; the caller owns the returned stream.
        /// </summary>
        public static Stream ToXmlStream(SimulationCourseConfiguration ecoHubSettings)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SimulationCourseConfiguration));

            string xmlString = string.Empty;
            using (var sw = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(sw))
                {
                    serializer.Serialize(writer, ecoHubSettings);
                    // XmlSerializer names the root after the type. The Replace that follows swaps
                    // every occurrence of SimulationCourseConfiguration in the text, including any
                    // inside values, for the root name Create expects.
                    xmlString = sw.ToString();

                    //firstNode
                    xmlString = xmlString.Replace("SimulationCourseConfiguration", "EcoHubConfiguration");
                    // A StringWriter declares UTF-16, but the text is written below through a
                    // StreamWriter with its default UTF-8 encoding. Removing the declared encoding
                    // keeps the declaration from contradicting the bytes.
                    xmlString = xmlString.Replace("encoding=\"utf-16\"", string.Empty);
                }
            }

            var ms = new MemoryStream();
            // The StreamWriter is flushed but not disposed, since disposing it would also close ms
            // before it is returned.
            var sw2 = new StreamWriter(ms);
            sw2.Write(xmlString);
            sw2.Flush();

            // Rewinds so that the caller, for example Create, reads from the first byte.
            ms.Position = 0;

            return ms;
        }
        #endregion

        /// <summary>
        /// Builds an exception whose message gives the reader's current node type and name and the
        /// stream's current position, in the form Error at: Element: Scenario: 512.
        /// </summary>
        private static Exception GetParseException(Stream s, XmlReader r)
        {
            using (StringWriter sw = new StringWriter())
            {
                sw.Write("Error at: ");
                sw.Write(r.NodeType.ToString());
                sw.Write(": ");
                sw.Write(r.Name);
                sw.Write(": ");
                sw.Write(s.Position);

                return new Exception(sw.ToString());
            }
        }

        /// <summary>
        /// Replaces a null reference with a new instance from the parameterless constructor and
        /// leaves a non-null one as it is. The ref parameter lets the caller's own field or
        /// variable be assigned.
        /// </summary>
        private static void EnsureElement<ELEMENT>(ref ELEMENT element) where ELEMENT : class, new()
        {
            if (element != null)
                return;

            element = new ELEMENT();
        }
    }
}
