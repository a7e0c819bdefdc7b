/*
 * Classifies and rewrites string ids by their dotted prefixes. RemovePrefix and HasValidPrefix
 * scan one ordered array in which each longer prefix comes before the shorter prefix it extends,
 * so the most specific match wins. The Is checks each test a single prefix, and the Convert
 * methods swap the drug prefix for the infusion-stop prefix and back.
 */
using System;

namespace SimDesigner.DataModels
{
    public static class IdPrefix
    {
        public static readonly string ZalrevelResponse = "Zalrevel.Response.";
        public static readonly string ZalrevelEvent = "Zalrevel.Event.";
        public static readonly string CustomEvent = "Custom.Event.";
        public static readonly string ZalrevelEventSpecial = "Zalrevel.Event.Special.";
        public static readonly string ZalrevelDrug = "Zalrevel.Drug.";
        public static readonly string ZalrevelInfusionStopDrug = "Zalrevel.Drug.Stop.";
        /// <summary>
        /// The order matters: the special prefix must precede the plain event prefix it extends, or
        /// a special id would become "Special.Timer" instead of "Timer". The same holds for stop
        /// before drug. The response prefix is not in this array, so RemovePrefix leaves response
        /// ids whole.
        /// </summary>
        private static readonly string[] AllPrefixes = { ZalrevelEventSpecial, ZalrevelEvent, CustomEvent, ZalrevelInfusionStopDrug, ZalrevelDrug };

        /// <summary>
        /// Strips the special prefix if present, then parses case-sensitively; a special-prefixed
        /// "Timer" or a bare "Timer" both yield SpecialEventId.Timer. An unknown name makes
        /// Enum.Parse throw.
        /// </summary>
        public static SpecialEventId ToEnum(string id)
        {
            if (id.StartsWith(ZalrevelEventSpecial))
            {
                id = id.Substring(ZalrevelEventSpecial.Length);
            }
            return (SpecialEventId)Enum.Parse(typeof(SpecialEventId), id, false);
        }

        /// <summary>
        /// Removes any prefix that is part of ID element prefixes
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string RemovePrefix(string id)
        {
            // Returns after the first match, so at most one prefix is removed.
            foreach (string prefix in AllPrefixes)
            {
                if (id.StartsWith(prefix))
                {
                    return id.Substring(prefix.Length);
                }
            }

            return id;
        }

        /// <summary>
        /// True when any prefix in the array matches; response ids count as not valid here.
        /// </summary>
        public static bool HasValidPrefix(string id)
        {
            foreach (string prefix in AllPrefixes)
            {
                if (id.StartsWith(prefix))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Special ids also start with the plain event prefix, so this returns true for them as
        /// well.
        /// </summary>
        public static bool IsStandardEvent(string id)
        {
            return id.StartsWith(ZalrevelEvent);
        }

        /// <summary>
        /// Custom means any non-blank id that is not standard, special or drug. The custom-event
        /// prefix itself is never checked, so response ids and unprefixed names also count.
        /// </summary>
        public static bool IsCustomEvent(string id)
        {
            return !IsStandardEvent(id) && !IsSpecialEvent(id) && !IsDrugEvent(id) && !string.IsNullOrWhiteSpace(id);
        }

        public static bool IsSpecialEvent(string id)
        {
            return id.StartsWith(ZalrevelEventSpecial);
        }

        /// <summary>
        /// Infusion-stop ids also pass, since their prefix extends the drug prefix.
        /// </summary>
        public static bool IsDrugEvent(string id)
        {
            return id.StartsWith(ZalrevelDrug);
        }

        /// <summary>
        /// Checks if the id is a drug start or bolus event
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool IsDrugStartEvent(string id)
        {
            // Stop ids share the drug prefix, so they have to be ruled out explicitly.
            return id.StartsWith(ZalrevelDrug) && !IsDrugInfusionStopEvent(id);
        }

        public static bool IsDrugInfusionStopEvent(string id)
        {
            return id.StartsWith(ZalrevelInfusionStopDrug);
        }

        /// <summary>
        /// Replace swaps every occurrence anywhere in the string. Given an id that is already a
        /// stop id, the drug prefix inside it matches too and a second "Stop." segment is added.
        /// </summary>
        public static string ConvertToInfusionStopEvent(string id)
        {
            return id.Replace(ZalrevelDrug, ZalrevelInfusionStopDrug);
        }

        /// <summary>
        /// Reverses the conversion above; ids without the stop prefix come back unchanged.
        /// </summary>
        public static string ConvertFromInfusionStopEvent(string id)
        {
            return id.Replace(ZalrevelInfusionStopDrug, ZalrevelDrug);
        }
    }
}
