/*
 * Reads an encrypted simulation file, parses its XML into a SimActivity, and keeps the decrypted
 * text so that device ids can be rewritten later. Parsing happens on construction and again
 * whenever FilePath is set. UpdateHardwareIds edits that stored text, backs up the file, writes
 * the new text and parses again. VerifyIntegrity checks that every file listed in a SimActivity
 * has a matching recording file on disk, where the file's name is that Guid.
 */
using Dramevan.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Dramevan.Web.Helpers {

    /// <summary>
    /// Parse a *.ssx file
    /// </summary>
    public class XmlSimulation {
        /// <summary>
        /// Decrypted XML from the most recent read by Process; UpdateHardwareIds works on this text
        /// rather than on the parsed object.
        /// </summary>
        private string _simActXml;
        private string _filePath;
        private SimActivity _simActivity;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="filePath"></param>
        public XmlSimulation(string filePath) {
            _filePath = filePath;
            // If parsing fails, the error is logged and SimActivity is null.
            _simActivity = Process(_filePath);
        }

        public string FilePath {
            get { return _filePath; }
            set {
                _filePath = value;
                _simActivity = Process(_filePath);
            }
        }

        public SimActivity SimActivity {
            get { return _simActivity; }
        }

        /// <summary>
        /// Reads data from disk and parses simulation activity
        /// </summary>
        /// <returns></returns>
        private SimActivity Process(string filePath) {
            SimActivity simActivity = null;
            try {
                _simActXml = EncryptedFile.Read(filePath);
                var xDocument = XDocument.Parse(_simActXml);
                // A missing Simulation root element, Created attribute or Active attribute throws
                // before simActivity exists, so Process returns null.
                XElement simElement = xDocument.Elements("Simulation").First();

                var dt2 = DateTime.Parse(simElement.Attributes("Created").First().Value.ToString());
                simActivity = new SimActivity();

                simActivity.Created = dt2;

                bool active;
                // If the Active value cannot be parsed, active stays false.
                bool.TryParse(simElement.Attributes("Active").First().Value.ToString(), out active);

                simActivity.Active = active;

                // These text elements are optional; when one is missing, its exception is
                // swallowed and the property keeps its default.
                try {
                    simActivity.SimulationName = simElement.Descendants("SimulationName").First().Value.ToString();
                }
                catch { }

                try {
                    simActivity.Description = simElement.Descendants("Description").First().Value.ToString();
                }
                catch { }

                try {
                    simActivity.ServerName = simElement.Descendants("ServerName").First().Value.ToString();
                }
                catch { }

                try {
                    simActivity.CourseName = simElement.Descendants("CourseName").First().Value.ToString();
                }
                catch { }
                try {
                    simActivity.ClassName = simElement.Descendants("ClassName").First().Value.ToString();
                }
                catch { }

                // The Recordings element is required. Any throw from here on happens after
                // simActivity was assigned, so the caller gets a partly filled object instead of
                // null.
                foreach (XElement device in simElement.Descendants("Recordings").First().Descendants("Device")) {
                    int deviceId = -1;
                    // If the Id cannot be parsed, TryParse sets deviceId to 0, not -1.
                    int.TryParse(device.Attributes("Id").First().Value.ToString(), out deviceId);

                    // When several Device elements share an Id, the first one supplies the name
                    // and media type, but each element still adds its own RecMeta.
                    if (!simActivity.Devices.ContainsKey(deviceId)) {
                        var dev = new DeviceMeta() {
                            Id = deviceId,
                            Name = device.Attributes("DeviceName").First().Value.ToString(),
                            MediaType = device.Attributes("MediaType").First().Value.ToString()
                        };
                        simActivity.Devices.Add(dev.Id, dev);
                    }

                    RecMeta recording = new RecMeta();
                    recording.DeviceId = deviceId;

                    foreach (var file in device.Descendants("Files").First().Descendants("File")) {
                        Guid fileGuid = Guid.Empty;
                        // File entries whose Id is not a Guid are skipped. Start and End are
                        // Windows file times, and a value that is not a number throws.
                        if (Guid.TryParse(file.Attributes("Id").First().Value.ToString(), out fileGuid)) {
                            FileMeta fileMeta = new FileMeta();
                            fileMeta.Id = fileGuid;
                            var v1 = long.Parse(file.Attributes("Start").First().Value);
                            var v2 = long.Parse(file.Attributes("End").First().Value);
                            fileMeta.Start = DateTime.FromFileTimeUtc(v1);
                            fileMeta.End = DateTime.FromFileTimeUtc(v2);
                            recording.Files.Add(fileMeta);
                        }
                    }
                    simActivity.Recordings.Add(recording);
                }
            }
            catch (Exception e) {
                LoggerManager.LogException(e);
            }

            return simActivity;
        }

        /// <summary>
        /// Replaces current Hardware Id's
        /// </summary>
        /// <param name="newHardwareIds">List (key=currentHardwareId, value=newHardwareId)</param>
        /// <returns></returns>
        public bool UpdateHardwareIds(IDictionary<int, int> newHardwareIds) {
            // Nothing was read successfully, so there is no text to rewrite.
            if (string.IsNullOrEmpty(_simActXml)) {
                return false;
            }

            // An empty map means nothing needs changing, which counts as success.
            if (newHardwareIds == null || newHardwareIds.Count == 0) {
                return true;
            }

            var result = false;
            try {
                var newXmlSimulation = _simActXml;

                //This is a little problematic if a new hardware id equals the existing hardware id of a device not part of the current
                //machine's installation. As even if the devices can't be matched one of them will still e reset to a default value because
                //they can no longer share the same new hardware id.
                foreach (var oldToNew in newHardwareIds) {
                    if (oldToNew.Key != oldToNew.Value) {
                        var oldHidNode = string.Format(@"<Device Id=""{0}""", oldToNew.Key);
                        // Renamed nodes get a temporary DeviceX tag so that later mappings cannot
                        // match them again. For {1→2, 2→1}, the first mapping turns Device 1 into
                        // DeviceX 2 and the second only touches the original Device 2. The match
                        // is purely textual and needs exactly <Device Id="n".
                        var newHidNode = string.Format(@"<DeviceX Id=""{0}""", oldToNew.Value);

                        newXmlSimulation = newXmlSimulation.Replace(oldHidNode, newHidNode);
                    }
                }
                // Restores the real tag name after all mappings have been applied.
                newXmlSimulation = newXmlSimulation.Replace(@"<DeviceX Id=", @"<Device Id=");

                // The file is written only if the text changed; otherwise result stays false.
                if (newXmlSimulation.CompareTo(_simActXml) != 0) {
                    // Adds _<new guid> before every ".cy9" in the path. If the path has no ".cy9",
                    // the backup name is the original path, File.Copy throws, and the method
                    // returns false.
                    string backupFile = _filePath.Replace(".cy9", string.Format("_{0}.cy9",System.Guid.NewGuid()));
                    File.Copy(_filePath, backupFile);

                    if (File.Exists(backupFile)) {
                        // The original is deleted before writing and the backup stays on disk.
                        File.Delete(_filePath);
                        result = EncryptedFile.Write(_filePath, newXmlSimulation);
                        // Parses again so that SimActivity shows the new device ids.
                        this._simActivity = Process(_filePath);
                    }
                }
            }
            catch (Exception ex) {
                LoggerManager.LogException(ex);
            }
            return result;
        }

        /// <summary>
        /// Returns true only if every file in every recording matches some path in
        /// physicalFiles.Recordings. It stops at the first file with no match and returns true when
        /// there are no recordings.
        /// </summary>
        public static bool VerifyIntegrity(SimActivity simMeta, SimulationFileStructure physicalFiles) {
            bool isValid = true;

            foreach (var recording in simMeta.Recordings) {
                foreach (var file in recording.Files) {
                    var found = false;
                    foreach (var filePath in physicalFiles.Recordings) {

                        var stringItemAsGuid = Path.GetFileName(filePath);
                        // Removes only the last extension, so "<guid>.mp4" leaves the Guid text to
                        // parse. Names that are not Guids are ignored.
                        stringItemAsGuid = stringItemAsGuid.Substring(0, stringItemAsGuid.LastIndexOf('.'));

                        var guidItem = Guid.Empty;
                        if (Guid.TryParse(stringItemAsGuid, out guidItem)) {
                            found = file.Id == guidItem;
                            if (found) {
                                break;
                            }
                        }
                    }
                    if (!found) {
                        isValid = false;
                        break;
                    }
                }
                if (!isValid) {
                    break;
                }
            }
            return isValid;
        }
    }
}
