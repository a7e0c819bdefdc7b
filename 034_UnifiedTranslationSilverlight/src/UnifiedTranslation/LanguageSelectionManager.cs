using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Xml;

namespace UnifiedTranslation
{
    public class LanguageSelectionManager
    {
        public const string RegistryValue_Supported = "Supported";
        public const string RegistryValue_Selected = "Selected";
        public const string RegistryValue_Default = "Default";
        public const string RegistryKey = "Languages";
        public const string RegistryValue_Supported_Separator = ",";
        public class LanguageItem : IComparable
        {
            public static LanguageItem NoLanguageSelected = new LanguageItem("", null);
            public LanguageItem()
            {
            }
            public LanguageItem(string aDisplayName, CultureInfo aCulture)
            {
                this.Culture = aCulture;
                this.DisplayName = aDisplayName;
            }
            public string DisplayName { get; set; }
            public CultureInfo Culture = CultureInfo.InvariantCulture;
            public override string ToString()
            {
                return DisplayName;
            }
            public int CompareTo(Object obj)
            {
                return Culture.Name.CompareTo((obj as LanguageItem).Culture.Name);
            }
        }
        public static List<LanguageItem> GetSupportedLanguages(string registryValue_supported)
        {
            string[] registrySupportedLanguages = registryValue_supported.Split(RegistryValue_Supported_Separator.ToCharArray());
            List<LanguageItem> supportedLanguages = new List<LanguageItem>();
            for (int i = 0; i < registrySupportedLanguages.Count(); i++)
            {
                var cultureInfo = new CultureInfo(registrySupportedLanguages[i]);
                LanguageItem item = new LanguageItem(GetCultureDisplayName(cultureInfo), cultureInfo);
                supportedLanguages.Add(item);
            }
            return supportedLanguages;
        }
        public static string GetCultureDisplayName(CultureInfo info)
        {
            return info.DisplayName;
        }
        public class LanguageSelectionEntry
        {
            public string ApplicationId { get; set; }
            public string ApplicationName { get; set; }
            public List<LanguageItem> SupportedLanguages { get; set; }
            public LanguageItem DefaultLanguage { get; set; }
            public LanguageItem SelectedLanguage { get; set; }
            public LanguageSelectionEntry() { }
            public LanguageSelectionEntry(string anApplicationId, 
                string registryValue_Supported, 
                string registryValue_Default, 
                string registryValue_Selected)
            {
                this.ApplicationId = anApplicationId;
                // Get a list of the languages supported by this process
                List<LanguageItem> supportedLanguages = GetSupportedLanguages(registryValue_Supported);
                // Now get the default language
                this.DefaultLanguage = GetLanguage(registryValue_Default, supportedLanguages);
                // Get the selected language
                this.SelectedLanguage = GetLanguage(registryValue_Selected, supportedLanguages, 
                    this.DefaultLanguage);

                ApplicationName = ApplicationId;
                if (ApplicationId == "Instructor Application") { ApplicationName = "LLEAP"; }

                SupportedLanguages = new List<LanguageItem>();
                foreach (LanguageItem item in supportedLanguages)
                {
                    SupportedLanguages.Add(item);
                }
            }
        }
        public static LanguageItem GetLanguage(string registryValue,
            List<LanguageItem> SupportedLanguages)
        {
            return GetLanguage(registryValue, SupportedLanguages, LanguageItem.NoLanguageSelected);
        }
        public static LanguageItem GetLanguage(string registryValue, List<LanguageItem> SupportedLanguages, LanguageItem defaultValue)
        {
            if ((registryValue == null) || (registryValue == ""))
                return defaultValue;
            var cultureInfo = new CultureInfo(registryValue);
            // Find the selected language item in the array
            // I would like to do a Linq Contains, but our objects aren't exactly the same, so it won't
            // find anything
            foreach (LanguageItem item in SupportedLanguages)
            {
                if (item.Culture.Name == cultureInfo.Name)
                {
                    return item;
                }
            }
            return defaultValue;
        }
    }
    /// <summary>
    /// This class holds all of the translation data for calls to the Translator class
    /// </summary>
    public class SessionTranslationData
    {
        private static SessionTranslationData instance;
        
        public static SessionTranslationData Get()
        {
            if (instance == null) { 
                instance = new SessionTranslationData(); 
            }
            return instance;
        }

        /// <summary>
        /// Holds the current language.  By default it is set to neutral language
        /// </summary>
        private CultureInfo lookupLanguage = CultureInfo.InvariantCulture;
        private Dictionary<string, Dictionary<string, string>> scenarioResources = new Dictionary<string, Dictionary<string, string>>(); // culture two letter ISO tag -> (key -> valueString)  {en: {key -> "hello world", ...}, es: {key -> "hola mundo", ...}, ...}     /translations/metrics.en.resx, metrics.es.resx
        private Dictionary<string, EventStandardTranslations> eventStandards = new Dictionary<string, EventStandardTranslations>();  //  eventStandardName -> {culture name -> translation}
        private Dictionary<string, string> aliases = new Dictionary<string, string>();                // key -> value                possible future: allow key -> {eventstandard1 -> value, eventstandard2 -> value, ...}
        protected Dictionary<string, string> _responseValueUnits = new Dictionary<string, string>();
        protected Dictionary<string, string> _eventValueUnits = new Dictionary<string, string>();

        public SessionTranslationData()
        {
        }

        public CultureInfo LookupLanguage
        {
            get { return lookupLanguage; }
            set { lookupLanguage = value; }
        }

        public Dictionary<string, string> ResponseValueUnits
        {
            get { return _responseValueUnits; }
        }
        public Dictionary<string, string> EventValueUnits
        {
            get { return _eventValueUnits; }
        }

        public void SetResponseValueUnits(Dictionary<string, string> responseToUnitMap)
        {
            _responseValueUnits = responseToUnitMap;
        }

        public void SetEventValueUnits(Dictionary<string, string> eventToUnitMap)
        {
            _eventValueUnits = eventToUnitMap;
        }

        public void AddCustomEventValueUnit(string eventId, string unit)
        {
            _eventValueUnits[eventId] = unit;
        }

        public void AddCustomResponseValueUnit(string responseId, string unit)
        {
            _responseValueUnits[responseId] = unit;
        }

        public void AddEventStandardTranslationResource(string localizedStandardFile, Stream resxFileStream)
        {
            // E.g. localizedStandardFile = ../Translations/EventStandards/Standard_Name.es.resx
            // fileNameWithoutExtension = Standard_Name.es
            string fileNameWithoutExtension = GetFileNameWithoutExtension(localizedStandardFile);
            int separator = fileNameWithoutExtension.LastIndexOf('.');
            // standardFileName = Standard_Name
            string standardFileName = fileNameWithoutExtension.Substring(0, separator);
            // "es" (culture name)
            CultureInfo language = new CultureInfo(fileNameWithoutExtension.Substring(separator+1));
            // add <culture, translations> to event standards
            eventStandards[standardFileName].AddTranslationResource(language, resxFileStream);
        }

        public void AddEventStandardFromStream(string standardFileName, Stream stream)
        {
            string fileNameNoExtension = GetFileNameWithoutExtension(standardFileName);
            if (!eventStandards.ContainsKey(fileNameNoExtension))
            {
                eventStandards[fileNameNoExtension] = new EventStandardTranslations();
            }
            // the stream holds the xml file containing aliases, read them from stream
            eventStandards[fileNameNoExtension].LoadAliasesFromStream(stream);
        }

        /// <summary>
        /// Store new pairs of event id and its alias.
        /// E.g. scenarioEventId: E_1512493245_Compressions (Event), alias: Consciousness Pain
        /// </summary>
        public void SetEventAlias(string eventId, string alias)
        {
            aliases[eventId] = alias;
        }

        public void AddTranslationResource(string fileName, Stream resxFileStream)
        {
            // Example: we have translation file name: Translations/Metrics.es.resx
            // File, ie. culture standard, name w/o extension: Metrics.es
            string fileNameWithoutExtension = GetFileNameWithoutExtension(fileName);
            // Culture language name is at last position after a point: Metrics.es -> 'es'
            int separator = fileNameWithoutExtension.LastIndexOf('.');
            // Figure out the CultureInfo culture standard: 'es' stored in CultureInfo object
            CultureInfo culture = new CultureInfo(fileNameWithoutExtension.Substring(separator+1));
            // Store translations for: 'es'
            Dictionary<string, string> translations = new Dictionary<string, string>();

            string key = null;
            bool checkValue = false;
            string value = null;

            using (XmlReader xmlReader = XmlReader.Create(resxFileStream))
            {
                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                // When we find a data element we store the value of the name attribute, we really never have to set it to 'null'
                                if (xmlReader.Name.Equals("data", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    key = xmlReader.GetAttribute("name");
                                    value = null;
                                }
                                // When we find a value element we only set the checkValue boolean to true, but only if a key is allready set,
                                // key set means that there allready has been data element encountered.
                                else if (xmlReader.Name.Equals("value", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    if (key != null && !checkValue)
                                    {
                                        checkValue = true;
                                    }
                                }
                                break;
                            }
                        case XmlNodeType.Text:
                            {
                                // We make sure that we have stored a key (from the data element) and that we also have encountered the value element
                                if (key != null && checkValue)
                                {
                                    value = xmlReader.Value;
                                    translations[key] = value;
                                    key = null;
                                    value = null;
                                    checkValue = false;
                                }
                                break;
                            }
                    }

                }
            }

            // Finally put the resource items in the repository for this language
            scenarioResources[culture.TwoLetterISOLanguageName] = translations;
        }

        /// <summary>
        /// Clears internal translation storages.
        /// </summary>
        public void Clear()
        {
            scenarioResources.Clear();
            eventStandards.Clear();
        }

        /// <summary>
        /// Try to map a Zalrevel event to an event standards specific alias. 
        /// Ex. Zalrevel event = E_1512493245_Compressions, event standard name = Standard_Name
        /// Found the alias for Zalrevel event id => true, otherwise false
        /// </summary>
        public bool TryGetEventStandardsAlias(string eventId, ref string eventNameAlias, ref string eventStandardName)
        {
            // if the passed event name param contains an event standard name we use this to look up the alias for the event
            if (eventNameAlias != null && eventStandards.ContainsKey(eventNameAlias))
            {
                string alias = eventStandards[eventNameAlias].GetEventAlias(eventId);
                if (alias != null)
                {
                    //If the alias was not found (= null) - use default event name
                    //Else we make the supplied eventNameAlias hold the alias
                    eventStandardName = eventNameAlias;
                    eventNameAlias = alias;
                    return true;
                }
            }
            return false;
        }

        public bool TryTranslateEvent(string eventId, string eventStandardName, ref string value, CultureInfo culture = null)
        {
            return TryTranslate(eventId, eventStandardName, ref value, culture);
        }

        public bool TryTranslate(string key, string eventStandardName, ref string value, CultureInfo culture = null)
        {
            if (null == culture) { culture = lookupLanguage; }

            // Look in current standard by eventStandardName key
            if (eventStandardName != null && eventStandards.ContainsKey(eventStandardName))
            {
                string translated = eventStandards[eventStandardName].Translate(key, culture);
                if (translated != null)
                {
                    value = translated;
                    return true;
                }
            }

            // Look in 'global' translation storage for scenario
            string found;
            if (scenarioResources.ContainsKey(culture.TwoLetterISOLanguageName) &&
                scenarioResources[culture.TwoLetterISOLanguageName].TryGetValue(key, out found))
            {
                value = found;
                return true;
            }

            // If nothing found...
            return false;
        }

        // Find event standard translation files
        public static List<string> FindEventStandardFiles(string[] directoryTree) 
        {
            List<string> standards = new List<string>();
            // Search all files for
            foreach (string file in directoryTree) 
            {
                // EventStandards/Standard_Name.xml
                if ("EventStandards".Equals(GetLastDirectory(file), StringComparison.CurrentCultureIgnoreCase) && file.EndsWith(".xml", StringComparison.CurrentCultureIgnoreCase)) 
                {
                    standards.Add(file);
                }
            }
            return standards;
        }

        public static List<string> FindEventStandardTranslations(string[] directoryTree, string eventStandardFile)
        {
            List<string> translationFiles = new List<string>();

            foreach (string file in directoryTree) 
            {
                // EventStandards/Standard_Name.es.resx|.en.resx
                if ("EventStandards".Equals(GetLastDirectory(file), StringComparison.CurrentCultureIgnoreCase) && file.EndsWith(".resx", StringComparison.CurrentCultureIgnoreCase)) 
                {
                    // fileNameWithoutExtension = Standard_Name
                    string fileNameWithoutExtension = GetFileNameWithoutExtension(eventStandardFile);
                    string standardTranslationNameWithoutExtension = GetFileNameWithoutExtension(file);
                    if (standardTranslationNameWithoutExtension.Length > fileNameWithoutExtension.Length &&
                        standardTranslationNameWithoutExtension.StartsWith(fileNameWithoutExtension, StringComparison.CurrentCultureIgnoreCase)) 
                    {
                        translationFiles.Add(file);
                    }
                }
            }

            return translationFiles;
        }

        public static List<string> FindTranslationFiles(string[] directoryTree) 
        {
            List<string> translationFiles = new List<string>();

            foreach (string file in directoryTree) 
            {
                string fileName = GetFileName(file);
                // Translation/Scenario.es.resx | Translation/Scenario.en.resx
                if (fileName.StartsWith("Scenario.", StringComparison.CurrentCultureIgnoreCase) && fileName.EndsWith(".resx", StringComparison.CurrentCultureIgnoreCase)) 
                {
                    translationFiles.Add(file);
                }
            }

            return translationFiles;
        }

        private static string GetFileName(string file)
        {
            string[] dirs = file.Split('\\');
            if (dirs.Length - 1 >= 0)
            {
                return dirs.Last();
            }
            return null;
        }

        /// <summary>
        /// Scenario.es.resx -> Scenario.es
        /// </summary>
        private static string GetFileNameWithoutExtension(string file)
        {
            string fileName = GetFileName(file);
            if (fileName == null) { return null; }

            int separator = fileName.LastIndexOf('.');
            if (separator < 0) { return null; }

            return fileName.Substring(0, separator);
        }

        private static string GetLastDirectory(string file)
        {
            string[] dirs = file.Split('\\');
            if (dirs.Length - 2 >= 0)
            {
                return dirs[dirs.Length - 2];
            }
            return null;
        }
    }
}
