/*
 * Holds per-language translation tables read from resx-style XML streams, plus a map from event id
 * to alias read from a separate XML stream. AddTranslationResource keeps, for each data element,
 * the first text inside its value element, and stores the table under the culture's two-letter
 * language name. Translate looks an id up in that language's table, and GetEventAlias looks it up
 * in the alias map; both return null when nothing matches. LoadAliasesFromStream rebuilds the
 * alias map, and Clear empties both stores.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System;
using System.Globalization;

namespace UnifiedTranslation
{
    public class EventStandardTranslations
    {
        /// <summary>
        /// The outer key is the two-letter language name, so cultures such as en-US and en-GB share
        /// one table.
        /// </summary>
        Dictionary<string, Dictionary<string, string>> translationResources = new Dictionary<string, Dictionary<string, string>>(); // culture two letter ISO tag -> (alidKey -> valueString)  {en: {key -> "hello world", ...}, es: {key -> "hola mundo", ...}, ...}     /translations/metrics.en.resx, metrics.es.resx
        Dictionary<string, string> aliases = new Dictionary<string, string>(); // event id -> alias

        public string GetEventAlias(string eventId)
        {
            if (aliases.ContainsKey(eventId))
            {
                return aliases[eventId];
            }
            return null;
        }

        public string Translate(string eventId, CultureInfo language)
        {
            if (translationResources.ContainsKey(language.TwoLetterISOLanguageName))
            {
                Dictionary<string, string> resources = translationResources[language.TwoLetterISOLanguageName];
                string translation = null;
                // On a miss, TryGetValue leaves translation null, which becomes the result.
                resources.TryGetValue(eventId, out translation);
                return translation;
            }
            return null;
        }

        public void Clear()
        {
            translationResources.Clear();
            aliases.Clear();
        }

        public void AddTranslationResource(CultureInfo language, Stream resxFileStream)
        {
            
            // A fresh table is built on each call, so a second stream for the same language
            // replaces the earlier table rather than merging with it.
            Dictionary<string, string> resources = new Dictionary<string, string>();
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
                                // Each data element starts a new entry, and resetting checkValue
                                // drops the pending value of a previous entry whose value element
                                // held no text.
                                if (xmlReader.Name.Equals("data", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    key = xmlReader.GetAttribute("name");
                                    value = null;
                                    checkValue = false;
                                }
                                else if (xmlReader.Name.Equals("value", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // A value element only counts after a data name is known, so a
                                    // value element outside any data element is ignored.
                                    if (key != null && !checkValue)
                                    {
                                        checkValue = true;
                                    }
                                }
                                break;
                            }
                        case XmlNodeType.Text:
                            {
                                // Only the first text node after the value element is taken, and
                                // the key is then cleared, so any later text waits for the next
                                // data element. Example: <data name="k"><value>Hola</value></data>
                                // stores k -> "Hola".
                                if (key != null && checkValue)
                                {
                                    value = xmlReader.Value;
                                    resources[key] = value;
                                    key = null;
                                    value = null;
                                    checkValue = false;
                                }
                                break;
                            }
                    }

                }
            }

            // This assignment overwrites any table already stored for the same language.
            translationResources[language.TwoLetterISOLanguageName] = resources;
        }

        private void StoreAlias(string eventId, string alias, string definition)
        {
            // A null alias is stored as well, and a repeated event id keeps the last alias read.
            aliases[eventId] = alias;
        }

        public void LoadAliasesFromStream(Stream stream)
        {
            // Aliases from any earlier stream are dropped before this one is read.
            aliases.Clear();

            string attribute = "";
            string eventId = null;
            string eventStandardAlias = null;
            string eventDefinition = null;
            using (XmlReader reader = XmlReader.Create(stream))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                // Each Event element flushes the fields collected for the previous
                                // event, if it had an id, and then starts with empty fields.
                                if (reader.Name.Equals("Event"))
                                {
                                    if (eventId != null)
                                    {
                                        StoreAlias(eventId, eventStandardAlias, eventDefinition);
                                    }
                                    eventId = null;
                                    eventStandardAlias = null;
                                    eventDefinition = null;
                                }

                                // The name of the most recent element decides which field the next
                                // text node fills.
                                attribute = reader.Name;

                                break;
                            }
                        case XmlNodeType.Text:
                            {
                                // These names are matched case-sensitively, unlike the element
                                // names in the resx parsing.
                                if (attribute.Equals("ZalrevelEventId"))
                                    eventId = reader.Value;
                                if (attribute.Equals("Alias"))
                                    eventStandardAlias = reader.Value;
                                if (attribute.Equals("Definition"))
                                    eventDefinition = reader.Value;
                                break;
                            }
                    }
                }
                // The last event has no following Event element to flush it, so it is stored here.
                if (eventId != null)
                {
                    StoreAlias(eventId, eventStandardAlias, eventDefinition);
                }
            }
        }

    }
}
