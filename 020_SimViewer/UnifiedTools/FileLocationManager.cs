// UnifiedTools.FileLocationManager: the product's shared helper for where its files live (missing from the repository),
// with the members its callers use (020 MainWindow's ScriptInterface, 011 Webservice.svc.cs). 011 can link this file.
using System;
using System.IO;

namespace UnifiedTools
{
    public enum FileLocationEnum
    {
        /// <summary>The folder of the user's session files (.ssx).</summary>
        FileBasePathSsx,
        /// <summary>The saved sessions, a category of the session files.</summary>
        Sessions
    }

    public class FileLocationManager
    {
        private readonly bool _userFiles;
        private readonly string _basePath;
        private readonly string _language;

        /// <param name="userFiles">true: the files are the user's (in the documents folder); false: under basePath</param>
        /// <param name="basePath">the product's shared data folder</param>
        /// <param name="language">the language of the files ("" for none)</param>
        public FileLocationManager(bool userFiles, string basePath, string language)
        {
            _userFiles = userFiles;
            _basePath = basePath;
            _language = language;
        }

        /// <summary>The folder of the location, with its category folder and language folder.</summary>
        public string GetPath(FileLocationEnum location, bool create)
        {
            var path = GetPathWithoutCategory(location, false, true);
            if (location == FileLocationEnum.Sessions)
                path = Path.Combine(path, "Saved Sessions");
            return Prepare(path, create);
        }

        /// <summary>The base folder of the location, without its category folder.</summary>
        public string GetPathWithoutCategory(FileLocationEnum location, bool create, bool withLanguage)
        {
            var path = _userFiles
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Zalrevel Simulation")
                : _basePath;
            if (withLanguage && !String.IsNullOrEmpty(_language))
                path = Path.Combine(path, _language);
            return Prepare(path, create);
        }

        private static string Prepare(string path, bool create)
        {
            if (create && !Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }
    }
}
