/*
 * Resolves display strings for simulator events, responses, drugs, patients, model texts and
 * application keys, drawing on a set of static resource managers plus optional per-session
 * translation data. The public Translate* methods build a lookup key from prefixes, the manikin
 * name and an optional "_Short" suffix, then pass it to TranslateAliasedString_. That method tries
 * session data and each resource in turn across the session language, its parent, the thread UI
 * culture and the invariant culture. FinalTranslation then falls back to the key or alias on a
 * miss and records the miss. Shared static state (ManikinUsed, UsePatientResources, the
 * application resource list and the missing-key set) affects every caller. SetWantedCulture* sets
 * the session language that the first two lookup passes use.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Collections.Generic;
using System.Globalization;
using UnifiedTranslation.Resources;

namespace UnifiedTranslation
{
    /// <summary>
    /// All members are static, so the resource lists and settings held here are process-wide and
    /// any change to them is seen by every caller and every session.
    /// </summary>
    public class Translator
    {
        /// <summary>
        /// Markers that TranslateResponse_ removes from a response id before lookup; the translated
        /// TrendMin or TrendMax word is then appended to the result instead.
        /// </summary>
        public static readonly string TrendMin = "TrendMin";
        public static readonly string TrendMax = "TrendMax";
        /// <summary>
        /// Key prefixes that route lookups in Translate, TranslateEvent_ and TranslateDrug_. The
        /// special-event prefix and the stop-infusion prefix each begin with the shorter prefix
        /// above them, so the order of the prefix tests decides which branch a key takes.
        /// </summary>
        public static readonly string ZalrevelEvent = "Zalrevel.Event.";
        public static readonly string ZalrevelEventSpecial = "Zalrevel.Event.Special.";
        public static readonly string ZalrevelDrug = "Zalrevel.Drug.";
        public static readonly string ZalrevelInfusionStopDrug = "Zalrevel.Drug.Stop.";
        /// <summary>
        /// Prepended with "_" to keys by TranslateManikinDependent and TranslateResponse; while it
        /// is empty those methods skip the manikin-specific attempt. It is public and mutable, so
        /// one value serves all sessions.
        /// </summary>
        public static string ManikinUsed = "";

        // Global variables for all resources
        static List<ZalrevelResourceManager> eventResources = new List<ZalrevelResourceManager>() { new ZalrevelResourceManager(ZalrevelEventResources.ResourceManager),
                                                                                                  new ZalrevelResourceManager(ZalrevelDefaultAction.ResourceManager),
                                                                                                  new ZalrevelResourceManager(ZalrevelCustomAction.ResourceManager)
                                                                                                };
        /// <summary>
        /// Each resource group is a list so it can be passed whole to TranslateAliasedString_; list
        /// order is search order within a group, and Translate_ concatenates the groups in its own
        /// fixed order.
        /// </summary>
        static List<ZalrevelResourceManager> specialEventResources = new List<ZalrevelResourceManager>() { new ZalrevelResourceManager(SpecialEventResources.ResourceManager) };
        static List<ZalrevelResourceManager> responseResources = new List<ZalrevelResourceManager>() { new ZalrevelResourceManager(ZalrevelResponses.ResourceManager) };
        static List<ZalrevelResourceManager> executerResources = new List<ZalrevelResourceManager>() { new ZalrevelResourceManager(ExecuterResources.ResourceManager) };
        static List<ZalrevelResourceManager> drugResources = new List<ZalrevelResourceManager>() { new ZalrevelResourceManager(DrugResources.ResourceManager) };
        static List<ZalrevelResourceManager> patientResources = new List<ZalrevelResourceManager>() { new ZalrevelResourceManager(PatientResources.ResourceManager) };
        static List<ZalrevelResourceManager> loggingAndPresentationResources = new List<ZalrevelResourceManager>() { new ZalrevelResourceManager(LoggingAndPresentationResources.ResourceManager) };
        static List<ZalrevelResourceManager> modelResources = new List<ZalrevelResourceManager>() { new ZalrevelResourceManager(ModelResources.ResourceManager) };
        /// <summary>
        /// Starts empty and is filled only by AddApplicationResource, so TranslateApp finds nothing
        /// in resources until the host registers at least one manager.
        /// </summary>
        static List<ZalrevelResourceManager> applicationResources = new List<ZalrevelResourceManager>();

        /// <summary>
        /// Makes the default-action and response resource managers match keys case-insensitively,
        /// so every lookup through those two managers ignores letter case.
        /// </summary>
        static Translator()
        {
            ZalrevelDefaultAction.ResourceManager.IgnoreCase = true;
            ZalrevelResponses.ResourceManager.IgnoreCase = true;
        }

        /// <summary>
        /// Diagnostic helper that lists the event resource keys through reflection on the resource
        /// class, not through the resource manager.
        /// </summary>
        public static List<string> Debug_GetEventResources()
        {
            return Debug_GetAllResourceKeys(typeof(ZalrevelEventResources));
        }

        public static List<string> Debug_GetResponseResources()
        {
            return Debug_GetAllResourceKeys(typeof(ZalrevelResponses));
        }

        /// <summary>
        /// Collects the names of non-public static properties whose type is string; properties of
        /// any other type are skipped and public properties are never examined. Returns an empty
        /// list when nothing matches.
        /// </summary>
        static List<string> Debug_GetAllResourceKeys(Type resourceType)
        {
            List<string> keys = new List<string>();
            PropertyInfo[] properties = resourceType.GetProperties(BindingFlags.NonPublic | BindingFlags.Static);
            foreach (var prop in properties)
            {
                Type t = prop.PropertyType;

                if (t != typeof(string))
                    continue;

                keys.Add(prop.Name);
            }

            return keys;
        }

        /// <summary>
        /// When true, Translate_ appends the patient resources to its search list after every other
        /// group; the TranslatePatient* methods search patient resources whatever this is set to.
        /// </summary>
        public static bool UsePatientResources { get; set; }

        /// <summary>
        /// Appends to the shared application list; later registrations are searched after earlier
        /// ones, and a manager added twice is searched twice.
        /// </summary>
        public static void AddApplicationResource(ResourceManager rm)
        {
            applicationResources.Add(new ZalrevelResourceManager(rm));
        }

        /// <summary>
        /// Registers a scenario .resx stream with the session under a name built from the culture's
        /// two-letter code, so de-DE gives "Scenario.de.resx". A null session makes this a no-op.
        /// </summary>
        public static void AddSessionResource(SessionTranslationData session, CultureInfo language, Stream resxFileStream)
        {
            if (session == null)
                return;

            session.AddTranslationResource("Scenario." + language.TwoLetterISOLanguageName + ".resx", resxFileStream);
        }

        /// <summary>
        /// Forwards a named event-standard stream to the session; ignored when there is no session.
        /// </summary>
        public static void AddEventStandard(SessionTranslationData scenarioTranslations, string standardName, Stream standardFile)
        {
            if (scenarioTranslations == null)
                return;

            scenarioTranslations.AddEventStandardFromStream(standardName, standardFile);
        }

        /// <summary>
        /// Empties the session's translation data; does nothing for a null session.
        /// </summary>
        public static void ClearSessionData(SessionTranslationData scenarioTranslations)
        {
            if (scenarioTranslations == null)
                return;

            scenarioTranslations.Clear();
        }

        /// <summary>
        /// Takes the first argument that starts with "lang=" in any letter case and passes on the
        /// text after those five characters. With no such argument the empty string reaches
        /// SetWantedCultureFromString, which turns it into "en". For example, "LANG=zh" yields
        /// "zh", which is normalized to "zh-CN".
        /// </summary>
        public static string SetWantedCultureFromStartArgs(SessionTranslationData scenarioTranslations, string[] args)
        {
            string langString = "";
            foreach (string arg in args)
            {
                if (arg.ToLower().StartsWith("lang="))
                {
                    langString = arg.Substring(5);
                    break;
                }
            }
            return SetWantedCultureFromString(scenarioTranslations, langString);
        }

        /// <summary>
        /// Sets the session language as given, without the normalization SetWantedCultureFromString
        /// applies; the culture name is returned even when there is no session to update.
        /// </summary>
        public static string SetWantedCulture(SessionTranslationData scenarioTranslations, System.Globalization.CultureInfo languageToUse)
        {
            if (scenarioTranslations != null)
                scenarioTranslations.LookupLanguage = languageToUse;

            return languageToUse.Name;
        }

        /// <summary>
        /// Normalizes a language string, builds a CultureInfo for the session and returns the name
        /// actually used. Empty input becomes "en", and input is lower-cased first, so "en-US"
        /// becomes "en-us". Legacy "us" maps to "en-us", and "zh" or "zh-cn" map to "zh-CN". Any
        /// exception, including one from an unknown culture name or from a null argument reaching
        /// Length, falls back to "en".
        /// </summary>
        public static string SetWantedCultureFromString(SessionTranslationData scenarioTranslations, string languageToUse)
        {
            try
            {
                if (languageToUse.Length == 0)
                    languageToUse = "en";

                // Hack for legacy messages
                languageToUse = languageToUse.ToLower();
                switch (languageToUse)
                {
                    case "us":
                        languageToUse = "en-us";
                        break;
                    case "zh":
                    case "zh-cn":
                        languageToUse = "zh-CN";
                        break;
                    default:
                        break;
                }

                // The CultureInfo constructor throws for names it does not recognize, which sends
                // control to the catch block before the session is changed.
                if (scenarioTranslations != null)
                    scenarioTranslations.LookupLanguage = new System.Globalization.CultureInfo(languageToUse);
            }
            catch (System.Exception)
            {
                // The returned string becomes "en" as well, so callers see the language that was
                // really applied.
                languageToUse = "en";
                if (scenarioTranslations != null)
                    scenarioTranslations.LookupLanguage = new System.Globalization.CultureInfo(languageToUse);
            }
            return languageToUse;
        }

        /// <summary>
        /// Rewrites the text content of XML elements inside the original string instead of
        /// re-serializing it, so markup, whitespace and attribute layout stay as given. For each
        /// element it remembers the tag name and its Alias attribute. For each following text node
        /// it translates the text with that alias and splices the result over the first matching
        /// occurrence at or after the tag's position. When tags is given, only text under those tag
        /// names is translated.
        /// </summary>
        public static string TranslateXml(string originalXmlData, string alias = null, SessionTranslationData session = null, List<string> tags = null)
        {
            // State carried from one reader node to the next: the most recent element name, and
            // the index in translation where that name was last found.
            string currentTag = null;
            int idx = 0;
            string translation = originalXmlData;

            // Create the XmlReader object.
            using (var xmlReader = XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(originalXmlData))))
            {
                // Parse the file.
                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // A leading "AA:" is dropped, so the tags list names such elements
                            // without the prefix.
                            currentTag = xmlReader.Name;
                            if (currentTag.StartsWith("AA:"))
                                currentTag = currentTag.Substring("AA:".Length);
                            // Each element replaces alias with its own Alias attribute, or with
                            // null when it has none, and that value is used for text nodes until
                            // the next element.
                            alias = xmlReader.GetAttribute("Alias");
                            // Searches the partly translated string starting one past the previous
                            // match, so repeated tag names are found in document order. For
                            // example, in "<A>x</A>" with idx 0 the search from 1 finds "A" at 1.
                            idx = translation.IndexOf(currentTag, idx + 1);
                            break;
                        case XmlNodeType.Text:
                            if (currentTag != null && xmlReader.Value != null)
                            {
                                if ((tags == null) || tags.Contains(currentTag))
                                {
                                    string newValue = Translate(xmlReader.Value, false, alias, session);
                                    // Only the part from the tag onward is searched, so identical
                                    // text earlier in the document is left alone, and the ordinal
                                    // search avoids culture-sensitive matching. If the raw text is
                                    // not found, that part is kept unchanged. Continuing the
                                    // example, "A>x</A>" has "x" at 2 and becomes "A>" +
                                    // translation + "</A>".
                                    string oldSubString = translation.Substring(idx);
                                    int valueIdx = oldSubString.IndexOf(xmlReader.Value, StringComparison.Ordinal);
                                    string newSubString = valueIdx < 0 ? oldSubString : oldSubString.Substring(0, valueIdx) + newValue + oldSubString.Substring(valueIdx + xmlReader.Value.Length);
                                    translation = translation.Substring(0, idx) + newSubString;
                                }
                            }
                            break;
                    }
                }
            }

            return translation;
        }

        /// <summary>
        /// General entry point that tries a chain of lookups until one yields a non-empty string.
        /// The order is the model-text escape, then event and drug prefixes, then the full resource
        /// search, drug fallbacks and response enum prefixes, and finally a reverse lookup of the
        /// key as drug display text. Whatever remains goes through FinalTranslation, so a miss
        /// returns the key, or the alias when one is given.
        /// </summary>
        public static string Translate(string key, bool shortVersion = false, string alias = null, SessionTranslationData session = null)
        {
            // Translate tagged model data
            if (key.StartsWith("¤"))
                return TranslateModelText(key, session);

            // Lets figure out what to translate...
            if (key.StartsWith(ZalrevelEvent) || key.StartsWith(ZalrevelEventSpecial))
                return TranslateEvent(key, shortVersion, alias, session);

            // Keys with a drug or stop-infusion prefix never reach the general search below;
            // TranslateDrug handles both kinds.
            if (key.StartsWith(ZalrevelDrug) || key.StartsWith(ZalrevelInfusionStopDrug))
                return TranslateDrug(key, shortVersion, alias, session);

            // Try general translation, maybe the key will be found untanslated
            string translation = Translate_(FixShort(key, shortVersion), alias, session);

            // Try drug translation, maybe the key will be found untanslated
            if (translation == null || translation == "")
                translation = TranslateDrug_(FixShort(key, shortVersion), alias, session);

            // Try response translation
            if (translation == null || translation == "")
            {
                // Each listed name is tried as "<name>_<key>" in the response resources, and the
                // first match wins; key "Sinus" is tried as "StandardPresets_Sinus", then
                // "VocalSound_Sinus", and so on. These attempts ignore shortVersion and alias.
                // TranslateResponse_ returns "" rather than null on a miss, which is why the loop
                // checks both.
                foreach (var start in new string[]{"StandardPresets", "VocalSound", "UrineFlowEnum", "ConvulsionTypeEnum", "BoggyUterusEnum",
                    "BleedingTypeEnum", "PneumothoraxEnum", "BasicRhythmEnum", "BreathingPatternEnum", "BowelSoundEnum", "ExtraSystoleEnum",
                    "EyeBlinkRateEnum", "EyelidStatusEnum", "EyeLightSensitivityEnum","EyePupilSizeEnum","HeartSoundEnum","LungSoundEnum",
                    "MuscleToneTypeEnum","BirthingPositionEnum","PulseEnum","ChestRiseEnum","StomachDistentionEnum","MediaSizeEnum","Zalrevel.Response.TorsoMotion_Percent_Mapping"})
                {
                    translation = TranslateResponse_(start + "_" + key, session);
                    if (translation != null && translation != "")
                        break;
                }
            }

            // Catch drug events where an infusion has been stopped
            if (translation == null || translation == "")
            {
                // ReverseLookup searches the invariant-culture drug resource set for an entry
                // whose value equals key and returns that entry's resource key, which is then
                // translated as a drug in the wanted language.
                string drugName = ReverseLookup(drugResources, key);
                if (drugName != null)
                    translation = TranslateDrug(drugName, shortVersion, alias, session);
            }

            // FinalTranslation receives the caller's original key, so a miss logs and returns that
            // key, not the prefixed or composed keys tried above.
            return FinalTranslation(translation, key, alias, session);
        }

        /// <summary>
        /// Tries "&lt;ManikinUsed&gt;_&lt;key&gt;" first when a manikin is set, then the plain key.
        /// With no alias, Translate reports a miss by returning the key it was given, so comparing
        /// with the composed key detects a miss as well as an empty result.
        /// </summary>
        public static string TranslateManikinDependent(string key, bool shortVersion = false, string alias = null, SessionTranslationData session = null)
        {
            string translation = "";
            string ManikinDependentKey = ManikinUsed + "_" + key;

            // Try manikin dependent translation
            if (ManikinUsed.Length > 0)
                translation = Translate(ManikinDependentKey, shortVersion, alias, session);

            // Try manikin independent translation
            if ((translation.Length == 0) || (translation == ManikinDependentKey))
                translation = Translate(key, shortVersion, alias, session);

            return translation;
        }

        /// <summary>
        /// Translates a text from the model by escaping it with a tag ¤. The escape character '¤' signifies that the rest of the text should be
        /// looked up as model text. It will however fall back on other resources if no model text where found.
        /// 
        /// If you want to do a normal lookup (in the other resources having precedence) just don't escape with ¤.
        /// </summary>
        public static string TranslateModelText(string modelText, SessionTranslationData session = null)
        {
            // Aliasing only changes event translation. Model texts are not event related
            if (modelText.StartsWith("¤"))
                modelText = "Model_" + modelText.Substring(1);

            // The lookup covers the model resources only. The rewritten key is what
            // FinalTranslation falls back to, so a "¤Pulse" missing from every culture comes back
            // as "Model_Pulse". Text without the escape is looked up unchanged.
            return FinalTranslation(TranslateModelText_(modelText, session), modelText, null, session);
        }

        /// <summary>
        /// Custom events are resolved through TranslateSession, which searches only the session's
        /// own data, or the presentation resources when there is no session. Other ids go to
        /// TranslateEvent_ with the optional "_Short" suffix, and a miss returns the id without the
        /// suffix.
        /// </summary>
        public static string TranslateEvent(string eventId, bool shortVersion = false, string alias = null, SessionTranslationData session = null)
        {
            // This will endup finding the Custom translations instead of writing empty
            if (eventId.StartsWith("Custom.Event."))
                return TranslateSession(eventId, shortVersion, alias, session);

            return FinalTranslation(TranslateEvent_(FixShort(eventId, shortVersion), alias, session), eventId, alias, session);
        }

        /// <summary>
        /// Resolves an event value by trying the event-specific key
        /// "&lt;eventId&gt;_&lt;eventValue&gt;" before the bare value, so "E" with "On" tries
        /// "E_On" and then "On". The value is passed to FinalTranslation as both key and alias, so
        /// a miss returns the value itself, or whatever the session's TryGetEventStandardsAlias
        /// substitutes. A unit registered for the event id in the session is then appended after a
        /// space.
        /// </summary>
        public static string TranslateEventValue(string eventId, string eventValue, bool shortVersion = false, SessionTranslationData session = null)
        {
            // This will endup finding the Custom translations instead of writing empty
            if (eventId.StartsWith("Custom.Event."))
                return TranslateSession(eventValue, shortVersion, null, session);

            string translation = Translate_(FixShort(eventId + "_" + eventValue, shortVersion), null, session);
            if ((translation == null) || (translation == ""))
                translation = Translate_(FixShort(eventValue, shortVersion), null, session);

            string res = FinalTranslation(translation, eventValue, eventValue, session);
            string unit = TranslateEventValueUnit(eventId, session);
            if ((unit != null) && (unit != ""))
                res += " " + unit;

            return res;
        }

        /// <summary>
        /// Looks up a unit for the event id in the session's EventValueUnits; returns "" when there
        /// is no session, no unit table or no entry for the id.
        /// </summary>
        public static string TranslateEventValueUnit(string eventId, SessionTranslationData session = null)
        {
            string unit = "";
            if (session != null && session.EventValueUnits != null)
                if (session.EventValueUnits.TryGetValue(eventId, out unit))
                    return unit;

            return "";
        }

        #region --- Response translation ---

        /// <summary>
        /// Same lookup as TranslateEventValueUnit, run against ResponseValueUnits; returns "" when
        /// the session, the table or the entry is absent.
        /// </summary>
        public static string TranslateResponseValueUnit(string responseId, SessionTranslationData session = null)
        {
            string unit = "";
            if (session != null && session.ResponseValueUnits != null)
                if (session.ResponseValueUnits.TryGetValue(responseId, out unit))
                    return unit;

            return "";
        }

        /// <summary>
        /// Translates a response name, preferring a manikin-specific key, then strips a bracketed
        /// unit from the text. If the session already has a unit for the response, the brackets are
        /// simply removed. Otherwise the bracket content is taken as the unit and handed to the
        /// session via AddCustomResponseValueUnit before removal. For example, "Heart rate [bpm]"
        /// has '[' at 11 and ']' at 15, which yields unit "bpm" and name "Heart rate".
        /// </summary>
        public static string TranslateResponse(string key, bool shortVersion = false, SessionTranslationData session = null)
        {
            string translation = "";
            if (ManikinUsed.Length > 0)
                translation = FinalTranslation(TranslateResponse_(FixShort(ManikinUsed + "_" + key, shortVersion), session), key, null, session);

            // The manikin attempt also passes the plain key to FinalTranslation, so its miss comes
            // back as exactly key; hence the equality test next to the empty check.
            if ((translation.Length == 0) || (translation == key))
                translation = FinalTranslation(TranslateResponse_(FixShort(key, shortVersion), session), key, null, session);

            string unit = TranslateResponseValueUnit(key, session);
            int startIdex = translation.IndexOf("[");
            int endIndex = translation.IndexOf("]");

            if ((unit != null) && (unit != ""))
            {
                // A '[' at position 0, or a ']' that comes before the '[', leaves the text as it
                // is.
                if (startIdex > 0 && endIndex > startIdex)
                {
                    // Remove unit from response name
                    translation = translation.Remove(startIdex, endIndex - startIdex + 1);
                    // Collapses the double space left where the unit sat mid-text, and trims the
                    // trailing space left when the unit ended the text.
                    translation = translation.Replace("  ", " ").Trim();
                }
            }
            else
            {
                // Cache unit
                if (startIdex > 0 && endIndex > startIdex)
                {
                    string responseId = key;
                    unit = translation.Substring(translation.IndexOf("[") + 1, translation.IndexOf("]") - translation.IndexOf("[") - 1);

                    // The unit is cached only when a session exists. Without one, the bracket is
                    // still removed, but TranslateResponseValueUnit later has nothing to return
                    // for this response.
                    if (session != null)
                        session.AddCustomResponseValueUnit(responseId, unit);

                    // Remove unit from response name
                    translation = translation.Remove(startIdex, endIndex - startIdex + 1);
                    translation = translation.Replace("  ", " ").Trim();
                }
            }

            return translation;
        }

        /// <summary>
        /// Composes "&lt;responseId&gt;_Mapping_&lt;mappingEnum&gt;" and looks it up in the
        /// response resources only; a miss returns that composed key.
        /// </summary>
        public static string TranslateResponseMappingEnum(string responseId, string mappingEnum, bool shortVersion = false, SessionTranslationData session = null)
        {
            string key = responseId + "_Mapping_" + mappingEnum;
            return FinalTranslation(TranslateResponse_(key, session), key, null, session);
        }

        /// <summary>
        /// Maps response ids to the kind of value they carry, which TranslateResponseValue uses to
        /// choose how a value is shown. The kinds are "Bool", "String", "Double", "Integer",
        /// "Action", or an enum type name that becomes the prefix of the value's resource key. Ids
        /// missing here are treated as their own enum prefix.
        /// </summary>
        static Dictionary<string, string> responseTypes = new Dictionary<string, string>()
        {
            {"Zalrevel.Response.AGT.inAGT_Percent", "Double"},
            {"Zalrevel.Response.AGT.etAGT_Percent", "Double"},
            {"Zalrevel.Response.AGT.inAGTetAGTTrendMin_Percent", "Double"},
            {"Zalrevel.Response.AGT.inAGTetAGTTrendMax_Percent", "Double"},
            {"Zalrevel.Response.Airway.AirFlowBlocked", "Bool"},
            {"Zalrevel.Response.Airway.LungResistanceRight_Percent", "Integer"},
            {"Zalrevel.Response.Airway.LungResistanceLeft_Percent", "Integer"},
            {"Zalrevel.Response.Airway.LungCompliance_Percent", "Integer"},
            {"Zalrevel.Response.Airway.LungComplianceRight_Percent", "Integer"},
            {"Zalrevel.Response.Airway.LungComplianceLeft_Percent", "Integer"},
            {"Zalrevel.Response.Airway.StomachDistension", "Bool"},
            {"Zalrevel.Response.Airway.StomachDistentionVer2", "StomachDistentionEnum"},
            {"Zalrevel.Response.Airway.StomachDistention.ReleaseAir", "Action"},
            {"Zalrevel.Response.Airway.StomachDistention.Inflate", "Action"},
            {"Zalrevel.Response.Airway.StomachDistention.Enabled", "Bool"},
            {"Zalrevel.Response.Airway.TongueFallback", "Bool"},
            {"Zalrevel.Response.Airway.TongueEdema_Percent", "Integer"},
            {"Zalrevel.Response.Airway.PneumothoraxRight", "Bool"},
            {"Zalrevel.Response.Airway.PneumothoraxLeft", "Bool"},
            {"Zalrevel.Response.Airway.PneumothoraxRightVer2", "PneumothoraxEnum"},
            {"Zalrevel.Response.Airway.PneumothoraxLeftVer2", "PneumothoraxEnum"},
            {"Zalrevel.Response.Airway.Laryngospasm", "Bool"},
            {"Zalrevel.Response.Airway.Laryngospasm_Percent", "Integer"},
            {"Zalrevel.Response.Airway.PharyngealObstruction", "Bool"},
            {"Zalrevel.Response.Airway.DecreasedCervicalMotion", "Bool"},
            {"Zalrevel.Response.Airway.Trismus", "Bool"},
            {"Zalrevel.Response.Airway.FBAO", "Bool"},
            {"Zalrevel.Response.Airway.OpenBreaths.MinNrOKVentsPhase1", "Integer"},
            {"Zalrevel.Response.Airway.OpenBreaths.MinNrOKVentsPhase2", "Integer"},
            {"Zalrevel.Response.Airway.TracheostomaOpening_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.Heart.PresetName", "String"},
            {"Zalrevel.Response.Auscultation.Heart.Whole", "HeartSoundEnum"},
            {"Zalrevel.Response.Auscultation.Heart.WholeVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.Heart.Aortic", "HeartSoundEnum"},
            {"Zalrevel.Response.Auscultation.Heart.AorticVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.Heart.Pulmonary", "HeartSoundEnum"},
            {"Zalrevel.Response.Auscultation.Heart.PulmonaryVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.Heart.Tricuspid", "HeartSoundEnum"},
            {"Zalrevel.Response.Auscultation.Heart.TricuspidVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.Heart.Mitral", "HeartSoundEnum"},
            {"Zalrevel.Response.Auscultation.Heart.MitralVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungLeft.PresetName", "String"},
            {"Zalrevel.Response.Auscultation.LungLeft.Whole", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungLeft.WholeVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungLeft.AnteriorUpper", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungLeft.AnteriorUpperVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungLeft.AnteriorLower", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungLeft.AnteriorLowerVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungLeft.AnteriorWhole", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungLeft.AnteriorWholeVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungLeft.PosteriorUpper", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungLeft.PosteriorUpperVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungLeft.PosteriorLower", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungLeft.PosteriorLowerVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungLeft.PosteriorWhole", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungLeft.PosteriorWholeVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungRight.PresetName", "String"},
            {"Zalrevel.Response.Auscultation.LungRight.Whole", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungRight.WholeVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungRight.AnteriorUpper", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungRight.AnteriorUpperVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungRight.AnteriorMiddle", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungRight.AnteriorMiddleVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungRight.AnteriorLower", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungRight.AnteriorLowerVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungRight.AnteriorWhole", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungRight.AnteriorWholeVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungRight.PosteriorUpper", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungRight.PosteriorUpperVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungRight.PosteriorLower", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungRight.PosteriorLowerVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.LungRight.PosteriorWhole", "LungSoundEnum"},
            {"Zalrevel.Response.Auscultation.LungRight.PosteriorWholeVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.Bowel.PresetName", "String"},
            {"Zalrevel.Response.Auscultation.Bowel.Whole", "BowelSoundEnum"},
            {"Zalrevel.Response.Auscultation.Bowel.WholeVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.Bowel.LeftUpperVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.Bowel.LeftUpper", "BowelSoundEnum"},
            {"Zalrevel.Response.Auscultation.Bowel.LeftLowerVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.Bowel.LeftLower", "BowelSoundEnum"},
            {"Zalrevel.Response.Auscultation.Bowel.RightUpperVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.Bowel.RightUpper", "BowelSoundEnum"},
            {"Zalrevel.Response.Auscultation.Bowel.RightLowerVolume_Percent", "Integer"},
            {"Zalrevel.Response.Auscultation.Bowel.RightLower", "BowelSoundEnum"},
            {"Zalrevel.Response.Bleeding.UpperPortEnabled", "Bool"},
            {"Zalrevel.Response.Bleeding.UpperPortRate_Percent", "Integer"},
            {"Zalrevel.Response.Bleeding.UpperPortIsVenous", "Bool"},
            {"Zalrevel.Response.Bleeding.UpperPortBleedingType", "BleedingTypeEnum"},
            {"Zalrevel.Response.Bleeding.LowerPortEnabled", "Bool"},
            {"Zalrevel.Response.Bleeding.LowerPortRate_Percent", "Integer"},
            {"Zalrevel.Response.Bleeding.LowerPortIsVenous", "Bool"},
            {"Zalrevel.Response.Bleeding.LowerPortBleedingType", "BleedingTypeEnum"},
            {"Zalrevel.Response.BloodPressure.Systolic_mmHg", "Integer"},
            {"Zalrevel.Response.BloodPressure.SystolicTrendMin_mmHg", "Integer"},
            {"Zalrevel.Response.BloodPressure.SystolicTrendMax_mmHg", "Integer"},
            {"Zalrevel.Response.BloodPressure.Diastolic_mmHg", "Integer"},
            {"Zalrevel.Response.BloodPressure.DiastolicTrendMin_mmHg", "Integer"},
            {"Zalrevel.Response.BloodPressure.DiastolicTrendMax_mmHg", "Integer"},
            {"Zalrevel.Response.BloodPressure.MeanArterial_mmHg", "Integer"},
            {"Zalrevel.Response.BloodPressure.KorotkoffVolume", "Integer"},
            {"Zalrevel.Response.BloodPressure.AuscultationGap", "Bool"},
            {"Zalrevel.Response.BloodPressure.FlatLine", "Bool"},
            {"Zalrevel.Response.CardiacOutput.Value_LiterPerMinute", "Double"},
            {"Zalrevel.Response.CardiacOutput.ValueTrendMin_LiterPerMinute", "Double"},
            {"Zalrevel.Response.CardiacOutput.ValueTrendMax_LiterPerMinute", "Double"},
            {"Zalrevel.Response.Convulsions.Type", "ConvulsionTypeEnum"},
            {"Zalrevel.Response.MuscleTone.Type", "MuscleToneTypeEnum"},
            {"Zalrevel.Response.SeizureIntensity_Percent", "Integer"},
            {"Zalrevel.Response.TorsoMotion_Percent", "Integer"},
            {"Zalrevel.Response.HeadSeizure", "Bool"},
            {"Zalrevel.Response.HeadLimp", "Bool"},
            {"Zalrevel.Response.CVP.Value_mmHg", "Double"},
            {"Zalrevel.Response.CVP.ValueTrendMin_mmHg", "Double"},
            {"Zalrevel.Response.CVP.ValueTrendMax_mmHg", "Double"},
            {"Zalrevel.Response.CVP.FlatLine", "Bool"},
            {"Zalrevel.Response.Ecg.BasicRhythm", "BasicRhythmEnum"},
            {"Zalrevel.Response.Ecg.Extrasystole", "ExtraSystoleEnum"},
            {"Zalrevel.Response.Ecg.ExtrasystoleFrequency", "Integer"},
            {"Zalrevel.Response.Ecg.HeartRate_bpm", "Integer"},
            {"Zalrevel.Response.Ecg.HeartRateTrendMin_bpm", "Integer"},
            {"Zalrevel.Response.Ecg.HeartRateTrendMax_bpm", "Integer"},
            {"Zalrevel.Response.Ecg.Severity", "Integer"},
            {"Zalrevel.Response.Ecg.PEA", "Bool"},
            {"Zalrevel.Response.Ecg.MuscularArtefacts", "Bool"},
            {"Zalrevel.Response.Ecg.ElectricalArtefacts", "Bool"},
            {"Zalrevel.Response.Ecg.PacingRate_bpm", "Integer"},
            {"Zalrevel.Response.Ecg.Pulse_bpm", "Integer"},
            {"Zalrevel.Response.etCO2.Value_mmHg", "Double"},
            {"Zalrevel.Response.etCO2.ValueTrendMin_mmHg", "Double"},
            {"Zalrevel.Response.etCO2.ValueTrendMax_mmHg", "Double"},
            {"Zalrevel.Response.etCO2.FlatLine", "Bool"},
            {"Zalrevel.Response.etCO2.ExpirationSlope_Percent", "Integer"},
            {"Zalrevel.Response.etCO2.InspirationSlope_Percent", "Integer"},
            {"Zalrevel.Response.inCO2.Value_mmHg", "Double"},
            {"Zalrevel.Response.Eyes.PupilSizeRight", "EyePupilSizeEnum"},
            {"Zalrevel.Response.Eyes.PupilSizeLeft", "EyePupilSizeEnum"},
            {"Zalrevel.Response.Eyes.EyelidStatus", "EyelidStatusEnum"},
            {"Zalrevel.Response.Eyes.BlinkRate", "EyeBlinkRateEnum"},
            {"Zalrevel.Response.Eyes.LightSensitivity", "EyeLightSensitivityEnum"},
            {"Zalrevel.Response.Fontanelle.IsFull", "Bool"},
            {"Zalrevel.Response.Liver.IsEnlarged", "Bool"},
            {"Zalrevel.Response.CapillaryRefillTime.Enabled", "Bool"},
            {"Zalrevel.Response.CapillaryRefillTime.Sternum_Seconds", "Double"},
            {"Zalrevel.Response.CapillaryRefillTime.LeftHand_Seconds", "Double"},
            {"Zalrevel.Response.ICP_mmHg", "Double"},
            {"Zalrevel.Response.ICPTrendMin_mmHg", "Double"},
            {"Zalrevel.Response.ICPTrendMax_mmHg", "Double"},
            {"Zalrevel.Response.N2O.inN2O_Percent", "Integer"},
            {"Zalrevel.Response.N2O.etN2O_Percent", "Integer"},
            {"Zalrevel.Response.N2O.inN2OetN2OTrendMin_Percent", "Integer"},
            {"Zalrevel.Response.N2O.inN2OetN2OTrendMax_Percent", "Integer"},
            {"Zalrevel.Response.O2.inO2_Percent", "Integer"},
            {"Zalrevel.Response.O2.etO2_Percent", "Integer"},
            {"Zalrevel.Response.O2.inO2etO2TrendMin_Percent", "Integer"},
            {"Zalrevel.Response.O2.inO2etO2TrendMax_Percent", "Integer"},
            {"Zalrevel.Response.Pacing.Enabled", "Bool"},
            {"Zalrevel.Response.Pacing.Threshold_mA", "Integer"},
            {"Zalrevel.Response.PAP.Systolic_mmHg", "Integer"},
            {"Zalrevel.Response.PAP.SystolicTrendMin_mmHg", "Integer"},
            {"Zalrevel.Response.PAP.SystolicTrendMax_mmHg", "Integer"},
            {"Zalrevel.Response.PAP.Diastolic_mmHg", "Integer"},
            {"Zalrevel.Response.PAP.DiastolicTrendMin_mmHg", "Integer"},
            {"Zalrevel.Response.PAP.DiastolicTrendMax_mmHg", "Integer"},
            {"Zalrevel.Response.PAP.Wedge_mmHg", "Integer"},
            {"Zalrevel.Response.PAP.WedgeTrendMin_mmHg", "Integer"},
            {"Zalrevel.Response.PAP.WedgeTrendMax_mmHg", "Integer"},
            {"Zalrevel.Response.PAP.FlatLine", "Bool"},
            {"Zalrevel.Response.PerfusionStop", "Bool"},
            {"Zalrevel.Response.pH", "Double"},
            {"Zalrevel.Response.pHTrendMin", "Double"},
            {"Zalrevel.Response.pHTrendMax", "Double"},
            {"Zalrevel.Response.PTC", "Integer"},
            {"Zalrevel.Response.PTCTrendMin", "Integer"},
            {"Zalrevel.Response.PTCTrendMax", "Integer"},
            {"Zalrevel.Response.Pulses.Silence", "Bool"},
            {"Zalrevel.Response.Pulses.EnablePulseRules", "Bool"},
            {"Zalrevel.Response.Pulses.Central", "PulseEnum"},
            {"Zalrevel.Response.Pulses.Central.Limited", "PulseEnum"},
            {"Zalrevel.Response.Pulses.RightLeg", "PulseEnum"},
            {"Zalrevel.Response.Pulses.RightLeg.Limited", "PulseEnum"},
            {"Zalrevel.Response.Pulses.LeftLeg", "PulseEnum"},
            {"Zalrevel.Response.Pulses.LeftLeg.Limited", "PulseEnum"},
            {"Zalrevel.Response.Pulses.RightFoot", "PulseEnum"},
            {"Zalrevel.Response.Pulses.RightFoot.Limited", "PulseEnum"},
            {"Zalrevel.Response.Pulses.LeftFoot", "PulseEnum"},
            {"Zalrevel.Response.Pulses.LeftFoot.Limited", "PulseEnum"},
            {"Zalrevel.Response.Pulses.RightArm", "PulseEnum"},
            {"Zalrevel.Response.Pulses.RightArm.Limited", "PulseEnum"},
            {"Zalrevel.Response.Pulses.LeftArm", "PulseEnum"},
            {"Zalrevel.Response.Pulses.LeftArm.Limited", "PulseEnum"},
            {"Zalrevel.Response.Pulses.RightHand", "PulseEnum"},
            {"Zalrevel.Response.Pulses.RightHand.Limited", "PulseEnum"},
            {"Zalrevel.Response.Pulses.LeftHand", "PulseEnum"},
            {"Zalrevel.Response.Pulses.LeftHand.Limited", "PulseEnum"},
            {"Zalrevel.Response.Pulses.Femoral", "PulseEnum"},
            {"Zalrevel.Response.Pulses.Femoral.Limited", "PulseEnum"},
            {"Zalrevel.Response.Pulses.Neck", "PulseEnum"},
            {"Zalrevel.Response.Pulses.Neck.Limited", "PulseEnum"},
            {"Zalrevel.Response.Pulses.Umbilical", "PulseEnum"},
            {"Zalrevel.Response.Pulses.Umbilical.Limited", "PulseEnum"},
            {"Zalrevel.Response.Respiration.awRR_BreathsPerMinute", "Integer"},
            {"Zalrevel.Response.Respiration.RR_BreathsPerMinute", "Integer"},
            {"Zalrevel.Response.Respiration.RRTrendMin_BreathsPerMinute", "Integer"},
            {"Zalrevel.Response.Respiration.RRTrendMax_BreathsPerMinute", "Integer"},
            {"Zalrevel.Response.Respiration.CO2Exhalation", "Bool"},
            {"Zalrevel.Response.Respiration.ChestRise", "ChestRiseEnum"},
            {"Zalrevel.Response.Respiration.BreathingPattern", "BreathingPatternEnum"},
            {"Zalrevel.Response.Scenario.Pause", "Bool"},
            {"Zalrevel.Response.Scenario.Stop", "Bool"},
            {"Zalrevel.Response.Secretions.Sweat", "Bool"},
            {"Zalrevel.Response.Secretions.Ears", "Bool"},
            {"Zalrevel.Response.Secretions.Eyes", "Bool"},
            {"Zalrevel.Response.Secretions.Nose", "Bool"},
            {"Zalrevel.Response.Secretions.Mouth", "Bool"},
            {"Zalrevel.Response.Secretions.Urine", "UrineFlowEnum"},
            {"Zalrevel.Response.Secretions.Froth", "Bool"},
            {"Zalrevel.Response.Shock.Threshold_Joule", "Integer"},
            {"Zalrevel.Response.SpO2.Value_Percent", "Integer"},
            {"Zalrevel.Response.SpO2.ValueTrendMin_Percent", "Integer"},
            {"Zalrevel.Response.SpO2.ValueTrendMax_Percent", "Integer"},
            {"Zalrevel.Response.SpO2.CyanosisThreshold_Percent", "Integer"},
            {"Zalrevel.Response.Temp.TBlood_Celcius", "Double"},
            {"Zalrevel.Response.Temp.TBloodTrendMin_Celcius", "Double"},
            {"Zalrevel.Response.Temp.TBloodTrendMax_Celcius", "Double"},
            {"Zalrevel.Response.Temp.TPeri_Celcius", "Double"},
            {"Zalrevel.Response.Temp.TPeriTrendMin_Celcius", "Double"},
            {"Zalrevel.Response.Temp.TPeriTrendMax_Celcius", "Double"},
            {"Zalrevel.Response.TOF.Count", "Integer"},
            {"Zalrevel.Response.TOF.CountTrendMin", "Integer"},
            {"Zalrevel.Response.TOF.CountTrendMax", "Integer"},
            {"Zalrevel.Response.TOF.Percent", "Integer"},
            {"Zalrevel.Response.TOF.PercentTrendMin", "Integer"},
            {"Zalrevel.Response.TOF.PercentTrendMax", "Integer"},
            {"Zalrevel.Response.VocalSoundPossible", "Bool"},
            {"Zalrevel.Response.Pregnant.ContractionPhase", "ContractionPhaseEnum"},
            {"Zalrevel.Response.Pregnant.IsDelivering", "Bool"},
            {"Zalrevel.Response.Pregnant.PauseDelivering", "Bool"},
            {"Zalrevel.Response.Pregnant.ShoulderDystociaResolved", "Bool"},
            {"Zalrevel.Response.Pregnant.DeliverInXContractions", "Integer"},
            {"Zalrevel.Response.Pregnant.ContinuousPushing", "Bool"},
            {"Zalrevel.Response.Pregnant.ForceFinalPush", "Bool"},
            {"Zalrevel.Response.Pregnant.BoggyUterus", "BoggyUterusEnum"},
            {"Zalrevel.Response.Pregnant.UterusPressure_Percent", "Integer"},
            {"Zalrevel.Response.CTG.FHR.Pattern", "String"},
            {"Zalrevel.Response.CTG.UA.Pattern", "String"},
            {"Zalrevel.Response.CTG.BV.Pattern", "String"},
            {"Zalrevel.Response.CTG.Combined.Pattern", "String"},
            {"Zalrevel.Response.CTG.FHR.Baseline", "Integer"},
            {"Zalrevel.Response.CTG.FHR.BaselineTrendMin", "Integer"},
            {"Zalrevel.Response.CTG.FHR.BaselineTrendMax", "Integer"},
            {"Zalrevel.Response.CTG.FHR.Offset", "Double"},
            {"Zalrevel.Response.CTG.FHR.Acceleration", "Double"},
            {"Zalrevel.Response.CTG.FHR.EarlyDeceleration", "Double"},
            {"Zalrevel.Response.CTG.FHR.LateDeceleration", "Double"},
            {"Zalrevel.Response.CTG.FHR.VariableDeceleration", "Double"},
            {"Zalrevel.Response.CTG.FHR.SynchedDeceleration", "Double"},
            {"Zalrevel.Response.CTG.FHR.Sinusoid", "Bool"},
            {"Zalrevel.Response.CTG.FHR.Rate", "Integer"},
            {"Zalrevel.Response.CTG.BV.LTVGain", "Double"},
            {"Zalrevel.Response.CTG.BV.LTVGainTrendMin", "Double"},
            {"Zalrevel.Response.CTG.BV.LTVGainTrendMax", "Double"},
            {"Zalrevel.Response.CTG.BV.LTVFreq", "Double"},
            {"Zalrevel.Response.CTG.BV.LTVFreqTrendMin", "Double"},
            {"Zalrevel.Response.CTG.BV.LTVFreqTrendMax", "Double"},
            {"Zalrevel.Response.CTG.BV.STVGain", "Double"},
            {"Zalrevel.Response.CTG.BV.STVGainTrendMin", "Double"},
            {"Zalrevel.Response.CTG.BV.STVGainTrendMax", "Double"},
            {"Zalrevel.Response.CTG.UA.Pressure", "Double"},
            {"Zalrevel.Response.CTG.UA.Baseline", "Double"},
            {"Zalrevel.Response.CTG.UA.Offset", "Double"},
            {"Zalrevel.Response.CTG.UA.Interval", "Integer"},
            {"Zalrevel.Response.CTG.UA.IntervalTrendMin", "Integer"},
            {"Zalrevel.Response.CTG.UA.IntervalTrendMax", "Integer"},
            {"Zalrevel.Response.CTG.UA.Duration", "Integer"},
            {"Zalrevel.Response.CTG.UA.DurationTrendMin", "Integer"},
            {"Zalrevel.Response.CTG.UA.DurationTrendMax", "Integer"},
            {"Zalrevel.Response.CTG.UA.ContractionHeight", "Double"},
            {"Zalrevel.Response.Config.BirthingPosition", "BirthingPositionEnum"},
            {"Zalrevel.Response.Config.UpperPortBleeding", "BleedingConfigurationEnum"},
            {"Zalrevel.Response.Config.LowerPortBleeding", "BleedingConfigurationEnum"},
            {"Zalrevel.Response.QCPR.TotalScore_Percent", "Integer"},
            {"Zalrevel.Response.QCPR.CompressionScore_Percent", "Integer"},
            {"Zalrevel.Response.QCPR.CompressionTotalHandPosOK_Percent", "Integer"},
            {"Zalrevel.Response.QCPR.CompressionLatestHandPosOK", "Bool"},
            {"Zalrevel.Response.QCPR.CompressionLatestDepth_mm", "Integer"},
            {"Zalrevel.Response.QCPR.CompressionLatestReleaseDepth_mm", "Integer"},
            {"Zalrevel.Response.QCPR.CompressionTotalAverageDepth_mm", "Integer"},
            {"Zalrevel.Response.QCPR.CompressionTotalAverageReleaseDepth_mm", "Integer"},
            {"Zalrevel.Response.QCPR.CompressionMovingAverageRate_cpm", "Integer"},
            {"Zalrevel.Response.QCPR.CompressionTotalAverageRate_cpm", "Integer"},
            {"Zalrevel.Response.QCPR.CompressionCyclesCount", "Integer"},
            {"Zalrevel.Response.QCPR.CompressionTotalCount", "Integer"},
            {"Zalrevel.Response.QCPR.CompressionTimeSinceLast_Seconds", "Double"},
            {"Zalrevel.Response.QCPR.VentilationScore_Percent", "Integer"},
            {"Zalrevel.Response.QCPR.VentilationDuringCompression", "Bool"},
            {"Zalrevel.Response.QCPR.VentilationMovingAverageRate_vpm", "Integer"},
            {"Zalrevel.Response.QCPR.VentilationTotalAverageRate_vpm", "Integer"},
            {"Zalrevel.Response.QCPR.VentilationLatestVolume_ml", "Integer"},
            {"Zalrevel.Response.QCPR.VentilationTotalAverageVolume_ml", "Integer"},
            {"Zalrevel.Response.QCPR.VentilationLatestInflationTime_ms", "Integer"},
            {"Zalrevel.Response.QCPR.VentilationTotalAverageInflationTime_ms", "Integer"},
            {"Zalrevel.Response.QCPR.VentilationCyclesCount", "Integer"},
            {"Zalrevel.Response.QCPR.VentilationTotalCount", "Integer"},
            {"Zalrevel.Response.QCPR.NoFlowTotalAverageTime_Seconds", "Integer"},
            {"Zalrevel.Response.QCPR.NoFlowTotalFraction_Percent", "Integer"},
            {"Zalrevel.Response.Simulation.Compression.IsON", "Bool"},
            {"Zalrevel.Response.Simulation.Compression.Rate_cpm", "Integer"},
            {"Zalrevel.Response.Simulation.Compression.Depth_mm", "Integer"},
            {"Zalrevel.Response.Simulation.Compression.ReleaseDepth_mm", "Integer"},
            {"Zalrevel.Response.Simulation.Compression.HandPosOK_Percent", "Integer"},
        };

        /// <summary>
        /// Formats a response value for display according to its type in responseTypes. Booleans
        /// try "&lt;id&gt;_&lt;value&gt;" and then the bare value; strings are translated as they
        /// are; numbers pass through untranslated; actions look up "Action_&lt;value&gt;" and enums
        /// "&lt;type&gt;_&lt;value&gt;" in the response resources. For example,
        /// "Zalrevel.Response.Ecg.BasicRhythm" with "Sinus" looks up "BasicRhythmEnum_Sinus" and
        /// falls back to "Sinus". The session's unit for the id is appended unless shortVersion is
        /// set.
        /// </summary>
        public static string TranslateResponseValue(string responseId, string responseValue, bool shortVersion = false, SessionTranslationData session = null)
        {
            string responseType = null;
            if (responseTypes.ContainsKey(responseId))
            {
                responseType = responseTypes[responseId];
            }
            else
            {
                // An unlisted id falls to the default branch, so its value is looked up as
                // "<responseId>_<value>".
                responseType = responseId;
            }

            string translation = "";
            switch (responseType)
            {
                case "Bool":
                    translation = Translate(responseId + "_" + responseValue, shortVersion, null, session);
                    // With a null alias, Translate returns its key on a miss, so getting the
                    // composed key back means nothing was found for it.
                    if ((translation == null) || (translation == responseId + "_" + responseValue))
                        translation = Translate(responseValue, shortVersion, null, session);
                    break;
                case "String":
                    translation = Translate(responseValue, shortVersion, null, session);
                    break;
                case "Double":
                case "Integer":
                    // Numeric values are shown verbatim, with no culture-specific number
                    // formatting.
                    translation = responseValue;
                    break;
                case "Action":
                    responseType = "Action_" + responseValue;
                    // A missing action or enum entry returns the raw value rather than the
                    // composed key, because responseValue is what FinalTranslation falls back to.
                    translation = FinalTranslation(TranslateResponse_(FixShort(responseType, shortVersion), session), responseValue, null, session);
                    break;
                default: // enums
                    responseType = responseType + "_" + responseValue;

                    translation = FinalTranslation(TranslateResponse_(FixShort(responseType, shortVersion), session), responseValue, null, session);
                    break;
            }

            // The unit is fetched by response id before the CTG branch below can change
            // responseValue.
            string unit = TranslateResponseValueUnit(responseId, session);

            // CTG pattern values carry a trailing source marker, which is cut off before the rest
            // is translated; this replaces the translation from the String branch. For example,
            // "XLocal" is translated as "X". Values without one of the three suffixes keep the
            // earlier translation.
            if (responseId == "Zalrevel.Response.CTG.FHR.Pattern" ||
                responseId == "Zalrevel.Response.CTG.UA.Pattern" ||
                responseId == "Zalrevel.Response.CTG.BV.Pattern" ||
                responseId == "Zalrevel.Response.CTG.Combined.Pattern")
            {
                if (responseValue.EndsWith("Local"))
                {
                    responseValue = responseValue.Substring(0, responseValue.Length - "Local".Length);
                    translation = Translate(responseValue, shortVersion, null, session);
                }
                else if (responseValue.EndsWith("Simulation"))
                {
                    responseValue = responseValue.Substring(0, responseValue.Length - "Simulation".Length);
                    translation = Translate(responseValue, shortVersion, null, session);
                }
                else if (responseValue.EndsWith("Server"))
                {
                    responseValue = responseValue.Substring(0, responseValue.Length - "Server".Length);
                    translation = Translate(responseValue, shortVersion, null, session);
                }
            }

            // Short output never gets the unit suffix.
            if ((unit != null) && (unit != "") && (!shortVersion))
                translation += " " + unit;

            return translation;
        }

        #endregion

        #region --- Translate app with arguments ---

        /// <summary>
        /// Takes a key to a translation string with formatting option "{tag}". The translator will replace all {tags}
        /// with the given arguments. If an argument is a key i.e. Translatable string the value will be translated as well. 
        /// </summary>
        public static string TranslateSessionWithArgs(string key, Dictionary<string, string> arguments, SessionTranslationData session)
        {
            // The empty list makes TranslateSession search session data alone. TranslateSession
            // inserts a null placeholder into this list, and the same list is then reused for each
            // argument value.
            return TranslateWithArgs(key, arguments, false, session, new List<ZalrevelResourceManager>());
        }

        /// <summary>
        /// Like TranslateSessionWithArgs, but the executer resources are searched after the session
        /// data. With no session, TranslateSession uses the English presentation resources instead.
        /// </summary>
        public static string TranslateInstructorFeedback(string key, Dictionary<string, string> arguments, SessionTranslationData session)
        {
            return TranslateWithArgs(key, arguments, false, session, executerResources);
        }

        /// <summary>
        /// Translates the template key, then replaces each "{name}" placeholder with the translated
        /// argument value, longest names first via LengthComparer. For example, template "Give
        /// {dose} {drug}" with dose "5" and drug "D" becomes "Give 5 " followed by the translation
        /// of "D". A value with no translation is inserted as it is, because TranslateSession falls
        /// back to it. Placeholders without a matching argument stay in the text, and a null
        /// arguments map leaves the template untouched.
        /// </summary>
        protected static string TranslateWithArgs(string key, Dictionary<string, string> arguments, bool shortVersion, SessionTranslationData session, List<ZalrevelResourceManager> resources)
        {
            string translation = TranslateSession(key, shortVersion, null, session, resources);
            if (arguments != null)
            {
                // The map is copied into a list of pairs so that the replacement order can be
                // fixed by sorting, independent of dictionary enumeration order.
                List<Tuple<string, string>> argumentsSorted = new List<Tuple<string, string>>();
                foreach (var argumentKey in arguments.Keys)
                    argumentsSorted.Add(new Tuple<string, string>(argumentKey, arguments[argumentKey]));

                argumentsSorted.Sort(new LengthComparer());
                foreach (var argument in argumentsSorted)
                {
                    string searchKey = "{" + argument.Item1 + "}";
                    if (translation.Contains(searchKey))
                        translation = translation.Replace(searchKey, TranslateSession(argument.Item2, shortVersion, null, session, resources));
                }
            }

            return translation;
        }

        #region --- Longest syntaxkey first ---
        /// <summary>
        /// Orders pairs by descending length of Item1; equal lengths are ordered by the reverse of
        /// string.CompareTo on Item1, so sorting the same keys always gives the same order. For
        /// example, "route", "dose" and "divisor" sort as "divisor", "route", "dose".
        /// </summary>
        private class LengthComparer : IComparer<Tuple<string, string>>
        {
            public int Compare(Tuple<string, string> x, Tuple<string, string> y)
            {
                // Always longest first
                var result = y.Item1.Length.CompareTo(x.Item1.Length);
                if (result == 0)
                    return y.Item1.CompareTo(x.Item1);

                return result;
            }
        }
        #endregion

        #endregion

        #region --- Formatting drug routes and values ---

        /// <summary>
        /// Formats a route with it's route specific data, or use the default route.
        /// </summary>
        public static string TranslateFormattedDrugRouteWithValue(string routeId, string concentration, string dividend, string divisor, bool shortVersion = false, SessionTranslationData session = null)
        {
            // Fills the drug resource template "FORMAT_ROUTE_DATA" with the translated route and
            // the raw concentration, dividend and divisor. The argument names, including
            // "divident", must match the placeholders in that template text.
            string route = TranslateDrugRoute(routeId, shortVersion, session);
            string divisorConcentration = concentration;
            string divisorDividendConcentration = dividend;
            string divisorDivisor = divisor;

            Dictionary<string, string> arguments = new Dictionary<string, string>();
            arguments["route"] = route;
            arguments["concentration"] = divisorConcentration;
            arguments["divident"] = divisorDividendConcentration;
            arguments["divisor"] = divisorDivisor;

            return FormatWithArgs(TranslateDrug("FORMAT_ROUTE_DATA", shortVersion, null, session), arguments);
        }

        /// <summary>
        /// Fills "FORMAT_FIXED_DOSE_ROUTE_DATA" with the translated route, the raw dose and the
        /// dividend translated as a drug key; a dividend without a drug entry is inserted
        /// unchanged.
        /// </summary>
        public static string TranslateFormattedDrugRouteWithFixedDose(string routeId, string dose, string dividend, bool shortVersion = false, SessionTranslationData session = null)
        {
            string route = TranslateDrugRoute(routeId, shortVersion, session);
            string doseValue = dose;
            string doseDivident = TranslateDrug(dividend, shortVersion, null, session);

            Dictionary<string, string> arguments = new Dictionary<string, string>();
            arguments["route"] = route;
            arguments["dose"] = doseValue;
            arguments["divident"] = doseDivident;

            return FormatWithArgs(TranslateDrug("FORMAT_FIXED_DOSE_ROUTE_DATA", shortVersion, null, session), arguments);
        }

        /// <summary>
        /// Overload without shortVersion, so it always requests the full route text.
        /// </summary>
        public static string TranslateDrugRoute(string routeId, SessionTranslationData session = null)
        {
            return TranslateDrugRoute(routeId, false, session);
        }

        // { "route": "Intravenous (drip)(ml/kg/h)", "concentration" : "0.5 mg", "divident" : "ml", "divisor" : "kg/h" }
        public static string FormatWithArgs(string formatting, Dictionary<string, string> arguments)
        {
            // Values are inserted verbatim, unlike TranslateWithArgs, in longest-name-first order.
            // A null map skips substitution, but the cleanup below still runs.
            if (arguments != null)
            {
                List<Tuple<string, string>> argumentsSorted = new List<Tuple<string, string>>();
                foreach (var argumentKey in arguments.Keys)
                    argumentsSorted.Add(new Tuple<string, string>(argumentKey, arguments[argumentKey]));

                argumentsSorted.Sort(new LengthComparer());
                foreach (var argument in argumentsSorted)
                {
                    string searchKey = "{" + argument.Item1 + "}";
                    if (formatting.Contains(searchKey))
                        formatting = formatting.Replace(searchKey, argument.Item2);
                }
            }

            // Collapses the ", ," left where an empty argument sat between commas, so "a, , b"
            // becomes "a, b".
            return formatting.Replace(", ,", ",");
        }

        /// <summary>
        /// Builds a full drug line from the translated drug, route and dose plus capTotal, choosing
        /// the template by state. FORMAT_DRUG_EVENT is used when isStartedValid is false,
        /// FORMAT_DRUG_STOPPED when the drug has not started, and FORMAT_DRUG_STARTED when capTotal
        /// is 0. Otherwise the CAPTOTAL variant is used below 60 and the CAPTOTAL_MINSEC variant
        /// from 60 upward. The template itself is translated from the drug resources and then
        /// filled by FormatWithArgs.
        /// </summary>
        public static string TranslateFormattedDrugWithValue(string drugId, string routeId, string dose, string concentration, bool isStartedValid = false, bool hasStarted = false, int capTotal = 0, bool shortVersion = false, string alias = null, SessionTranslationData session = null)
        {
            // try translate the dose value
            double a;
            // A dose that does not parse as a number is treated as a key and translated through
            // the session with the logging and presentation resources; numeric doses are left
            // alone.
            if (!double.TryParse(dose, out a))
                dose = TranslateSession(dose, shortVersion, null, session, loggingAndPresentationResources);

            string route = TranslateDrugRoute(routeId, shortVersion, session);
            // The dose then goes through the general Translate with no session and no
            // shortVersion; a dose with no entry there comes back unchanged.
            string doseValue = Translate(dose);
            string concentrationValue = concentration;
            string drug = TranslateDrug(drugId, shortVersion, alias, session);

            Dictionary<string, string> arguments = new Dictionary<string, string>();
            arguments["route"] = route;
            arguments["dose"] = doseValue;
            arguments["concentration"] = concentrationValue;
            arguments["drug"] = drug;
            // From 60 upward, capTotal is split into quotient and a two-digit remainder: 125 gives
            // "2:05" and 60 gives "1:00". Below 60, including negative values, it is written as a
            // plain number.
            if (capTotal < 60)
                arguments["capTotal"] = capTotal.ToString();
            else
                arguments["capTotal"] = "" + (capTotal / 60) + ":" + String.Format("{0:00}", capTotal % 60);

            string format = "FORMAT_DRUG_STARTED";
            if (isStartedValid)
            {
                if (!hasStarted)
                    format = "FORMAT_DRUG_STOPPED";
                else if(capTotal == 0)
                    format = "FORMAT_DRUG_STARTED" ;
                else if(capTotal < 60)
                    format = "FORMAT_DRUG_STARTED_CAPTOTAL";
                else
                    format = "FORMAT_DRUG_STARTED_CAPTOTAL_MINSEC";
            }
            else
            {
                format = "FORMAT_DRUG_EVENT";
            }

            // A template name missing from the drug resources comes back as the name itself, so
            // the output is then the bare template key.
            format = TranslateDrug(format, shortVersion, null, session);

            return FormatWithArgs(format, arguments);
        }

        #endregion

        #region --- Drug resources ---

        /// <summary>
        /// Translates a drug-related key through the fallbacks in TranslateDrug_; a miss returns
        /// the key without the "_Short" suffix.
        /// </summary>
        public static string TranslateDrug(string key, bool shortVersion = false, string alias = null, SessionTranslationData session = null)
        {
            return FinalTranslation(TranslateDrug_(FixShort(key, shortVersion), alias, session), key, alias, session);
        }

        /// <summary>
        /// Looks up "DrugName_&lt;key&gt;" in the drug resources only; with shortVersion the suffix
        /// goes after the key, giving "DrugName_X_Short".
        /// </summary>
        public static string TranslateDrugName(string key, bool shortVersion = false, string alias = null, SessionTranslationData session = null)
        {
            return FinalTranslation(TranslateAliasedString_(drugResources, "DrugName_" + FixShort(key, shortVersion), alias, session), key, alias, session);
        }

        /// <summary>
        /// A route id of "-1" is looked up as "AdminType_ANYROUTE", and a miss then returns
        /// "ANYROUTE" rather than "-1".
        /// </summary>
        public static string TranslateDrugRoute(string key, bool shortVersion = false, SessionTranslationData session = null)
        {
            if (key == "-1")
                key = "ANYROUTE";

            return FinalTranslation(TranslateAliasedString_(drugResources, "AdminType_" + FixShort(key, shortVersion), null, session), key, null, session);
        }

        /// <summary>
        /// Looks up "DrugCategory_&lt;key&gt;" in the drug resources, honoring the alias; a miss
        /// returns the key, or the alias when one is given.
        /// </summary>
        public static string TranslateDrugCategory(string key, bool shortVersion = false, string alias = null, SessionTranslationData session = null)
        {
            return FinalTranslation(TranslateAliasedString_(drugResources, "DrugCategory_" + FixShort(key, shortVersion), alias, session), key, alias, session);
        }

        #endregion

        #region --- Application resources ---

        /// <summary>
        /// Searches only the registered application resources. The key is also passed to
        /// FinalTranslation as alias, so on a miss with a session the session's
        /// TryGetEventStandardsAlias may replace it; otherwise the key is returned.
        /// </summary>
        public static string TranslateApp(string key, bool shortVersion = false, SessionTranslationData session = null)
        {
            return FinalTranslation(TranslateAliasedString_(applicationResources, FixShort(key, shortVersion), null, session), key, key, session);
        }

        #endregion

        #region --- Session translation data ---

        /// <summary>
        /// Looks a key up in session data and the given extra resources. With no session it skips
        /// all of that and returns the English presentation text or the key, bypassing
        /// FinalTranslation's logging and marking.
        /// </summary>
        public static string TranslateSession(string key, bool shortVersion, string alias, SessionTranslationData session, List<ZalrevelResourceManager> extraResources = null)
        {
            if (extraResources == null)
                extraResources = new List<ZalrevelResourceManager>();
            if (session == null)
                return TranslatePresentation(key, new CultureInfo("en"));

            // A single null entry makes TranslateAliasedString_ loop once, so session data is
            // still consulted when there are no resources, since
            // TranslateAliasedStringWithCulture_ accepts a null resource. The caller's list is
            // modified in place.
            if (extraResources.Count == 0)
                extraResources.Add(null);

            return FinalTranslation(TranslateAliasedString_(extraResources, FixShort(key, shortVersion), alias, session), key, alias, session);
        }

        #endregion

        #region --- Presentation ---

        /// <summary>
        /// Returns the first non-null string that the logging and presentation resources give for
        /// the culture, or the key itself when none has it.
        /// </summary>
        public static string TranslatePresentation(string key, CultureInfo specificCulture)
        {
            foreach (var res in loggingAndPresentationResources)
            {
                var test = res.GetString(key, specificCulture);
                if (test != null)
                    return test;
            }

            return key;
        }
        #endregion

        #region --- Patient database resource ---

        /// <summary>
        /// Patient lookups pass null as FinalTranslation's key, so a miss returns null instead of a
        /// fallback string and is not recorded as missing.
        /// </summary>
        public static string TranslatePatientGroup(string group, SessionTranslationData session = null)
        {
            return FinalTranslation(TranslateAliasedString_(patientResources, "PatientGroup_" + group, null, session), null,null, session);
        }

        /// <summary>
        /// Looks up "PatientName_&lt;name&gt;" in the patient resources; null when not found.
        /// </summary>
        public static string TranslatePatientName(string name, SessionTranslationData session = null)
        {
            return FinalTranslation(TranslateAliasedString_(patientResources, "PatientName_" + name, null, session), null,null, session);
        }

        /// <summary>
        /// Looks up "Name_&lt;id&gt;" after dropping a leading "p", so "p6" and "6" both resolve
        /// through "Name_6".
        /// </summary>
        public static string TranslatePatientNameById(string id, SessionTranslationData session = null)
        {
            // On Calrotor, the scenarioIds and patientIndex start with a "p", like: "p6"
            // On Coach, the Ids don't have the "p", like: "6" and we must remove the first character. Fix this so they match.
            if (id.StartsWith("p"))
                id = id.Substring(1);
            return FinalTranslation(TranslateAliasedString_(patientResources, "Name_" + id, null, session), null, null, session);
        }

        /// <summary>
        /// Looks up "PatientShortDescription_&lt;text&gt;" in the patient resources; null on a
        /// miss.
        /// </summary>
        public static string TranslatePatientShortDescription(string shortDescription, SessionTranslationData session = null)
        {
            return FinalTranslation(TranslateAliasedString_(patientResources, "PatientShortDescription_" + shortDescription, null, session), null, null, session);
        }
        

        /// <summary>
        /// Returns the introduction text with literal "\n" and "\t" sequences from the resource
        /// turned into a newline and a tab, or null when no "Introduction_&lt;id&gt;" entry exists.
        /// The "_Short" suffix is added after the id.
        /// </summary>
        public static string TranslatePatientIntroduction(string key, bool shortVersion = false, SessionTranslationData session = null)
        {
            // On Calrotor, the scenarioIds and patientIndex start with a "p", like: "p6"
            // On Coach, the Ids don't have the "p", like: "6" and we must remove the first character. Fix this so they match.
            if (key.StartsWith("p"))
                key = key.Substring(1);

            var introductionKey = "Introduction_" + key;
            string translation = FinalTranslation(TranslateAliasedString_(patientResources, FixShort(introductionKey, shortVersion), null, session), null, null, session);
            if (translation != null)
                return translation.Replace("\\n", Environment.NewLine).Replace("\\t", "\t");
            return null;
        }


        /// <summary>
        /// Same flow as TranslatePatientIntroduction, using the "GenLearnObj_" prefix.
        /// </summary>
        public static string TranslatePatientGeneralLearningObjectives(string key, bool shortVersion = false, SessionTranslationData session = null)
        {
            // On Calrotor, the scenarioIds and patientIndex start with a "p", like: "p6"
            // On Coach, the Ids don't have the "p", like: "6" and we must remove the first character. Fix this so they match.
            if (key.StartsWith("p"))
                key = key.Substring(1);

            var genLearingObectiveKey = "GenLearnObj_" + key;
            string translation = FinalTranslation(TranslateAliasedString_(patientResources, FixShort(genLearingObectiveKey, shortVersion), null, session), null, null, session);
            if (translation != null)
                return translation.Replace("\\n", Environment.NewLine).Replace("\\t", "\t");
            return null;
        }

        /// <summary>
        /// Same flow as TranslatePatientIntroduction, using the "SpeLearnObj_" prefix.
        /// </summary>
        public static string TranslatePatientSpecificLearningObjectives(string key, bool shortVersion = false, SessionTranslationData session = null)
        {
            // On Calrotor, the scenarioIds and patientIndex start with a "p", like: "p6"
            // On Coach, the Ids don't have the "p", like: "6" and we must remove the first character. Fix this so they match.
            if (key.StartsWith("p"))
                key = key.Substring(1);

            var speLearingObectiveKey = "SpeLearnObj_" + key;
            string translation = FinalTranslation(TranslateAliasedString_(patientResources, FixShort(speLearingObectiveKey, shortVersion), null, session), null, null, session);
            if (translation != null)
                return translation.Replace("\\n", Environment.NewLine).Replace("\\t", "\t");
            return null;
        }

        #endregion
        
        #region Internal translation calls...

        /// <summary>
        /// Reports whether the general resource search finds the key. It does not consult the drug
        /// fallbacks, response enum prefixes or reverse lookup that Translate uses, and a
        /// "DONT_TRANSLATE:" key always counts as existing.
        /// </summary>
        public static bool TranslationExist(string key, bool shortVersion = false, string alias = null, SessionTranslationData session = null)
        {
            return Translate_(FixShort(key, shortVersion), alias, session) != null ;
        }

        #region --- Translation logic ---
        /// <summary>
        /// Searches every resource group as one list, and the order sets precedence: a key present
        /// in both the event and drug resources resolves from the event resources. The list is
        /// rebuilt on each call, so application resources added later are included.
        /// </summary>
        private static string Translate_(string key, string alias = null, SessionTranslationData session = null)
        {
            List<ZalrevelResourceManager> allResources = new List<ZalrevelResourceManager>();
            allResources.AddRange(eventResources);
            allResources.AddRange(specialEventResources);
            allResources.AddRange(responseResources);
            allResources.AddRange(loggingAndPresentationResources);
            allResources.AddRange(executerResources);
            allResources.AddRange(drugResources);
            allResources.AddRange(modelResources);
            allResources.AddRange(applicationResources);

            if (UsePatientResources)
                allResources.AddRange(patientResources);

            return TranslateAliasedString_(allResources, key, alias, session);
        }

        /// <summary>
        /// Tries one resource for one culture: session data first, through TryTranslateEvent with
        /// the event standard name, then the resource's own GetString. A null session or null
        /// resource just skips that source, and a null result means neither had the key.
        /// </summary>
        private static string TranslateAliasedStringWithCulture_(ZalrevelResourceManager resource, string eventId, string eventStandard, SessionTranslationData scenarioTranslations, CultureInfo culture)
        {
            string translation = "";
            if ((scenarioTranslations != null) && scenarioTranslations.TryTranslateEvent(eventId, eventStandard, ref translation, culture))
                return translation;
            else if (resource != null)
            {
                translation = resource.GetString(eventId, culture);
                if (translation != null)
                    return translation;
            }

            return null;
        }

        /// <summary>
        /// Model texts are searched only in the model resources.
        /// </summary>
        private static string TranslateModelText_(string modelText, SessionTranslationData session)
        {
            return TranslateAliasedString_(modelResources, modelText, null, session);
        }

        /// <summary>
        /// Routes an event id by prefix: special events go to their own resources, drug and
        /// stop-infusion events to TranslateDrug_, and everything else to the event, default-action
        /// and custom-action resources in that order.
        /// </summary>
        private static string TranslateEvent_(string eventId, string alias, SessionTranslationData session)
        {
            if (eventId.StartsWith(ZalrevelEventSpecial))
                return TranslateAliasedString_(specialEventResources, eventId, alias, session);
            else if (eventId.StartsWith(ZalrevelInfusionStopDrug) || eventId.StartsWith(ZalrevelDrug))
                return TranslateDrug_(eventId, alias, session);
            else
                return TranslateAliasedString_(eventResources, eventId, alias, session);
        }

        /// <summary>
        /// Core lookup. After the "DONT_TRANSLATE:" escape and alias substitution, it makes up to
        /// four passes over the resources: session language, its parent, the thread UI culture
        /// (also retrying with a "Zalrevel.Event." prefix) and the invariant culture. It returns
        /// the first non-null result. Within each pass, session data is offered only with the first
        /// resource, and the first two passes need a session. Returns null when nothing matched or
        /// resources is null.
        /// </summary>
        private static string TranslateAliasedString_(List<ZalrevelResourceManager> resources, string key, string alias, SessionTranslationData session)
        {
            string translation = "";
            // Receives the event standard name through which the alias resolved; it is passed on
            // to the session lookups as eventStandard.
            string keySetName = null;

            // Returns string with no lookup. Use it for returning strings entered in aliases in the scenario file (no need for a translation by on-the-fly alias magic)
            if (key.StartsWith("DONT_TRANSLATE:"))
                return key.Substring("DONT_TRANSLATE:".Length);

            // Check if complex alias is set (alias key is synonym with another alias). 
            // We want to check against that synonym, preferring the original alias content over other translations.
            if ((session != null) && (alias != null) && (alias != ""))
            {
                // With a session and a non-empty alias, the alias replaces the key for every pass.
                // The session may instead swap in another value via TryGetEventStandardsAlias,
                // which receives the original key and fills keySetName.
                string newAlias = alias;
                if(session.TryGetEventStandardsAlias(key, ref newAlias, ref keySetName))
                    key = newAlias;
                else
                    key = alias;
            }

            // Lookup with Speific
            if (resources != null && session != null)
            {
                var scenario = session;
                {
                    foreach (var res in resources)
                    {
                        // Search all resources with wanted Culture
                        if (session != null)
                        {
                            translation = TranslateAliasedStringWithCulture_(res, key, keySetName, scenario, session.LookupLanguage);
                            // Clearing scenario after the first resource means session data is
                            // tried once per pass rather than once per resource.
                            scenario = null;
                            if (translation != null)
                                return translation;
                        }
                    }
                }
            }

            // Lookup with Neutral
            if (resources != null && session != null)
            {
                var scenario = session;
                {
                    foreach (var res in resources)
                    {
                        // Search all resources with the parent of the wanted Culture
                        if ((session != null) && (session.LookupLanguage.Parent != null) && (session.LookupLanguage.Parent != session.LookupLanguage))
                        {
                            // Skipped when Parent is null or is the same object as LookupLanguage;
                            // for "de-DE" the parent "de" is searched in this pass.
                            translation = TranslateAliasedStringWithCulture_(res, key, keySetName, scenario, session.LookupLanguage.Parent);
                            scenario = null;
                            if (translation != null)
                                return translation;
                        }
                    }
                }
            }

            // Lookup with current Culture, but we don't know if the culture session is based on thread, sessions are stacked in coach when checking execution mode.
            if (resources != null)
            {
                var scenario = session;
                {
                    foreach (var res in resources)
                    {
                        // Search all resources with for a key without Event.
                        translation = TranslateAliasedStringWithCulture_(res, key, keySetName, scenario, System.Threading.Thread.CurrentThread.CurrentUICulture);
                        // From here on session data is no longer consulted in this pass, including
                        // the prefixed retry just below on the same first resource.
                        scenario = null;
                        if (translation != null)
                            return translation;

                        // Search all resources with for a key including Event.
                        translation = TranslateAliasedStringWithCulture_(res, "Zalrevel.Event." + key, keySetName, scenario, System.Threading.Thread.CurrentThread.CurrentUICulture);
                        if (translation != null)
                            return translation;
                    }
                }
            }

            // Look in invariant culture
            if (resources != null)
            {
                var scenario = session;
                {
                    foreach (var res in resources)
                    {
                        // Search all resources with Invariant Culture
                        translation = TranslateAliasedStringWithCulture_(res, key, keySetName, scenario, CultureInfo.InvariantCulture);
                        scenario = null;
                        if (translation != null)
                            return translation;
                    }
                }
            }

            // A miss is signalled by null rather than "", which Translate_, TranslationExist and
            // the drug fallbacks rely on.
            return null;
        }

        /// <summary>
        /// Looks a response id up in the response resources after removing a TrendMin or TrendMax
        /// marker, then appends the translated marker word. For example, "X.HeartRateTrendMin_bpm"
        /// is looked up as "X.HeartRate_bpm" and returned as that text, a space and the TrendMin
        /// word. Only TrendMin is handled when both markers appear, and a miss returns "" rather
        /// than null.
        /// </summary>
        private static string TranslateResponse_(string responseId, SessionTranslationData session)
        {
            string prefix = "";

            if (responseId.Contains(TrendMin))
            {
                responseId = responseId.Replace(TrendMin, "");
                // If the marker word itself has no translation, only a single space is appended.
                prefix = " " + TranslateAliasedString_(responseResources, "ZalrevelResponse_TrendMin", null, session);
            }

            else if (responseId.Contains(TrendMax))
            {
                responseId = responseId.Replace(TrendMax, "");
                prefix = " " + TranslateAliasedString_(responseResources, "ZalrevelResponse_TrendMax", null, session);
            }

            string translation = TranslateAliasedString_(responseResources, responseId, null, session);

            if (translation == null)
                return ""; // No translation found

            return translation + prefix;
        }

        /// <summary>
        /// Resolves drug keys. Enum-style prefixes are first rewritten to the resource prefixes, so
        /// "AdminTypeEnum_Iv" becomes "AdminType_Iv". Drug-prefixed keys try the full key and then
        /// "DrugName_&lt;rest&gt;", and return at once. Stop-infusion keys try the same pair and,
        /// when found, append the translated stop description in parentheses. Other keys try the
        /// key itself and its "DrugName_", "DrugCategory_" and "AdminType_" forms, without alias.
        /// </summary>
        private static string TranslateDrug_(string key, string alias, SessionTranslationData session)
        {
            string translation = null;

            if (key.StartsWith("DrugCategoryEnum_"))
                key = key.Replace("DrugCategoryEnum_", "DrugCategory_");

            if (key.StartsWith("AdminTypeEnum_"))
                key = key.Replace("AdminTypeEnum_", "AdminType_");

            if (key.StartsWith(ZalrevelInfusionStopDrug))
            {
                if (translation == null)
                    translation = TranslateAliasedString_(drugResources, key, alias, session);

                // Replacing the stop prefix with the drug prefix and then cutting off the drug
                // prefix leaves the drug name, so "Zalrevel.Drug.Stop.X" gives "X", which is tried
                // as "DrugName_X".
                var key_test = key.Replace(ZalrevelInfusionStopDrug, ZalrevelDrug);
                key_test = key_test.Substring(ZalrevelDrug.Length);
                if (translation == null)
                    translation = TranslateAliasedString_(drugResources, "DrugName_" + key_test, alias, session);

                // When neither stop-infusion lookup finds anything, the key falls through to the
                // generic attempts below, which try it unchanged and then with each resource
                // prefix.
                if (translation != null)
                    translation += " (" + TranslateAliasedString_(drugResources, "Drug_StopInfusionDescription", null, session) + ")";
            }
            else if (key.StartsWith(ZalrevelDrug))
            {
                translation = TranslateAliasedString_(drugResources, key, alias, session);
                var key_test = key.Substring(ZalrevelDrug.Length);

                if (key_test.StartsWith("Stop."))
                    key_test = key_test.Substring("Stop.".Length);

                if (translation == null)
                    translation = TranslateAliasedString_(drugResources, "DrugName_" + key_test, alias, session);

                return translation;
            }

            if (translation == null)
                translation = TranslateAliasedString_(drugResources, key, null, session);

            if (translation == null)
                translation = TranslateAliasedString_(drugResources, "DrugName_" + key, null, session);

            if (translation == null)
                translation = TranslateAliasedString_(drugResources, "DrugCategory_" + key, null, session);

            if (translation == null)
                translation = TranslateAliasedString_(drugResources, "AdminType_" + key, null, session);

            return translation;
        }
        /// <summary>
        /// Returns the first non-null string any of the resources gives for the key in the culture,
        /// without session data or aliasing; null when none has it.
        /// </summary>
        private static string TranslateFromResources(string key, List<ZalrevelResourceManager> resources, CultureInfo wantedCulture)
        {
            foreach (var resource in resources)
            {
                string translation = resource.GetString(key, wantedCulture);
                if (translation != null)
                    return translation;
            }

            return null; // unable to translate
        }
        #endregion


        /// <summary>
        /// Appends "_Short" to request the abbreviated variant of a key; the suffix goes at the
        /// very end, after any prefix the caller added.
        /// </summary>
        private static string FixShort(string key, bool getShortVersion)
        {
            if (getShortVersion)
                return key + "_Short";

            return key;
        }

        /// <summary>
        /// Turns a lookup result into the returned text. A null or empty result is logged as
        /// missing and replaced by key, with any "Custom.Event." prefix cut off. A non-null alias
        /// then replaces that, or is itself replaced by the session's value for the key when
        /// TryGetEventStandardsAlias succeeds. A found result is prefixed with "!" when the session
        /// language or the thread UI culture has the two-letter code "zu".
        /// </summary>
        private static string FinalTranslation(string translation, string key, string alias, SessionTranslationData session)
        {
            if ((translation == null) || (translation == ""))
            {
                LogMissingTranslation(key);

                translation = key;
                // For example, a missing "Custom.Event.Foo" with no alias returns "Foo".
                if(translation != null && translation.StartsWith("Custom.Event."))
                    translation = translation.Substring("Custom.Event.".Length);

                if ((alias != null) )
                {
                    // If a standard is used for translation, try to resolve alias

                    translation = alias;
                    if (session != null)
                    {
                        // Test synonyms (either we have an untranslated element, or an alias defined as a standard name we can remap)
                        string newAlias = alias;
                        string keySetName = null;
                        if (session.TryGetEventStandardsAlias(key, ref newAlias, ref keySetName))
                            translation = newAlias;
                    }
                }
            }
            else if (session != null && session.LookupLanguage.TwoLetterISOLanguageName == "zu" || System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "zu")
            {
                translation = "!" + translation;
            }
            return translation;
        }
        #endregion

        #region --- Missing translation implementation ---

        /// <summary>
        /// Off by default, so FinalTranslation records nothing until a caller enables it; turning
        /// it off also empties the collected set.
        /// </summary>
        static bool enableLogMissingTranslation = false;
        public static bool EnableLogMissingTranslation
        {
            get { return enableLogMissingTranslation; }
            set { enableLogMissingTranslation = value; if (!enableLogMissingTranslation) missingTranslation.Clear(); }
        }

        /// <summary>
        /// Distinct missing keys, shared by all callers and sessions; the set only grows while
        /// logging is enabled.
        /// </summary>
        static HashSet<string> missingTranslation = new HashSet<string>();

        /// <summary>
        /// Skips keys that are not worth reporting: null or empty keys, anything Double.TryParse
        /// accepts under the current culture, and single characters. Duplicates collapse in the
        /// HashSet.
        /// </summary>
        private static void LogMissingTranslation(string key)
        {
            if (!EnableLogMissingTranslation)
                return;

            if (key == null)
                return;

            if (String.IsNullOrEmpty(key))
                return;

            double d;
            if (Double.TryParse(key, out d))
                return;

            if (key.Length == 1)
                return;

            missingTranslation.Add(key);
        }

        /// <summary>
        /// Returns the live set, not a copy, so it keeps changing while logging runs and is emptied
        /// when logging is switched off.
        /// </summary>
        public static HashSet<string> GetMissingTranslation()
        {
            return missingTranslation;
        }

        #endregion


        #region --- ReverseLookup methods (not very performance friendly) ---

        /// <summary>
        /// Maps a drug's displayed text back to its resource key by scanning the drug resources.
        /// </summary>
        public static string ReverseLookupDrug(string drugDisplayName, CultureInfo culture = null)
        {
            return ReverseLookup(drugResources, drugDisplayName, culture);
        }

        /// <summary>
        /// Scans each resource's already-loaded resource set for the culture, invariant by default,
        /// and returns the key of the first entry whose value text equals value exactly.
        /// GetResourceSet is called with createIfNotExists false, so a set not yet loaded is
        /// skipped. Returns null when nothing matches. Every call enumerates whole sets.
        /// </summary>
        public static string ReverseLookup(List<ZalrevelResourceManager> resources, string value, CultureInfo culture = null)
        {
            if (culture == null)
                culture = CultureInfo.InvariantCulture;

            foreach (var res in resources)
            {
                ResourceSet resSet = res.Manager.GetResourceSet(culture, false, false);
                if (resSet != null)
                {
                    System.Collections.IDictionaryEnumerator enumerator = resSet.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        // ToString is applied to every value, so non-string resources are compared
                        // by their string form.
                        if (enumerator.Value.ToString() == value)
                            return enumerator.Key.ToString();
                    }
                }
            }

            return null;
        }

        #endregion
    }
}
