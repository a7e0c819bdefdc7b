/*
 * Puts the translation library's static Translator behind two lazily created instances, each
 * holding its own SessionTranslationData. That object starts null and is created by
 * SetTranslatorLanguageToUse; every lookup passes it, null or not, to the Translator. Id lookups
 * then go through HandlePrefix, which strips a known id prefix only when the Translator hands back
 * its input unchanged, so a readable tail is shown. The two value lookups skip that step and fall
 * back to the raw value when the translation is null or empty.
 */
using Zalrevel.UnifiedLogLib;
using SimDesigner.DataModels;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using UnifiedTranslation;

namespace Dramevan.Shared
{
    public class ResourcesManager
    {
        /// <summary>
        /// Built on first access to Instance and then reused for every later call.
        /// </summary>
        private static ResourcesManager _instance;
        /// <summary>
        /// A second, fully independent instance built the same way; it differs from Instance only
        /// in the language later set on it.
        /// </summary>
        private static ResourcesManager _logFileInstance;

        /// <summary>
        /// Null until SetTranslatorLanguageToUse runs; until then every Translator call from this
        /// instance receives null here.
        /// </summary>
        private SessionTranslationData _sessionTranslationData = null;

        /// <summary>
        /// Each instance calls this once, giving the Translator the calling thread's two-letter
        /// language together with null session data.
        /// </summary>
        private ResourcesManager()
        {
            Translator.SetWantedCultureFromString(null, CurrentLang.TwoLetterISOLanguageName);
        }

        public static ResourcesManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ResourcesManager();
                }

                return _instance;
            }
        }

        // To be used if we need to handle 2 different language translations at the same time
        public static ResourcesManager LogFileInstance
        {
            get
            {
                if (_logFileInstance == null)
                {
                    _logFileInstance = new ResourcesManager();
                }

                return _logFileInstance;
            }
        }

        /// <summary>
        /// Read live from the calling thread each time, so its value can differ between threads and
        /// after a culture change.
        /// </summary>
        public CultureInfo CurrentLang => Thread.CurrentThread.CurrentCulture;

        /// <summary>
        /// Creates the session data on the first call only; later calls hand the same object back
        /// to the Translator with the new language string.
        /// </summary>
        public void SetTranslatorLanguageToUse(string languageToUse)
        {
            if (_sessionTranslationData == null)
            {
                _sessionTranslationData = new SessionTranslationData();
            }

            Translator.SetWantedCultureFromString(_sessionTranslationData, languageToUse);
        }

        /// <summary>
        /// The name/value pairs are flattened into a dictionary. A repeated name keeps its last
        /// value because the indexer overwrites, so pairs ("n","1") then ("n","2") give n = "2".
        /// With null or empty args an empty dictionary is passed rather than null.
        /// </summary>
        public string TryTranslateInstructorFeedback(string text, NameValuesType args)
        {
            string resString = "";

            if (args != null && args.NameValueCol != null && args.NameValueCol.Count > 0)
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();

                foreach (NameValueType nv in args.NameValueCol)
                {
                    dict[nv.Name] = nv.Value;
                }

                resString = Translator.TranslateInstructorFeedback(text, dict, _sessionTranslationData);
            }
            else
            {
                resString = Translator.TranslateInstructorFeedback(text, new Dictionary<string, string>(), _sessionTranslationData);
            }

            // The comparison uses the original text, so the prefix is stripped only if the lookup
            // returned the text unchanged.
            return HandlePrefix(text, resString);

        }

        /// <summary>
        /// Builds the argument dictionary the same way as the feedback method, repeats overwriting
        /// earlier values.
        /// </summary>
        public string TryTranslateSessionWithArgs(string text, NameValuesType args)
        {
            string resString = "";

            if (args != null && args.NameValueCol != null && args.NameValueCol.Count > 0)
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();

                foreach (NameValueType nv in args.NameValueCol)
                {
                    dict[nv.Name] = nv.Value;
                }

                resString = Translator.TranslateSessionWithArgs(text, dict, _sessionTranslationData);
            }
            else
            {
                // Without arguments this falls back to the plain session lookup instead of the
                // with-args call, passing false and null for its extra options.
                resString = Translator.TranslateSession(text, false, null, _sessionTranslationData, null);
            }

            return HandlePrefix(text, resString);
        }

        /// <summary>
        /// For example, if "Custom.Event.Shock" comes back from the Translator unchanged,
        /// HandlePrefix returns "Shock"; a real translation is returned as is.
        /// </summary>
        public string TryTranslate(string eventId)
        {
            string res = Translator.Translate(eventId, false, null, _sessionTranslationData);
            return HandlePrefix(eventId, res);
        }

        /// <summary>
        /// No prefix handling here: a null or empty translation yields eventValue itself,
        /// untranslated.
        /// </summary>
        public string TryTranslateEventValue(string eventId, string eventValue)
        {
            string res = Translator.TranslateEventValue(eventId, eventValue, false, _sessionTranslationData);
            if (!string.IsNullOrEmpty(res))
                return res;

            return eventValue;
        }

        /// <summary>
        /// The lookup key already has its prefix removed, while HandlePrefix compares against the
        /// full id. A prefixed id whose stripped key comes back unchanged is therefore returned as
        /// that stripped key, and an unprefixed id is returned as it came.
        /// </summary>
        public string TryTranslateDrugId(string drugid)
        {
            string res = Translator.TranslateDrug(IdPrefix.RemovePrefix(drugid), false, null, _sessionTranslationData);
            return HandlePrefix(drugid, res);
        }

        public string TryTranslateRoute(string routeenum)
        {
            string res = Translator.TranslateDrugRoute(routeenum, false, _sessionTranslationData);
            return HandlePrefix(routeenum, res);
        }

        public string TryTranslateResponseId(string responseId)
        {
            string res = Translator.TranslateResponse(responseId, false, _sessionTranslationData);
            return HandlePrefix(responseId, res);
        }

        /// <summary>
        /// As with event values, a null or empty translation yields responseValue untouched.
        /// </summary>
        public string TryTranslateResponseValue(string responseId, string responseValue)
        {
            string res = Translator.TranslateResponseValue(responseId, responseValue, false, _sessionTranslationData);
            if (!string.IsNullOrEmpty(res))
                return res;

            return responseValue;
        }

        /// <summary>
        /// Builds a scenario-file string holding the message untranslated, tagged with the calling
        /// thread's two-letter language.
        /// </summary>
        public Zalrevel.ScenarioFileLib.TranslatableStringType CreateDefaultTranslatableStringType(string message)
        {
            Zalrevel.ScenarioFileLib.TranslatableStringType xml = new Zalrevel.ScenarioFileLib.TranslatableStringType();
            xml.Lang = CurrentLang.TwoLetterISOLanguageName;
            xml.PrimitiveValue = message;

            return xml;
        }

        /// <summary>
        /// String == compares content, so only an unchanged result is stripped; a real translation
        /// that happens to start with a known prefix is kept whole.
        /// </summary>
        private static string HandlePrefix(string originalvalue, string translatedvalue)
        {
            if (translatedvalue == originalvalue)
            {
                return IdPrefix.RemovePrefix(translatedvalue);
            }

            return translatedvalue;
        }
    }
}
