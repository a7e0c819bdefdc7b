using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Web;
using System.IO.Compression;
using System.Net;

using Newtonsoft.Json.Linq;
using CSharp.Library.Log;

using Dramevan.Web.Helpers.Zip;
using Dramevan.Web.JsonModel;


namespace Dramevan.Web.Helpers
{
    public class EcoHubHelper
    {
        private static UnifiedTools_CS.SimulationCourseConfiguration _ecoHubSettings;
        private static EcohubCatalog _ecohubCatalog;

        /// <summary>
        /// Reads the stream into a XDoc that can then be examined by the caller
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static UnifiedTools_CS.SimulationCourseConfiguration Parse(Stream stream)
        {

            XDocument xdoc = XDocument.Parse(new StreamReader(stream).ReadToEnd().Trim().Replace("\0", string.Empty));
            UnifiedTools_CS.SimulationCourseConfiguration scc = new UnifiedTools_CS.SimulationCourseConfiguration();

            XElement ecoConfig = xdoc.Element("EcoHubConfiguration");

            scc.Started = ecoConfig.Element("Started") == null ? new DateTime() : Convert.ToDateTime(ecoConfig.Element("Started").Value);
            scc.UsersURL = ecoConfig.Element("UsersURL") != null ? ecoConfig.Element("UsersURL").Value : string.Empty;
            scc.ScenariosURL = ecoConfig.Element("ScenariosURL") != null ? ecoConfig.Element("ScenariosURL").Value : string.Empty;
            scc.CatalogURL = ecoConfig.Element("CatalogURL") != null ? ecoConfig.Element("CatalogURL").Value : string.Empty;
            scc.UploadURL = ecoConfig.Element("UploadURL") != null ? ecoConfig.Element("UploadURL").Value : string.Empty;

            // Get SelectedUsers
            XElement selectedUsers = ecoConfig.Element("SelectedUsers");
            if (selectedUsers != null)
            {
                scc.SelectedUsers = new List<UnifiedTools_CS.SimulationCourseUser>();

                IEnumerable<XElement> userList = selectedUsers.Descendants("SimulationCourseUser");

                foreach (XElement element in userList)
                {
                    UnifiedTools_CS.SimulationCourseUser user = new UnifiedTools_CS.SimulationCourseUser();

                    user.fullName = element.Element("name") != null ? element.Element("name").Value : string.Empty;
                    user.id = element.Element("id") != null ? element.Element("id").Value : string.Empty;

                    scc.SelectedUsers.Add(user);
                }
            }


            // Get Scenario
            XElement scenario = ecoConfig.Element("Scenario");
            if (scenario != null)
            {
                UnifiedTools_CS.SimulationCourseScenario scenarioElement = new UnifiedTools_CS.SimulationCourseScenario();
                scenarioElement.id = scenario.Element("id") != null ? scenario.Element("id").Value : string.Empty;
                scenarioElement.title = scenario.Element("title") != null ? scenario.Element("title").Value : string.Empty;
                scenarioElement.url = scenario.Element("URL") != null ? scenario.Element("URL").Value : string.Empty;

                // append this to configuration
                scc.Scenario = scenarioElement;
            }


            // Get scenario paths

            XElement scenarioPaths = ecoConfig.Element("ScenarioPaths");
            if (scenarioPaths != null)
            {
                scc.ScenarioPaths = new List<string>();
                foreach (XElement element in scenarioPaths.Elements("string"))
                {
                    scc.ScenarioPaths.Add(element != null ? element.Value : string.Empty);
                }
            }

            // Get running session flag
            scc.IsRunningEcohubSession = ecoConfig.Element("IsRunningEcohubSession") != null ? Convert.ToBoolean(ecoConfig.Element("IsRunningEcohubSession").Value) : false;

            _ecoHubSettings = scc;
            // return the configuration
            return scc;
        }

        /// <summary>
        /// Validate settings
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        public static bool ValidateEcohubSettings(UnifiedTools_CS.SimulationCourseConfiguration configuration)
        {
            bool validated = false; // assume false, until proven true

            validated = ((!string.IsNullOrEmpty(configuration.UsersURL) && 
                            !string.IsNullOrEmpty(configuration.CatalogURL) && 
                            !string.IsNullOrEmpty(configuration.ScenariosURL) && 
                            !string.IsNullOrEmpty(configuration.UploadURL)) && 
                            (configuration.SelectedUsers != null &&  configuration.SelectedUsers.Count > 0));

            return validated;
        }


        /// <summary>
        /// Copy the simulation data to disk from given path
        /// </summary>
        /// <param name="ssxPath"></param>
        /// <param name="folderPath"></param>
        public static void CopySsxFileToDisk(string ssxPath, string folderPath)
        {
            try
            {
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);
                else
                {
                    // First clearing the files from the folder
                    DirectoryInfo dirInfo = new DirectoryInfo(folderPath);
                    foreach (FileInfo file in dirInfo.GetFiles())
                        file.Delete();
                    foreach (DirectoryInfo subDirectory in dirInfo.GetDirectories())
                        subDirectory.Delete(true);
                }
                // now copying the ssx file to the folder
                Dramevan.Web.Helpers.Zip.ZipHandler.ExtractZipFile(ssxPath, folderPath);
            }
            catch(Exception)
            { }
        }


        /// <summary>
        /// Copy the complete scenario directory to temp folder for upload cleaning
        /// </summary>
        /// <param name="simulationPath"></param>
        /// <param name="tempSimulationPath"></param>
        public static void CopyDirectoryForUpload(string simulationPath, string tempSimulationPath)
        {
            try
            {
                //Now Create all of the directories
                foreach (string dirPath in Directory.GetDirectories(simulationPath, "*", SearchOption.AllDirectories))
                    Directory.CreateDirectory(dirPath.Replace(simulationPath, tempSimulationPath));

                //Copy all the files & Replaces any files with the same name
                foreach (string newPath in Directory.GetFiles(simulationPath, "*.*", SearchOption.AllDirectories))
                    File.Copy(newPath, newPath.Replace(simulationPath, tempSimulationPath), true);
            }
            catch (Exception ex)
            {
                CSharp.Library.Log.Logger.Instance.LogException(ex,ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// Remove Recordings Folder from given path
        /// </summary>
        /// <param name="folderPath"></param>
        public static void RemoveRecordingDirectory(string folderPath)
        {
            string simulationPath = Path.Combine(folderPath, "Recordings");
            if (Directory.Exists(simulationPath))
                Directory.Delete(simulationPath, true);
        }


        /// <summary>
        /// Remove Media Folders from folder path
        /// </summary>
        /// <param name="folderPath"></param>
        public static void RemoveMediaDirectories(string folderPath)
        {
            string radiologiesPath = Path.Combine(folderPath, "Radiologies");
            string mediaPath = Path.Combine(folderPath, "Medias");
            string labPath = Path.Combine(folderPath, "Labs");

            if (Directory.Exists(radiologiesPath))
                Directory.Delete(radiologiesPath, true);

            if (Directory.Exists(mediaPath))
                Directory.Delete(mediaPath, true);

            if (Directory.Exists(labPath))
                Directory.Delete(labPath, true);
        }


        /// <summary>
        /// Remove Scenario File (*.scx) from the given folder path
        /// </summary>
        /// <param name="folderPath"></param>
        public static void RemoveScenarioFile(string folderPath)
        {
            string scenarioFolder = Path.Combine(folderPath, "Scenario");

            if (Directory.Exists(scenarioFolder))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(scenarioFolder);

                foreach (FileInfo file in dirInfo.GetFiles("*.scx"))
                {
                    file.Attributes = FileAttributes.Normal;
                    File.Delete(file.FullName);
                }
            }
        }


        /// <summary>
        /// Decrypt the encrypted files to plain text
        /// </summary>
        /// <param name="folderPath"></param>
        public static void DecryptDirectoryFiles(string folderPath)
        {
            foreach (string filePath in Directory.GetFiles(folderPath, "*.cy9", SearchOption.AllDirectories))
            {
                Stream decryptedFile = Dramevan.Web.Helpers.Protect.ReadSimulationFileFromFile(filePath);
                
                string destinationName = Path.GetFileNameWithoutExtension(filePath);
                
                destinationName = Path.Combine(Path.GetDirectoryName(filePath), destinationName);

                using (FileStream fileStream = File.Create(destinationName))
                {
                    decryptedFile.Seek(0, SeekOrigin.Begin);
                    decryptedFile.CopyTo(fileStream);
                }

                // now delete the original
                File.Delete(filePath);
            }
        }


        /// <summary>
        /// Cleaning all the xml files from identifying information
        /// </summary>
        /// <param name="folderPath"></param>
        public static void RemoveIdentifyingInformationFromXmlFiles(string folderPath)
        {
            // We have two xml files that need to be cleaned
            string eventLogFile = Path.Combine(folderPath, "EventLog.xml");
            string managerFile = Path.Combine(folderPath, "Manager", "ecohub.xml");
            string managerFolder = Path.Combine(folderPath, "Manager");

            // event log file path
            if (Directory.Exists(folderPath))
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(eventLogFile);

                // select the student and instructor node of event log and delete it
                XmlNode student = xdoc.SelectSingleNode("/Log/Students");
                if (student != null)
                    student.ParentNode.RemoveChild(student);

                XmlNode instructor = xdoc.SelectSingleNode("/Log/Instructors");
                if (instructor != null)
                    instructor.ParentNode.RemoveChild(instructor);

                xdoc.Save(eventLogFile);
            }

            // now massage the ers/manager/ecohub.xml file
            if (Directory.Exists(managerFolder))
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(managerFile);

                XmlNodeList nodeList = xdoc.SelectNodes("/EcoHubConfiguration/SelectedUsers/SimulationCourseUser");

                for (int i = 0; i < nodeList.Count; i++)
                {
                    var fullNameNode = nodeList[i].SelectSingleNode("fullName");
                    var nameNode = nodeList[i].SelectSingleNode("name");
                    if (fullNameNode != null)
                        nodeList[i].RemoveChild(fullNameNode);
                    if (nameNode != null)
                        nodeList[i].RemoveChild(nameNode);
                }

                xdoc.Save(managerFile);
            }
        }


        /// <summary>
        /// Copy the score card html file to the performance folder in temp path
        /// </summary>
        /// <param name="folderPath"></param>
        public static void CopyScoreCardHtmlFile(string folderPath)
        {
            // Get the ecohub html file path
            string ecoHubHtmlFilePath = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uploads"), "ScoreCard.html");

            if (File.Exists(ecoHubHtmlFilePath))
            {
                string performanceFolderPath = Path.Combine(folderPath, "Performance");
                if (!Directory.Exists(performanceFolderPath))
                    Directory.CreateDirectory(performanceFolderPath);

                string scoreCardHtmlPath = Path.Combine(performanceFolderPath, "ScoreCard.html");
                File.Copy(ecoHubHtmlFilePath, scoreCardHtmlPath);
            }
        }


        /// <summary>
        /// Removes the identifying information from score card file
        /// </summary>
        /// <param name="folderPath"></param>
        public static void RemoveIdentifyingInformationFromScorecard(string folderPath)
        {
            // Get the score card path
            string performanceFolderPath = Path.Combine(folderPath, "Performance");
            string scoreCardPath = Path.Combine(performanceFolderPath, "ScoreCard.html");

            if (Directory.Exists(performanceFolderPath))
            {
                // read the html file content
                string content = File.ReadAllText(scoreCardPath);

                // search for occurrence of tdStudent string
                int index = content.IndexOf("\"tdStudent\"");
                if (index > 0)
                {
                    int start = content.IndexOf('>', index) + 1;
                    int end = content.IndexOf('<', start);
                    string contentTillIndex = content.Substring(0, start);
                    string contentFromIndex = content.Substring(end);
                    content = contentTillIndex + contentFromIndex;
                }

                // search for occurrence of student_entry string
                index = content.IndexOf("\"tdStudentEntry\"");
                if (index > 0)
                {
                    int start = content.IndexOf('>', index) + 1;
                    int end = content.IndexOf('<', start);
                    string contentTillIndex = content.Substring(0, start);
                    string contentFromIndex = content.Substring(end);
                    content = contentTillIndex + contentFromIndex;
                }


                // search for occurrence of tdSessionInfo string
                index = content.IndexOf("\"tdSessionInfo\"");
                if (index > 0)
                {
                    int start = content.IndexOf('>', index) + 1;
                    int end = content.IndexOf('<', start);
                    string contentTillIndex = content.Substring(0, start);
                    string contentFromIndex = content.Substring(end);
                    content = contentTillIndex + contentFromIndex;
                }

                // search for occurrence of tdSessionInfoEntry string
                index = content.IndexOf("\"tdSessionInfoEntry\"");
                if (index > 0)
                {
                    int start = content.IndexOf('>', index) + 1;
                    int end = content.IndexOf('<', start);
                    string contentTillIndex = content.Substring(0, start);
                    string contentFromIndex = content.Substring(end);
                    content = contentTillIndex + contentFromIndex;
                }

                // Write back the html file now after cleaning
                File.WriteAllText(scoreCardPath, content);
            }
        }


        /// <summary>
        /// Upload the simulation in EcoHub using JSON format
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        public static bool CreateAndUploadJsonFile(string folderPath)
        {
            // We would create a json file from the whole simulation folder
            // first selecting the file extensions we would need to convert
            List<string> extensions = new List<string>() { ".xml" };

            // select the xml file paths as an enumerable
            IEnumerable<string> xmlFiles = Directory.GetFiles(folderPath, "*.*", SearchOption.AllDirectories).Where(s => extensions.Contains(Path.GetExtension(s)));

            // now build the json from the xml string
            StringBuilder json = new StringBuilder();
            json.Append("{");

            // now iterate through the xml file path and create desired string
            foreach (string xmlFile in xmlFiles)
            {
                // first exclude the folder path from the file path, since we are only intersted in EventLog.xml and Manager/Ecohub.xml data file path
                string fileName = xmlFile.Replace(folderPath + Path.DirectorySeparatorChar, string.Empty);
                fileName = fileName.Replace("\\", "/");

                // now build the dictionary from the data xml string
                string contents = File.ReadAllText(xmlFile);

                // escape the characters with escape character as it would be causing issues with the json format
                contents = contents.Replace("\\", "\\\\");
                contents = contents.Replace("\"", "\\\"");
                contents = contents.Replace("\n", string.Empty);
                contents = contents.Replace("\r", string.Empty);
                contents = contents.Replace("\t", string.Empty);

                // append it the json stringbuilder
                json.AppendFormat("\"{0}\":\"{1}\",", fileName, contents);
            }

            // we need to get rid of the last "," in the stringbuilder otherwise it will break the format
            json.Remove(json.Length - 1, 1);
            json.Append("}");

            // now we would be making a web request to the ecohub url and posting the json data
            // get the datetime from the upload string - refer to ecohub test data
            DateTime startString = GetStartedDateTime(_ecoHubSettings);

            // for public/session file type need to change group string from tp - single player to sv -multiplayer
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_ecoHubSettings.UploadURL + string.Format("&meta=%7B%22started%22%3A%22{0}%22%2C%22scenario_title%22%3A%22{1}%22%2C%22scenario_id%22%3A%22{2}%22%7D&tag={3}&group={4}&subSco={5}", startString.ToString(), _ecoHubSettings.Scenario.title, _ecoHubSettings.Scenario.id, "json", "sv", _ecoHubSettings.Scenario.id));
            request.ContentType = "application/json";
            request.Method = "POST";

            using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(json);
            }

            // Make the web request
            // If we are here it would mean the request has suceeded and we need to get the url for subsequent calls
            var httpResponse = (HttpWebResponse)request.GetResponse();
            string responseString;

            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                responseString = streamReader.ReadToEnd();
            }

            // success scenario
            if (httpResponse.StatusCode == HttpStatusCode.OK)
            {
                // if upload had been successful, we will get a 200 response from which we can parse and get the user url to associate users
                bool associateSuceeded = true;

                string usersUrl = GetUsersUrl(responseString);
                if (!string.IsNullOrEmpty(usersUrl))
                {
                    // associate users now
                    bool userAssociated = AssociateUsersToUploadedFile(usersUrl);
                    associateSuceeded &= userAssociated;
                }

                return associateSuceeded;
            }

            return false;
        }


        /// <summary>
        /// Creates a ssx zip file to be uploaded in ecoHub
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string CreateSsxFileIForEcoHubUpload(string folderPath, string fileName)
        {
            // get the parent of entire simulation folder
            DirectoryInfo parentInfo = Directory.GetParent(folderPath);
            string parentFolderPath = parentInfo.FullName;

            string ssxFile = _ecoHubSettings != null ? _ecoHubSettings.Started.GetHashCode().ToString() : "_";
            // getting the file path of the zip file to be created
            string zipFilePath = Path.Combine(parentFolderPath, ssxFile + fileName + ".ssx");

            if (File.Exists(zipFilePath))
                File.Delete(zipFilePath);

            // Now using ssx logic to create an ssx file from the simulation clean folder
            try
            {
                var zipHandler = new ZipHandler();
                zipHandler.ZipSimulation(zipFilePath, folderPath);

            }
            catch (Exception)
            {
                // Throwing the exception now
                throw;
            }

            // If we are here, it would mean ssx file has been created
            return zipFilePath;
        }

        /// <summary>
        /// Returns all the selected users configuration from ecohub
        /// </summary>
        /// <param name="usersUrl"></param>
        /// <returns></returns>
        public static EcoHubUsers GetEcoHubUsers(string usersUrl)
        {
            string contents = string.Empty;
            // Created a new user list which we would be returning
            EcoHubUsers userList = new EcoHubUsers();

            try
            {
                HttpWebRequest request;
                request = WebRequest.Create(usersUrl) as HttpWebRequest;

                // additional params for connecting or getting query data
                if (request != null)
                {
                    request.Method = "GET";
                    request.ServicePoint.Expect100Continue = false;
                    request.Timeout = 20000;
                    request.ContentType = "application/json";
                }


                var httpResponse = (HttpWebResponse)request.GetResponse();
                contents = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                httpResponse.Close();
            }
            catch (Exception)
            { }

            if (!string.IsNullOrEmpty(contents))
            {
                // Parse the json string now
                foreach (JToken content in JArray.Parse(contents))
                {
                    EcoHubUser user = new EcoHubUser();
                    user.Id = (string)content["id"];
                    user.Name = (string)content["name"];

                    userList.CourseUsers.Add(user);
                }
            }
            // return the user list to the caller
            return userList;
        }

        /// <summary>
        /// Checks if the file has been uploaded already and return the json object on success
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static EcohubCatalog HasFileBeenUploaded(UnifiedTools_CS.SimulationCourseConfiguration settings)
        {
            // we would be checking for the DataCall configured to check for the matching timestamp
            DateTime startString = GetStartedDateTime(settings);

            string json = GetExistingCatalogsForCourse(settings);
            if (string.IsNullOrEmpty(json))
                return null;

            JObject catalogObj = JObject.Parse(json);
            if (catalogObj["catalog"].Children().ToList().Count > 0)
            {
                // Check within the catalog children named "id0", "id1" etc
                foreach (JToken token in catalogObj["catalog"].Children())
                {
                    string guid = token.Path.Split('.')[1];
                    string meta = (string)catalogObj["catalog"][guid]["meta"];
                    if (!string.IsNullOrEmpty(meta))
                    {
                        meta = meta.Replace("\\", string.Empty);
                        JObject metaObj = JObject.Parse(meta);

                        if ((string)metaObj["started"] == startString.ToString() && settings.Scenario != null && (string)metaObj["scenario_title"] == settings.Scenario.title)
                        {
                            EcohubCatalog ecoHubCatalog = new EcohubCatalog();
                            ecoHubCatalog.Tag = (string)catalogObj["catalog"][guid]["tag"];
                            ecoHubCatalog.Meta = (string)catalogObj["catalog"][guid]["meta"];
                            ecoHubCatalog.Group = (string)catalogObj["catalog"][guid]["group"];
                            ecoHubCatalog.ReadUrl = (string)catalogObj["catalog"][guid]["read"];
                            ecoHubCatalog.UpdateUrl = (string)catalogObj["catalog"][guid]["update"];
                            ecoHubCatalog.DeleteUrl = (string)catalogObj["catalog"][guid]["delete"];

                            _ecohubCatalog = ecoHubCatalog;

                            return ecoHubCatalog;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Uploads the file for the first time into ecoHub
        /// </summary>
        /// <param name="uploadFileName"></param>
        /// <param name="update"></param>
        /// <returns></returns>
        public static bool UploadSsxFileToEcoHub(string uploadFileName, bool update)
        {
            bool ancillaryUploadSuceeded = false;

            if (_ecoHubSettings == null)
                return ancillaryUploadSuceeded;

            if (update && _ecohubCatalog != null)
            {
                // update the existing file
                return UpdateSsxFileInEcoHub(_ecoHubSettings, uploadFileName, _ecohubCatalog.UpdateUrl);
            }
            else
            {
                // first time upload
                try
                {
                    // Create an object of filestream to open the saved ssx file from server path
                    FileStream filestream = new FileStream(uploadFileName, FileMode.Open, FileAccess.Read);
                    byte[] rawData = new byte[filestream.Length];
                    filestream.Read(rawData, 0, rawData.Length);

                    // close the filestream now
                    filestream.Close();

                    // Create a dictionary which would be passed to the upload function 
                    Dictionary<string, Object> param = new Dictionary<string, object>();
                    param.Add(Path.GetFileNameWithoutExtension(uploadFileName), new ZipUpload.FileParameter(rawData, Path.GetFileName(uploadFileName), "application/zip"));


                    // for public/session file type need to change group string from tp - single player to sv -multiplayer
                    DateTime startString = GetStartedDateTime(_ecoHubSettings);
                    string upLoadUrl = _ecoHubSettings.UploadURL + string.Format("&meta=%7B%22started%22%3A%22{0}%22%2C%22scenario_title%22%3A%22{1}%22%2C%22scenario_id%22%3A%22{2}%22%7D&tag={3}&group={4}&subSco={5}",startString.ToString(), _ecoHubSettings.Scenario.title,  _ecoHubSettings.Scenario.id, "ssx", "sv", _ecoHubSettings.Scenario.id);

                    // Create the agent for the upload post
                    string agent = "MSIE 11";

                    // Make to upload call now to the ecoHub, hopefully this would be success
                    HttpWebResponse httpResponse = ZipUpload.MultipartFormDataPost(upLoadUrl, agent, param);

                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                        ancillaryUploadSuceeded = true;

                    string responseString = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();

                    // close the response once work done
                    httpResponse.Close();


                    // success scenario
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        // if upload had been successful, we will get a 200 response from which we can parse and get the user url to associate users
                        string usersUrl = GetUsersUrl(responseString);
                        if (!string.IsNullOrEmpty(usersUrl))
                        {
                            // associate users now
                            bool userAssociated = AssociateUsersToUploadedFile(usersUrl);
                            ancillaryUploadSuceeded &= userAssociated;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CSharp.Library.Log.Logger.Instance.LogException(ex,ex.Message);
                    throw ex;
                }

                return ancillaryUploadSuceeded;
            }
        }


        /// <summary>
        /// Updates the uploaded file
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="uploadFileName"></param>
        /// <param name="updateUrl"></param>
        /// <returns></returns>
        public static bool UpdateSsxFileInEcoHub(UnifiedTools_CS.SimulationCourseConfiguration settings, string uploadFileName, string updateUrl)
        {
            bool ancillaryUploadSuceeded = false;
            try
            {
                // Just a check -if for any reason update url is not there, we would return and let the caller know of this.
                if (string.IsNullOrEmpty(updateUrl))
                    return ancillaryUploadSuceeded;

                // Create an object of filestream to open the saved ssx file from server path
                FileStream filestream = new FileStream(uploadFileName, FileMode.Open, FileAccess.Read);
                byte[] rawData = new byte[filestream.Length];
                filestream.Read(rawData, 0, rawData.Length);

                // close the filestream now
                filestream.Close();

                // Create a dictionary which would be passed to the upload function 
                Dictionary<string, Object> param = new Dictionary<string, object>();
                param.Add(Path.GetFileNameWithoutExtension(uploadFileName), new ZipUpload.FileParameter(rawData, Path.GetFileName(uploadFileName), "application/zip"));

                // for public/session file type need to change group string from tp - single player to sv -multiplayer
                DateTime startString = GetStartedDateTime(_ecoHubSettings);
                string upLoadUrl = updateUrl + string.Format("&meta=%7B%22started%22%3A%22{0}%22%2C%22scenario_title%22%3A%22{1}%22%2C%22scenario_id%22%3A%22{2}%22%7D&tag={3}&group={4}&subSco={5}",startString.ToString(), _ecoHubSettings.Scenario.title, _ecoHubSettings.Scenario.id, "ssx", "sv", _ecoHubSettings.Scenario.id);

                // Create the agent for the upload post
                string agent = "MSIE 11";

                // Make to upload call now to the ecoHub, hopefully this would be success
                HttpWebResponse httpResponse = ZipUpload.MultipartFormDataPost(upLoadUrl, agent, param);

                if (httpResponse.StatusCode == HttpStatusCode.OK)
                    ancillaryUploadSuceeded = true;

                string responseString = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();

                // close the response once work done
                httpResponse.Close();


                // success scenario - associate users if a users url is sent back
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    string usersUrl = GetUsersUrl(responseString);
                    if (!string.IsNullOrEmpty(usersUrl))
                    {
                        // associate users now
                        bool userAssociated = AssociateUsersToUploadedFile(usersUrl);
                        ancillaryUploadSuceeded &= userAssociated;
                    }
                }

            }
            catch (Exception ex)
            {
                CSharp.Library.Log.Logger.Instance.LogException(ex,ex.Message);
                throw ex;
            }

            return ancillaryUploadSuceeded;
        }


        /// <summary>
        /// Returns the datacall to ecoHub - ecoHub tries to know how long the session has been going for. It uses the “getdata” endpoint.
        /// </summary>
        /// <param name="passed"></param>
        /// <param name="sessionTime"></param>
        /// <returns></returns>
        public static long GetDataCallToEcoHub(bool passed, long sessionTime)
        {
            // get the url from the existing access header
            string url = _ecoHubSettings.UploadURL.Replace("blob/upload", "getdata");
            url = url.Replace("?access=", "/");
            url = url.Substring(0, url.LastIndexOf("&sco="));

            // ecohub requires this sample result in relatively strict way. Bulid the exact string and fill in appropriate values
            string resultString = "{{\"result_data\":{{ \"{0}\":{{\"_complete\":{1},\"_score\":{2},\"_elapsed\":{3}}}, \"_score\":{4}, \"_complete\":{5}, \"_openScoId\": \"{6}\",\"_elapsed\":{7},\"_timestamp\":{8} }}}}";

            // get the sco id
            string scorm = string.Empty;
            if (_ecoHubSettings.UploadURL.LastIndexOf("sco=") > -1)
                scorm = _ecoHubSettings.UploadURL.Substring(_ecoHubSettings.UploadURL.LastIndexOf("sco=") + 4);

            // convert bool to int
            int has_passed = passed ? 1 : 0;

            // get the timestamp
            DateTime local = DateTime.Now.ToLocalTime();
            DateTime jdt1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            long timestamp = (long)(local.ToUniversalTime() - jdt1970).TotalSeconds;

            // format the  string with required values
            resultString = string.Format(resultString, scorm, has_passed, has_passed, sessionTime, has_passed, has_passed, scorm, sessionTime, timestamp);


            // make the web request
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/json";
            request.Method = "POST";

            // send the data over
            using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(resultString);
            }

            // Make the web request
            // If we are here it would mean the request has suceeded and we need to get the url for subsequent calls
            var httpResponse = (HttpWebResponse)request.GetResponse();
            string contents;

            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                contents = streamReader.ReadToEnd();
            }

            // get the timestamp
            long ts = 0;

            JObject obj = JObject.Parse(contents);
            if (obj["data"]["_timestamp"] != null)
                ts = (long)obj["data"]["_timestamp"];

            return ts;
        }


        /// <summary>
        /// Update the datacall to ecoHub
        /// </summary>
        /// <param name="passed"></param>
        /// <param name="sessionTime"></param>
        /// <param name="timestamp"></param>
        /// <returns></returns>
        public static bool UpdateDataCallToEcoHub(bool passed, long sessionTime, long timestamp)
        {
            // get the url from the existing access header
            string url = _ecoHubSettings.UploadURL.Replace("blob/upload", "updatedata");
            url = url.Replace("?access=", "/");
            url = url.Substring(0, url.LastIndexOf("&sco="));

            // ecohub requires this sample result in relatively strict way. Bulid the exact string and fill in appropriate values
            string resultString = "{{\"result_data\":{{ \"{0}\":{{\"_complete\":{1},\"_score\":{2},\"_elapsed\":{3}}}, \"_score\":{4}, \"_complete\":{5}, \"_openScoId\": \"{6}\",\"_elapsed\":{7},\"_timestamp\":{8} }}}}";

            // get the sco id
            string scorm = string.Empty;
            if (_ecoHubSettings.UploadURL.LastIndexOf("sco=") > -1)
                scorm = _ecoHubSettings.UploadURL.Substring(_ecoHubSettings.UploadURL.LastIndexOf("sco=") + 4);

            // convert bool to int
            int has_passed = passed ? 1 : 0;

            // format the  string with required values
            resultString = string.Format(resultString, scorm, has_passed, has_passed, sessionTime, has_passed, has_passed, scorm, sessionTime, timestamp);


            // make the web request to update the session times
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/json";
            request.Method = "POST";

            // send the data over
            using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(resultString);
            }

            var httpResponse = (HttpWebResponse)request.GetResponse();
            string contents;

            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                contents = streamReader.ReadToEnd();
            }

            return true;
        }

        /// <summary>
        /// Update the associated user list
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="associateUsersEndpoint"></param>
        /// <returns></returns>
        public static bool UpdateAssociatedUsers(UnifiedTools_CS.SimulationCourseConfiguration settings, string associateUsersEndpoint)
        {
            // ugly but okay
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            foreach (UnifiedTools_CS.SimulationCourseUser user in settings.SelectedUsers)
            {
                sb.Append("{");
                sb.Append(string.Format("\"id\":\"{0}\",\"name\":\"{1}\"", user.id, user.name));
                sb.Append("},");
            }
            sb.Length--;
            sb.Append("]");

            if (string.IsNullOrEmpty(associateUsersEndpoint))
                return false;

            // now make a web request with the the json stringbuilder value pairs
            var request = (HttpWebRequest)WebRequest.Create(associateUsersEndpoint);
            request.ContentType = "application/json";
            request.Method = "POST";

            using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
            {
                writer.Write(sb.ToString());
                writer.Flush();
                writer.Close();
            }

            // Make the web request
            // If we are here it would mean the request has suceeded and we need to get the url for subsequent calls
            var httpResponse = (HttpWebResponse)request.GetResponse();
            string responseString;

            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                responseString = streamReader.ReadToEnd();
            }

            return httpResponse.StatusCode == HttpStatusCode.OK;
        }


        /// <summary>
        /// Get the list of existing catalogs posted to ecoHub by the user
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        private static string GetExistingCatalogsForCourse(UnifiedTools_CS.SimulationCourseConfiguration settings)
        {
            string catalogUrl = settings.CatalogURL;
            string contents = string.Empty;

            try
            {
                HttpWebRequest request;
                request = WebRequest.Create(catalogUrl) as HttpWebRequest;

                // additional params for connecting or getting query data
                if (request != null)
                {
                    request.Method = "GET";
                    request.ServicePoint.Expect100Continue = false;
                    request.Timeout = 20000;
                    request.ContentType = "application/json";
                }

                var httpResponse = (HttpWebResponse)request.GetResponse();
                contents = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                httpResponse.Close();
            }
            catch (Exception ex)
            {
                CSharp.Library.Log.Logger.Instance.LogException(ex,ex.Message);
                throw ex;
            }

            return contents;
        }


        /// <summary>
        /// Get the users url required to associate the selected users to the new post
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        private static string GetUsersUrl(string json)
        {
            string usersUrl = string.Empty;
            JObject postUploadInstance = JObject.Parse(json);

            if (postUploadInstance["users"] != null)
                usersUrl = (string)postUploadInstance["users"];

            return usersUrl;
        }


        /// <summary>
        /// Associate Users to ecohub upload - make a call to ecohub users endpoint and associate users to uploaded file
        /// </summary>
        /// <param name="usersUrl"></param>
        /// <returns></returns>
        private static bool AssociateUsersToUploadedFile(string usersUrl)
        {
            bool userAssociated = false;

            // we need to post this array with the users urls
            bool firstElement = true;

            StringBuilder sb = new StringBuilder();
            if (_ecoHubSettings.SelectedUsers.Count == 0)
                return userAssociated;

            // now iterate throught the user array and build the strings
            sb.Append("[");

            foreach (UnifiedTools_CS.SimulationCourseUser user in _ecoHubSettings.SelectedUsers)
            {
                if (firstElement) { firstElement = false; }
                else { sb.Append(","); }

                sb.Append("\"" + user.id + "\"");
            }

            sb.Append("]");

            try
            {
                // now post the stringbuilder as json obj in the url
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(usersUrl);
                request.ContentType = "application/json";
                request.Method = "POST";

                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(sb);
                    writer.Flush();
                    writer.Close();
                }

                // make the request now
                var httpResponse = (HttpWebResponse)request.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    if (streamReader.ReadToEnd() == "OK")
                    {
                        // Users have been associated with the file
                        userAssociated = true;
                    }
                }

            }
            catch (Exception ex)
            {
                CSharp.Library.Log.Logger.Instance.LogException(ex,ex.Message);
                throw ex;
            }

            return userAssociated;
        }


        /// <summary>
        /// Returns the session start time in universal time
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        private static DateTime GetStartedDateTime(UnifiedTools_CS.SimulationCourseConfiguration settings)
        {
            try
            {
                long started = Convert.ToInt64(settings.UploadURL.Substring(settings.UploadURL.IndexOf("access=")).Split('|')[1]);
            }
            catch (Exception ex)
            {
                // Gettings datetime from upload string
                CSharp.Library.Log.Logger.Instance.LogException(ex,ex.Message);
            }

            return settings.Started.ToUniversalTime();
        }
    }
}
