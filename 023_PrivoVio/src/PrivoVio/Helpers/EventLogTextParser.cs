/*
 * Turns one log item into the display text lines shown for it, choosing a formatter by the kind of
 * element the item holds. Convert is the single entry point. The private Parse methods build text
 * from translations via ResourcesManager.LogFileInstance and from fixed English messages mapped to
 * AppResources. For drug and value events they also use event definitions found in a scenario file
 * or in the event library resolved through IoC. Most kinds give one line, while parameter value
 * items give one line per parameter.
 */
using System;
using System.Linq;
using System.Text;
using PrivoVio.Model;
using Dramevan.Shared;
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Helpers
{
    /// <summary>
    /// Responsible for binding the text to the log file item text. 
    /// </summary>
    public class EventLogTextParser 
    {
        /// <summary>
        /// Backing field for StaticEventLibrary; it is created on first read and, being static and
        /// never reset, kept for the life of the process.
        /// </summary>
        static EventLibrary staticEventLibrary;

        /// <summary>
        /// Convert the original log text to translated/nice looking text. 
        /// </summary>
        /// <param name="logelement"></param>
        /// <param name="isDetailedView"></param>
        /// <returns></returns>
        public static string[] Convert(AnyLogItemType logelement, ScenarioFile ScenarioFile = null, bool isDetailedView = false)
        {
            if (logelement == null)
                return null;

            // Dispatch follows the name of the element selected in the item. An unknown kind gives
            // the single line N/A, the scenario file is used only for events, and isDetailedView
            // only for comments.
            switch (logelement.ChoiceSelectedElement)
            { 
                case "Comment": 
                    return new string[] {ParseComment(logelement, isDetailedView)};

                case "InstructorFeedback":
                    return new string[] {ParseInstructorFeedback(logelement)};

                case "DrugEvent":
                    return new string[] { ParseDrugEvent(logelement)}; 

                case "ParameterValues":
                    return ParseParameterValues(logelement);

                case "event_":
                    return new string[]{ParseEvent(ScenarioFile, logelement)};

                case "FastForwardStart":
                    return new string[] { ParseFastForwardStart(logelement) }; 

                case "FastForwardStop":
                    return new string[] { ParseFastForwardStop(logelement) };

                case "InitialParameterValues":
                    return ParseInitialParameterValues(logelement);

                default: 
                    return new string[]{"N/A"};
            }
        }

        private static string ParseFastForwardStop(AnyLogItemType logelement)
        {
            return ResourcesManager.LogFileInstance.TryTranslate("FastForwardStopLogText");
        }

        private static string ParseFastForwardStart(AnyLogItemType logelement)
        {
            // The translated template receives the fast-forward seconds as its first format
            // argument.
            return String.Format(ResourcesManager.LogFileInstance.TryTranslate("FastForwardStartLogText"), logelement.FastForwardStart.Seconds);
        }

        /// <summary>
        /// Maps the fixed English recording messages to localized texts. Any other text, including
        /// null, gives an empty string, which the caller treats as no match.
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
        /// Recording messages take priority; only when none matches is the feedback translated
        /// together with its arguments.
        /// </summary>
        private static string ParseInstructorFeedback(AnyLogItemType value)
        {
            /* Parsing instructor feedback for SimulationView log items. */  
            string translation = ParseSimViewInstructorFeedback(value.InstructorFeedback.Feedback.PrimitiveValue);
            if (!string.IsNullOrEmpty(translation))
                return translation;
            /* Translate instructor feedback  */
            translation = ResourcesManager.LogFileInstance.TryTranslateInstructorFeedback(value.InstructorFeedback.Feedback.PrimitiveValue, value.InstructorFeedback.Arguments);
            
            return translation;
        }

        /// <summary>
        /// Builds the line as name, comma and space, route, space, dose, then an optional space and
        /// started or stopped text. The name is the alias when it is valid and non-empty, otherwise
        /// the translated drug id.
        /// </summary>
        private static string ParseDrugEvent(AnyLogItemType logelement)
        {
            var eventLibrary = IoC.Get<IEventLibrary>();

            var sb = new StringBuilder();
            if (logelement.DrugEvent.IsValidAlias && !string.IsNullOrEmpty(logelement.DrugEvent.Alias))
                sb.Append(logelement.DrugEvent.Alias);
            else
                sb.Append(ResourcesManager.LogFileInstance.TryTranslateDrugId(logelement.DrugEvent.DrugId));

            sb.Append(", ");
            sb.Append(ResourcesManager.LogFileInstance.TryTranslateRoute(logelement.DrugEvent.RouteEnumId));
            sb.Append(" ");

            string isoDose;
            // A dose recomputed from the ISO value takes priority over the stored DoseAndUnit
            // text. When neither applies no dose is added, though the space before it stays.
            if (CalculateDrugDoseFromIso(out isoDose, logelement, eventLibrary))
                sb.Append(isoDose); 
            else if (logelement.DrugEvent.IsValidDoseAndUnit)
                sb.Append(logelement.DrugEvent.DoseAndUnit);

            // The state is added only when Started is marked valid, so other items end right after
            // the dose.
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
        /// Method to calculate a drug dose when the dose is given in the old dosesrate format.
        /// This code is hardcoded to mg as the new dosesrate format is only supported for mg drugs.
        /// </summary>
        /// <returns>True if it can be calculated</returns>
        private static bool CalculateDrugDoseFromIso(out string doseIso, AnyLogItemType druglogElement, IEventLibrary eventLibrary)
        {
            // doseIso is empty whenever this method returns false.
            doseIso = String.Empty;

            if (!druglogElement.DrugEvent.IsValidDose_ISO) 
                return false;

            // Each failing guard returns false: no valid ISO dose, no library drug with the logged
            // id, no administration entry for the logged route, or no concentration on that entry.
            var sourdeDrugevent = eventLibrary.DrugsList.Where(x => x.DrugEvent.Id == druglogElement.DrugEvent.DrugId).FirstOrDefault();

            if (sourdeDrugevent == null)
                return false;

            var sourceDrugEventTypeAdmin = sourdeDrugevent.DrugEvent.DrugAdminCol.Where(x => x.RouteEnumId == druglogElement.DrugEvent.RouteEnumId).FirstOrDefault();

            if (sourceDrugEventTypeAdmin == null)
                return false;

            if (sourceDrugEventTypeAdmin.Concentration == null)
                return false; 

            // Converts back by dividing by the route's factor; for example, a Dose_ISO of 0.005
            // with a ConversionFactorToISO of 0.001 gives 5.
            var doseInOldDoseRateFormat = druglogElement.DrugEvent.Dose_ISO / sourceDrugEventTypeAdmin.DoseOrRate.ConversionFactorToISO;

            // For items marked as not in the scenario, the number before the first " mg" in
            // DoseAndUnit replaces the computed value, so "10 mg" yields 10. If that prefix is not
            // a number under the current culture, TryParse sets the value to 0.
            if (druglogElement.DrugEvent.IsValidNotInScenario && druglogElement.DrugEvent.NotInScenario && druglogElement.DrugEvent.DoseAndUnit.Contains(" mg"))
            {
                double.TryParse(druglogElement.DrugEvent.DoseAndUnit.Substring(0, druglogElement.DrugEvent.DoseAndUnit.IndexOf(" mg")), out doseInOldDoseRateFormat);
            }

            // A zero result makes the caller fall back to DoseAndUnit.
            if (0 == doseInOldDoseRateFormat)
                return false;

            // The number is formatted under the current culture and followed by a space and the
            // concentration's dividend unit, so 5 and mg give "5 mg".
            doseIso = doseInOldDoseRateFormat.ToString() + " " + sourceDrugEventTypeAdmin.Concentration.DividendUnit;

             return true;
        }

        /// <summary>
        /// Gives one line per parameter in collection order, each as translated id, colon, space
        /// and translated value; an empty collection gives an empty array.
        /// </summary>
        private static string[] ParseParameterValues(AnyLogItemType value)
        {
            var log = new string[value.ParameterValues.ParameterValueCol.Count];
            var i = 0;
            foreach (var parameter in value.ParameterValues.ParameterValueCol)
            {
                log[i++] = ResourcesManager.LogFileInstance.TryTranslateResponseId(parameter.ParamId) + ": " + ResourcesManager.LogFileInstance.TryTranslateResponseValue(parameter.ParamId, parameter.ParamValue);
            }
            return log;
        }

        /// <summary>
        /// Uses the same line format as ParseParameterValues, read from the initial values
        /// collection.
        /// </summary>
        private static string[] ParseInitialParameterValues(AnyLogItemType logelement)
        {
            string[] ret = new string[logelement.InitialParameterValues.ParameterValueCol.Count];

            int index = 0;

            foreach (var paramVal in logelement.InitialParameterValues.ParameterValueCol)
            {
                ret[index++] = ResourcesManager.LogFileInstance.TryTranslateResponseId(paramVal.ParamId) + ": " +
                    ResourcesManager.LogFileInstance.TryTranslateResponseValue(paramVal.ParamId, paramVal.ParamValue);
            }

            return ret;
        }

        /// <summary>
        /// Starts with the alias or the translated event id, then lists event values whose string
        /// form is not True or False. The first value follows a colon and the rest follow commas,
        /// so values True, 5 and 10 give the name, then ": " and the translations of 5 and 10
        /// joined by ", ".
        /// </summary>
        private static string ParseEvent(ScenarioFile scenarioFile, AnyLogItemType value)
        {
            var sb = new StringBuilder();
            if (value.event_.IsValidAlias && !string.IsNullOrEmpty(value.event_.Alias))
                sb.Append(value.event_.Alias);
            else
                sb.Append(ResourcesManager.LogFileInstance.TryTranslate(value.event_.EventId));

            var isFirstRow = true;
            
            foreach (var valueArgument in value.event_.EventValueCol)
            {
                if (valueArgument.ToString() != "True" && valueArgument.ToString() != "False")
                {
                    if (isFirstRow)
                    {
                        isFirstRow = false;
                        sb.Append(": ");
                    }
                    else
                        sb.Append(", ");
                    sb.Append(ResourcesManager.LogFileInstance.TryTranslateEventValue(value.event_.EventId, valueArgument));
                }
            }

            /* Add unit of measurement (uom) for the numerical event value.*/
            AnyViewItemType sourceEvent = null;
            //check first in scenario file
            if (scenarioFile != null)
            {
                // The scenario file's events are searched first, taking the first event whose id
                // matches.
                sourceEvent = scenarioFile.FilterScenarioEvents(string.Empty).Where(x => x.EventId(null) == value.event_.EventId).FirstOrDefault();
            }

            //check the library if not set or available in scenario file
            if (sourceEvent == null)
            {
                // Falls back to the event library from the IoC container when no scenario file was
                // given or it has no matching event.
                sourceEvent = IoC.Get<IEventLibrary>().EventsList.Where(x => x.EventId(null) == value.event_.EventId).FirstOrDefault();
            }

            // When no definition is found in either place, the text ends after the values with no
            // unit.
            if (sourceEvent != null)
            {
                AddEventSpecificData(sourceEvent, value, sb);                // The text is not extracted in this method as there is some specific logic for each type of events.
            }

            return sb.ToString();
        }

        /// <summary>
        /// Appends unit data from the event's definition; the switch picks the typed member
        /// matching the selected element, and kinds not listed add nothing.
        /// </summary>
        private static void AddEventSpecificData(AnyViewItemType sourceEvent, AnyLogItemType value, StringBuilder sb)
        {
            if (sourceEvent != null)
            {
                switch (sourceEvent.ChoiceSelectedElement)
                {
                    case "BoolEvent":
                        ParseValueEvent(sourceEvent.BoolEvent, sb); //As the bool event doesn't have any UOM this method doesn't do anything. It is there if this behavior changes. 
                        break;
                    case "DoubleEvent":
                        ParseValueEvent(sourceEvent.DoubleEvent, sb);
                        break;
                    case "EnumEvent":
                        ParseValueEvent(sourceEvent.EnumEvent, sb);
                        break;
                    case "IntEvent":
                        ParseValueEvent(sourceEvent.IntEvent, sb);
                        break;
                    case "event_":
                        ParseEvent_(sourceEvent.event_, sb);
                        break;
                    case "StringEvent":
                        ParseValueEvent(sourceEvent.StringEvent, sb);
                        break;
                    default:
                        break;
                }
            }
        }

        private static void ParseEvent_(IEventType iEventType, StringBuilder sb)
        {
        }

        /// <summary>
        /// The unit is appended only when marked valid, directly after the existing text with no
        /// separator added here.
        /// </summary>
        private static void ParseValueEvent(IValueEventType valueEvent, StringBuilder sb)
        {
            if (valueEvent.IsValidUnit)
                sb.Append(valueEvent.Unit);
        }

        /// <summary>
        /// Fixed SimView messages are returned as they are; other messages are translated with
        /// their arguments, and a null message yields an empty string. In the detailed view, a
        /// non-empty reporter other than DEBRIEFVIEWER is put in front as reporter, colon, space;
        /// the fixed messages never get this prefix.
        /// </summary>
        private static string ParseComment(AnyLogItemType value, bool isDetailedView = false)
        {
            string ret = ParseSimViewCommentMessage(value.Comment.Message != null ? value.Comment.Message.PrimitiveValue : null);
            if (!string.IsNullOrEmpty(ret))
                return ret;
            
            if (value.Comment.Message != null)
                ret = ResourcesManager.LogFileInstance.TryTranslateSessionWithArgs(value.Comment.Message.PrimitiveValue, value.Comment.Arguments);

            if (isDetailedView && !string.IsNullOrEmpty(value.Comment.Reporter) && value.Comment.Reporter != "DEBRIEFVIEWER")
                ret = value.Comment.Reporter + ": " + ret;

            return ret;
        }

        /// <summary>
        /// Maps the two fixed messages written when a log is created to localized texts; any other
        /// value, including null, gives an empty string.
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
        /// Creates one EventLibrary on first read and returns that same instance afterwards; the
        /// conversion methods above resolve their library through IoC instead.
        /// </summary>
        public static IEventLibrary StaticEventLibrary
        {
            get
            {
                if (staticEventLibrary == null)
                    staticEventLibrary = new EventLibrary();
                return staticEventLibrary;
            }

        }
    }
}
