/*
 * Turns one log item into display text, returned as an array of lines. Convert reads which element
 * the item holds and hands it to a matching parser. Most parsers return one line, while parameter
 * value items return one line per parameter. Text comes mainly from the log-file translations in
 * ResourcesManager.LogFileInstance, though a few fixed English messages are first mapped to
 * AppResources strings. Drug and event items also read dose and unit data from a lazily created
 * event library that every call shares; event items can read it from a given scenario file first.
 */
using System;
using System.Linq;
using System.Text;
using Dramevan.Shared;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;
using LiquidTechnologies.Runtime.Net40;
using PrivoVio.Model;

namespace PrivoVio.Helpers
{
    public class EventLogTextParser
    {
        /// <summary>
        /// Backing field for StaticEventLibrary; it stays null until the first read of that
        /// property and then holds one library for all later calls.
        /// </summary>
        private static PrivoVio.Model.EventLibrary staticEventLibrary;

        /// <summary>
        /// Returns null for a null item and a single "N/A" line for any element name not listed
        /// below. The scenario file is only used for "event_" items, and isDetailedView only
        /// affects comments.
        /// </summary>
        public static string[] Convert(AnyLogItemType logelement, ScenarioFile ScenarioFile = null, bool isDetailedView = false)
        {
            if (logelement == null)
                return null;

            switch (logelement.ChoiceSelectedElement)
            {
                case "Comment":
                    return new string[] { ParseComment(logelement, isDetailedView) };
                case "InstructorFeedback":
                    return new string[] { ParseInstructorFeedback(logelement) };
                case "DrugEvent":
                    return new string[] { ParseDrugEvent(logelement) };
                case "ParameterValues":
                    // One line per parameter, so an item with no parameters gives an empty array
                    // rather than null.
                    return ParseParameterValues(logelement);
                case "event_":
                    return new string[] { ParseEvent(ScenarioFile, logelement) };
                case "FastForwardStart":
                    return new string[] { ParseFastForwardStart(logelement) };
                case "FastForwardStop":
                    return new string[] { ParseFastForwardStop(logelement) };
                case "InitialParameterValues":
                    return ParseInitialParameterValues(logelement);
                default:
                    return new string[] { "N/A" };
            };
        }

        private static string ParseFastForwardStop(AnyLogItemType logelement)
        {
            return ResourcesManager.LogFileInstance.TryTranslate("FastForwardStopLogText");
        }

        private static string ParseFastForwardStart(AnyLogItemType logelement)
        {
            // The translated text is used as a format string, with the fast-forward length in
            // seconds as argument 0.
            return string.Format(ResourcesManager.LogFileInstance.TryTranslate("FastForwardStartLogText"), logelement.FastForwardStart.Seconds);
        }

        /// <summary>
        /// Maps four fixed recording messages to localized strings. Any other text, including null,
        /// falls to the default and gives an empty string, which the callers read as "no match".
        /// </summary>
        private static string ParseSimViewInstructorFeedback(string value)
        {
            switch (value)
            {
                case "Recording started":
                    return AppResources.RecordingStartedCommentText;
                case "Recording stopped":
                    return AppResources.RecordingStoppedCommentText;
                case "Recording paused":
                    return AppResources.RecordingPausedCommentText;
                case "Recording resumed":
                    return AppResources.RecordingResumedCommentText;
                default:
                    return "";
            }
        }

        /// <summary>
        /// A known recording message takes priority. Only when that lookup gives an empty string is
        /// the feedback text translated together with its arguments.
        /// </summary>
        private static string ParseInstructorFeedback(AnyLogItemType value)
        {
            var returnValue = ParseSimViewInstructorFeedback(value.InstructorFeedback.Feedback.PrimitiveValue);
            if (!string.IsNullOrEmpty(returnValue))
                return returnValue;

            returnValue = ResourcesManager.LogFileInstance.TryTranslateInstructorFeedback(value.InstructorFeedback.Feedback.PrimitiveValue, value.InstructorFeedback.Arguments);
            
            return returnValue;
        }


        /// <summary>
        /// Builds a line of the form name, route, dose and an optional started/stopped word. For
        /// example, alias "X", route text "IV" and dose "5 mg" give "X, IV 5 mg", followed by a
        /// space and the started or stopped text when that flag is set.
        /// </summary>
        private static string ParseDrugEvent(AnyLogItemType logelement)
        {

            // Drug data always comes from the shared static library here, never from a scenario
            // file.
            PrivoVio.Model.IEventLibrary scenarioevents = StaticEventLibrary;

            var sb = new StringBuilder();

            // The alias is used only when it is flagged valid and is not empty; otherwise the drug
            // id is translated.
            if (logelement.DrugEvent.IsValidAlias && !string.IsNullOrEmpty(logelement.DrugEvent.Alias))
                sb.Append(logelement.DrugEvent.Alias);
            else
                sb.Append(ResourcesManager.LogFileInstance.TryTranslateDrugId(logelement.DrugEvent.DrugId));

            sb.Append(", ");
            sb.Append(ResourcesManager.LogFileInstance.TryTranslateRoute(logelement.DrugEvent.RouteEnumId));
            sb.Append(" ");

            string doseIsoUnit;

            // The converted ISO dose takes priority, and the raw DoseAndUnit text is the fallback.
            // If neither is available, the line ends with the trailing space after the route.
            if (CalculateDrugDoseFromIso(out doseIsoUnit, logelement, scenarioevents))
                sb.Append(doseIsoUnit);
            else if (logelement.DrugEvent.IsValidDoseAndUnit)
                sb.Append(logelement.DrugEvent.DoseAndUnit);

            // The started/stopped word is added only when the flag is valid; true adds the started
            // text and false adds the stopped text.
            if (logelement.DrugEvent.IsValidStarted)
            {
                sb.Append(" ");
                if (logelement.DrugEvent.Started)
                    sb.Append(ResourcesManager.LogFileInstance.TryTranslate("DrugAdministrationStartedText"));
                else
                    sb.Append(ResourcesManager.LogFileInstance.TryTranslate("DrugAdministrationStoppedText"));
            }


            return sb.ToString();
        }

        /// <summary>
        /// Tries to express the logged ISO dose in the scenario's dose unit. It returns false and
        /// leaves an empty string when the ISO dose is not valid, the drug id is not in the
        /// library, no administration entry has the same route, that entry has no concentration, or
        /// the result is exactly zero.
        /// </summary>
        private static bool CalculateDrugDoseFromIso(out string doseIso, AnyLogItemType druglogElement,
            PrivoVio.Model.IEventLibrary eventLibrary)
        {
            doseIso = string.Empty;

            if (!druglogElement.DrugEvent.IsValidDose_ISO)
                return false;

            // Only the first library drug with a matching id is used.
            var drugEvent = eventLibrary.DrugsList.Where(x => x.DrugEvent.Id == druglogElement.DrugEvent.DrugId).FirstOrDefault();

            if (drugEvent == null)
                return false;

            var drugAdmin = drugEvent.DrugEvent.DrugAdminCol.Where(x => x.RouteEnumId == druglogElement.DrugEvent.RouteEnumId).FirstOrDefault();

            if (drugAdmin == null)
                return false;

            if (drugAdmin.Concentration == null)
                return false;

            // Divides by the dose's ISO conversion factor. For example, an ISO dose of 0.005 with
            // a factor of 0.001 gives 5, which is later printed as "5 " followed by the
            // concentration's dividend unit.
            var doseIsoFromScenario = druglogElement.DrugEvent.Dose_ISO / drugAdmin.DoseOrRate.ConversionFactorToISO;

            // For drugs flagged as not in the scenario, the number before " mg" in DoseAndUnit
            // replaces the converted value, so "2.5 mg/kg" gives 2.5. double.TryParse uses the
            // current culture and sets the value to 0 when parsing fails, which makes the method
            // return false below.
            if (druglogElement.DrugEvent.IsValidNotInScenario && druglogElement.DrugEvent.NotInScenario)
            {
                if (druglogElement.DrugEvent.DoseAndUnit.Contains(" mg"))
                {
                    var c = druglogElement.DrugEvent.DoseAndUnit.Substring(0, druglogElement.DrugEvent.DoseAndUnit.IndexOf(" mg"));
                    double.TryParse(c, out doseIsoFromScenario);
                }

            }

            // This is an exact comparison with zero, so any non-zero result, however small, is
            // accepted as a dose.
            if (0.0 == doseIsoFromScenario)
                return false;
            doseIso = doseIsoFromScenario + " " + drugAdmin.Concentration.DividendUnit.ToString();

            return true;

        }

        /// <summary>
        /// Produces one "name: value" line per parameter, with both parts translated by parameter
        /// id. The array is sized from Count and filled in enumeration order.
        /// </summary>
        private static string[] ParseParameterValues(AnyLogItemType value)
        {
            var returnParameterValues = new string[value.ParameterValues.ParameterValueCol.Count];

            var i = 0;
            foreach (var item in value.ParameterValues.ParameterValueCol)
            {
                returnParameterValues[i++] = ResourcesManager.LogFileInstance.TryTranslateResponseId(item.ParamId) + ": " +
                    ResourcesManager.LogFileInstance.TryTranslateResponseValue(item.ParamId, item.ParamValue);
            }
            
            return returnParameterValues;
        }

        /// <summary>
        /// Uses the same "name: value" format as ParseParameterValues, but reads the initial
        /// parameter collection.
        /// </summary>
        private static string[] ParseInitialParameterValues(AnyLogItemType logelement)
        {
            var returnParameterValues = new string[logelement.InitialParameterValues.ParameterValueCol.Count];

            var i = 0;
            foreach (var item in logelement.InitialParameterValues.ParameterValueCol)
            {
                returnParameterValues[i++] = ResourcesManager.LogFileInstance.TryTranslateResponseId(item.ParamId) + ": " +
                    ResourcesManager.LogFileInstance.TryTranslateResponseValue(item.ParamId, item.ParamValue);
            }
            
            return returnParameterValues;
        }

        /// <summary>
        /// Builds the event name, then appends its non-boolean values, with ": " before the first
        /// value and ", " between later ones. For example, the values True, 3 and 4 give "Name: t3,
        /// t4", where t3 and t4 are the translated values. A unit from the event's definition may
        /// follow.
        /// </summary>
        private static string ParseEvent(ScenarioFile scenarioFile, AnyLogItemType value)
        {
            var sb = new StringBuilder();

            if (value.event_.IsValidAlias && !string.IsNullOrEmpty(value.event_.Alias))
                sb.Append(value.event_.Alias);
            else
                sb.Append(ResourcesManager.LogFileInstance.TryTranslate(value.event_.EventId));


            var firstParameter = true;

            foreach (var item in value.event_.EventValueCol)
            {

                // Values whose text is exactly "True" or "False" are left out of the line.
                if (item.ToString() != "True" && item.ToString() != "False")
                {
                    if (firstParameter)
                    {
                        firstParameter = false;
                        sb.Append(": ");
                    }
                    else
                        sb.Append(", ");

                    sb.Append(ResourcesManager.LogFileInstance.TryTranslateEventValue(value.event_.EventId, item));
                }
            }

            // The scenario file's events are searched first, using an empty filter; the static
            // library is searched only when the scenario has no event with that id or no scenario
            // file was given.
            AnyViewItemType sourceEvent = null;
            if (scenarioFile != null)
                sourceEvent = scenarioFile.FilterScenarioEvents(string.Empty).Where(x => x.EventId() == value.event_.EventId).FirstOrDefault();

            if (sourceEvent == null)
                sourceEvent = StaticEventLibrary.EventsList.Where(x => x.EventId() == value.event_.EventId).FirstOrDefault();


            // Any unit is appended straight after the last value, with no separator.
            if (sourceEvent != null)
                AddEventSpecificData(sourceEvent, value, sb);
            return sb.ToString();
        }

        /// <summary>
        /// Only the value event kinds (bool, int, double, enum and string) can add text, namely
        /// their unit. A nested "event_" goes to ParseEvent_, which appends nothing, and other
        /// kinds add nothing.
        /// </summary>
        private static void AddEventSpecificData(AnyViewItemType sourceEvent, AnyLogItemType value, StringBuilder sb)
        {
            if (sourceEvent != null)
                switch (sourceEvent.ChoiceSelectedElement)
                {
                    case "BoolEvent":
                        ParseValueEvent(sourceEvent.BoolEvent, sb);
                        break;
                    case "IntEvent":
                        ParseValueEvent(sourceEvent.IntEvent, sb);
                        break;
                    case "DoubleEvent":
                        ParseValueEvent(sourceEvent.DoubleEvent, sb);
                        break;
                    case "EnumEvent":
                        ParseValueEvent(sourceEvent.EnumEvent, sb);
                        break;
                    case "StringEvent":
                        ParseValueEvent(sourceEvent.StringEvent, sb);
                        break;
                    case "event_":
                        ParseEvent_(sourceEvent.event_, sb);
                        break;
                    default:
                        break;
                }
        }

        private static void ParseEvent_(IEventType iEventType, StringBuilder sb)
        {
        }

        /// <summary>
        /// Appends the unit only when it is flagged valid.
        /// </summary>
        private static void ParseValueEvent(IValueEventType valueEvent, StringBuilder sb)
        {
            if (valueEvent.IsValidUnit)
            {
                sb.Append(valueEvent.Unit);
            }
        }

        /// <summary>
        /// A known fixed message takes priority; otherwise the message is translated with its
        /// arguments. With a null Message the result stays an empty string. In detailed view, a
        /// non-empty reporter other than "DEBRIEFVIEWER" is prefixed as "Reporter: ".
        /// </summary>
        private static string ParseComment(AnyLogItemType value, bool isDetailedView = false)
        {
            var returnValue = ParseSimViewCommentMessage(value.Comment.Message != null ? value.Comment.Message.PrimitiveValue : null);
            if (!string.IsNullOrEmpty(returnValue))
                return returnValue;

            if (value.Comment.Message != null)
                returnValue = ResourcesManager.LogFileInstance.TryTranslateSessionWithArgs(value.Comment.Message.PrimitiveValue, value.Comment.Arguments);

            if (isDetailedView && !String.IsNullOrEmpty(value.Comment.Reporter) && value.Comment.Reporter != "DEBRIEFVIEWER")
            {
                returnValue = value.Comment.Reporter + ": " + returnValue;
            }

            return returnValue;
        }

        /// <summary>
        /// A null value matches no case and returns an empty string, the same as any unknown text.
        /// </summary>
        private static string ParseSimViewCommentMessage(string value)
        {
            switch (value)
            {
                case "Log file created":
                    return AppResources.LogFileCreatedCommentText;
                case "Add new logitems to the log by hovering these logitems":
                    return AppResources.LogFileInstructionCommentText;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Creates the EventLibrary on the first read and returns that same instance every time
        /// afterwards.
        /// </summary>
        public static PrivoVio.Model.IEventLibrary StaticEventLibrary
        {
            get
            {
                if (staticEventLibrary == null)
                {
                    staticEventLibrary = new PrivoVio.Model.EventLibrary();
                }
                return staticEventLibrary;
            }
        }
    }
}
