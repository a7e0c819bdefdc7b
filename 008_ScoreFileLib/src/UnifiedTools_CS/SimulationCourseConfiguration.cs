/*
 * Plain settings objects for a simulation course session: the service URLs, the instructor and
 * selected users, the downloaded scenario paths, the scenario to run, and the EcoHub session
 * flags. SimulationCourseUser keeps a raw full name and a short name cut after the first "|".
 * SimulationCourseScenarioList fills each scenario's localFilePath from its url, so
 * GenerateLocalFilename must run after scenarios is filled and before localFilePath is read.
 */
using System;
using System.Collections.Generic;

namespace UnifiedTools_CS
{
    public class SimulationCourseConfiguration
    {
        public DateTime Started { get; set; }

        public string ScenarioRoot { get; set; }

        public string UsersURL { get; set; }
        public string ScenariosURL { get; set; }
        public string UploadURL { get; set; }
        public string CatalogURL { get; set; }
        public SimulationCourseUser Instructor { get; set; }
        public List<SimulationCourseUser> SelectedUsers { get; set; }
        public List<string> ScenarioPaths { get; set; } //List of file path for the downloaded scenarios
        public SimulationCourseScenario Scenario { get; set; } //Current scenario to run


        public bool IsRunningEcohubSession { get; set; }
        public string CourseMode { get; set; }  //Used for EcoHub Mode (PreTest, PostTest or Validation)
    }

    public class SimulationCourseUser
    {
        public string id { get; set; }
        /// <summary>
        /// Keeps only the text after the first "|", so "A|B" is stored as "B" and "B" stays "B"; a
        /// null value throws on IndexOf.
        /// </summary>
        public string name
        {
            set
            {
                _name = value.IndexOf("|") > -1 ? value.Substring(value.IndexOf("|") + 1) : value;
            }
            get
            {
                return _name;
            }
        }

        private string _fullName;
        private string _name;
        /// <summary>
        /// Setting stores the raw value and also overwrites the short name with its part after the
        /// first "|"; reading falls back to name when no full name was set.
        /// </summary>
        public string fullName
        {
            set
            {
                _fullName = value;
                _name = value.IndexOf("|") > -1 ? value.Substring(value.IndexOf("|") + 1) : value;
            }
            get
            {
                if (_fullName == null)
                {
                    return name;
                }
                else
                {
                    return _fullName;
                }
            }
        }
        /// <summary>
        /// Prefers the short name, then the full name, and returns "?" when neither has been set.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (_name != null) return name;
                if (_fullName != null) return _fullName;
                return "?";
            }
        }
    }

    public class SimulationCourseScenarioList
    {
        public string mode { get; set; }
        public List<SimulationCourseScenario> scenarios { get; set; }

        public void GenerateLocalFilename(string localFolder)
        {
            if (this.scenarios != null)
            {
                foreach (SimulationCourseScenario sc in this.scenarios)
                {
                    string filename = sc.url;
                    if (filename.LastIndexOf("/") > 0)
                    {
                        filename = filename.Substring(filename.LastIndexOf("/") + 1);
                    }
                    if (filename.LastIndexOf("\\") > 0)
                    {
                        filename = filename.Substring(filename.LastIndexOf("\\") + 1);
                    }

                    sc.localFilePath = System.IO.Path.Combine(localFolder, filename);
                }
            }
        }
    }

    public class SimulationCourseScenario
    {
        public string ver { get; set; }
        public string url { get; set; }
        public string id { get; set; }
        public string title { get; set; }
        public string includeinstructor { get; set; }
        public string md5 { get; set; }
        public string localFilePath { get; set; } //Local file path of the downloaded scenario
    }

}
