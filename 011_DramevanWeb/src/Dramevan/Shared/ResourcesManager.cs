/*
 * Sends lookups for events, drugs, routes, responses and instructor feedback to Translator,
 * passing this instance's session translation data. The data stays null until
 * SetTranslatorLanguageToUse first runs. Instance and LogFileInstance are separate, lazily created
 * objects, so each keeps its own language. Most lookups end in HandlePrefix, which strips the id
 * prefix when Translator handed the input back unchanged. The two value lookups instead fall back
 * to the raw value when the result is null or empty.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Web;

using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using SimDesigner.DataModels;
using UnifiedTranslation;
using TranslatableStringType = Zalrevel.ScenarioFileLib.TranslatableStringType;

namespace Dramevan.Shared
{
    ///<summary>
    ///Handles loading of global resources and translations
    ///</summary>
    public class ResourcesManager
    {
        static ResourcesManager _instance;
        public static ResourcesManager Instance
        {
            get
            {
                if(_instance == null)
                {
                    _instance = new ResourcesManager();
                }
                return _instance;
            }
        }

        static ResourcesManager _logFileInstance;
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

        SessionTranslationData _sessionTranslationData;

        #region Singleton

        /// <summary>
        /// Sets the translator's wanted culture from the constructing thread's culture, for example
        /// "da" for da-DK, with null session data.
        /// </summary>
        ResourcesManager()
		{
            Translator.SetWantedCultureFromString(null, CurrentLang.TwoLetterISOLanguageName);
		}

		/// <summary>
		/// Read on each access from the calling thread, so two request threads can see different
		/// languages.
		/// </summary>
		public CultureInfo CurrentLang
        {
			get
            {
				return Thread.CurrentThread.CurrentCulture;
			}
		}

		#endregion

        /// <summary>
        /// The session data object is created once. Later calls reuse it and only change its wanted
        /// culture.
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
        /// A null collection and an empty one both produce an empty dictionary. When two args share
        /// a name, the indexer keeps the last value. The original text, not the translation, is
        /// passed to HandlePrefix.
        /// </summary>
        public string TryTranslateInstructorFeedback(string text, NameValuesType args)
        {
            string rval = "";
            // convert to dictionary. Leaving everything else as strings as we don't know of better option at this point.
            if (args != null && args.NameValueCol != null && args.NameValueCol.Count > 0)
            {
                Dictionary<string, string> argsToUse = new Dictionary<string, string>();
                foreach (NameValueType arg in args.NameValueCol)
                {
                    argsToUse[arg.Name] = arg.Value;
                }
                rval = Translator.TranslateInstructorFeedback(text, argsToUse, _sessionTranslationData);
            }
            else
            {
                rval = Translator.TranslateInstructorFeedback(text, new Dictionary<string, string>(), _sessionTranslationData);
            }

            return HandlePrefix(text, rval);
        }

        /// <summary>
        /// Without args this calls TranslateSession rather than TranslateSessionWithArgs with an
        /// empty dictionary, unlike TryTranslateInstructorFeedback.
        /// </summary>
        public string TryTranslateSessionWithArgs(string text, NameValuesType args)
        {
            string rval = "";
            // convert to dictionary. Leaving everything else as strings as we don't know of better option at this point.
            if (args != null && args.NameValueCol != null && args.NameValueCol.Count > 0)
            {
                Dictionary<string, string> argsToUse = new Dictionary<string, string>();
                foreach (NameValueType arg in args.NameValueCol)
                {
                    argsToUse[arg.Name] = arg.Value;
                }
                rval = Translator.TranslateSessionWithArgs(text, argsToUse, _sessionTranslationData);
            }
            else
            {
                rval = Translator.TranslateSession(text, false, null, _sessionTranslationData, null);
            }

            return HandlePrefix(text, rval);
        }

        ///<summary>
        ///tries to translate an ID into a native string in resources or zalrevel.resx files
        ///if not found returns orginal string
        ///caller should indicate that they have not been found ie. "* Tidsudgang"
        /// </summary>
        public string TryTranslate(string eventId)
		{
			// When Translator returns eventId itself, HandlePrefix treats it as not found.
			var rval = Translator.Translate(eventId, false, null, _sessionTranslationData);
			return HandlePrefix(eventId,rval);
        }

        /// <summary>
        /// No prefix handling here: an empty or null translation yields eventValue exactly as
        /// passed.
        /// </summary>
        public string TryTranslateEventValue(string eventId, string eventValue)
        {
            var rval = Translator.TranslateEventValue(eventId, eventValue, false, _sessionTranslationData);
            if (!string.IsNullOrEmpty(rval))
            {
                return rval;
            }

            return eventValue;
        }

        public string TryTranslateDrugId(string drugid)
        {
            // The prefix is removed before the lookup, but HandlePrefix compares the result with
            // the prefixed drugid. If the id carries a prefix, an unfound drug therefore comes
            // back as the stripped id through the "found" branch.
            var rval = Translator.TranslateDrug(IdPrefix.RemovePrefix(drugid), false, null, _sessionTranslationData);
            return HandlePrefix(drugid, rval);
        }

        public string TryTranslateRoute(string routeenum)
        {
            var rval = Translator.TranslateDrugRoute(routeenum, false, _sessionTranslationData);
            return HandlePrefix(routeenum, rval);
        }

        public string TryTranslateResponseId(string responseId)
        {
            var rval = Translator.TranslateResponse(responseId, false, _sessionTranslationData);
            return HandlePrefix(responseId,rval);
        }

        /// <summary>
        /// As with event values, a null or empty result falls back to responseValue untouched.
        /// </summary>
        public string TryTranslateResponseValue(string responseId, string responseValue)
        {
            var rval = Translator.TranslateResponseValue(responseId, responseValue, false, _sessionTranslationData);
            if (!string.IsNullOrEmpty(rval))
            {
                return rval;
            }

            return responseValue;
        }

        /// <summary>
        /// The message is tagged with the current thread's two-letter language, for example "en"
        /// under en-US.
        /// </summary>
        public TranslatableStringType CreateDefaultTranslatableStringType(string message)
        {
            return new TranslatableStringType()
            {
                Lang = CurrentLang.TwoLetterISOLanguageName,
                PrimitiveValue = message
            };
        }

        /// <summary>
        /// The comparison is ordinal string equality. A translation that differs only in letter
        /// case counts as found and is returned as is.
        /// </summary>
        static string HandlePrefix(string originalvalue, string translatedvalue)
        {
            if (translatedvalue == originalvalue)
            {
                //return the value without its prefix, because it was not found in the dictionary
                return IdPrefix.RemovePrefix(translatedvalue);
            }
            else
            {
                //return the translated value, because it WAS found in the dictionary
                return translatedvalue;
            }
        }
    }
}
