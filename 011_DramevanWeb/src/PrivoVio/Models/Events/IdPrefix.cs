using System;
using System.Linq;

namespace SimDesigner.DataModels
{
    public static class IdPrefix
    {
        /// <summary>
        /// "Zalrevel.Event.Special." extends "Zalrevel.Event.", and "Zalrevel.Drug.Stop." extends
        /// "Zalrevel.Drug.". So special ids are also standard ids, and stop ids are also drug ids.
        /// </summary>
        public static readonly string ZalrevelResponse = "Zalrevel.Response.";
        public static readonly string ZalrevelEvent = "Zalrevel.Event.";
        public static readonly string CustomEvent = "Custom.Event.";
        public static readonly string ZalrevelEventSpecial = ZalrevelEvent + "Special.";
        public static readonly string ZalrevelDrug = "Zalrevel.Drug.";
        public static readonly string ZalrevelInfusionStopDrug = "Zalrevel.Drug.Stop.";

        // KEEP ZalrevelEventSpecial and ZalrevelEvent IN THE FIRST AND SECOND PLACE OR CHANGE OTHER CODE THAT RELIES ON IT!
        private static readonly string[] AllPrefixes = {ZalrevelEventSpecial, ZalrevelEvent, CustomEvent, ZalrevelInfusionStopDrug, ZalrevelDrug};

        /// <summary>
        /// Converts a special event id to its enum value
        /// </summary>
        public static SpecialEventId ToEnum(string id)
        {
            if (id.StartsWith(ZalrevelEventSpecial))
            {
                id = id.Substring(ZalrevelEventSpecial.Length);
            }

            // Ids without the special prefix are parsed as they stand. Enum.Parse is
            // case-sensitive here and throws ArgumentException for names not in SpecialEventId.
            return (SpecialEventId)Enum.Parse(typeof(SpecialEventId), id);
        }

        /// <summary>
        /// Removes the prefix from the event id.
        /// </summary>
        public static string RemovePrefix(string id)
        {
            // The first match wins, so longer prefixes come before the ones they extend:
            // "Zalrevel.Event.Special.X" strips to "X", not "Special.X".
            foreach (var prefix in AllPrefixes)
            {
                if (id.StartsWith(prefix))
                {
                    return id.Substring(prefix.Length);
                }
            }

            return id;
        }

        /// <summary>
        /// Checks if the event id have a valid prefix.
        /// </summary>
        /// <param name="id">The identifier of the event.</param>
        public static bool HasValidPrefix(string id)
        {
            foreach (var prefix in AllPrefixes)
            {
                if (id.StartsWith(prefix))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if the specified event id is standard event.
        /// </summary>
        public static bool IsStandardEvent(string id)
        {
            return id.StartsWith(ZalrevelEvent);
        }

        /// <summary>
        /// Checks if the specified event id is custom event.
        /// </summary>
        public static bool IsCustomEvent(string id)
        {
            // Blank ids are never custom. A null id throws in IsStandardEvent before the blank
            // check runs.
            return !IsStandardEvent(id) && !IsSpecialEvent(id) && !IsDrugEvent(id) && !string.IsNullOrWhiteSpace(id);
        }

        /// <summary>
        /// Checks if the specified event id is special event.
        /// </summary>
        public static bool IsSpecialEvent(string id)
        {
            return id.StartsWith(ZalrevelEventSpecial);
        }

        /// <summary>
        /// Checks if the specified event id is drug event.
        /// </summary>
        public static bool IsDrugEvent(string id)
        {
            return id.StartsWith(ZalrevelDrug);
        }

        /// <summary>
        /// Checks if the specified event id is infusion start drug event
        /// </summary>
        /// <param name="id">The identifier of the event</param>
        public static bool IsDrugStartEvent(string id)
        {
            // Stop ids share the drug prefix, hence the explicit exclusion.
            return id.StartsWith(ZalrevelDrug) && !IsDrugInfusionStopEvent(id);
        }

        /// <summary>
        /// Checks if the specified event id is infusion stop drug event
        /// </summary>
        /// <param name="id">The identifier of the event</param>
        public static bool IsDrugInfusionStopEvent(string id)
        {
            return id.StartsWith(ZalrevelInfusionStopDrug);
        }

        /// <summary>
        /// Converts infusion event to a infusion stop event
        /// </summary>
        /// <param name="id">The identifier of the event</param>
        public static string ConvertToInfusionStopEvent(string id)
        {
            // Expects a start id. Replace acts on every occurrence, so an existing stop id would
            // gain a second "Stop.".
            return id.Replace(ZalrevelDrug, ZalrevelInfusionStopDrug);
        }

        /// <summary>
        /// Converts infusion stop event back to a infusion event
        /// </summary>
        /// <param name="id">The identifier of the event</param>
        public static string ConvertFromInfusionStopEvent(string id)
        {
            // A plain drug id comes back unchanged.
            return id.Replace(ZalrevelInfusionStopDrug, ZalrevelDrug);
        }
    }
}
