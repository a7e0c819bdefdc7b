using System.Globalization;
using System.Resources;

namespace Dramevan.Shared
{
    /// <summary>
    /// The viewer's texts (AppResources.resx, embedded as Dramevan.Shared.AppResources.resources).
    /// </summary>
    public class AppResources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal AppResources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Dramevan.Shared.AppResources", typeof(AppResources).Assembly);
                }

                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string DebriefViewerIsDirtyMessage
        {
            get { return ResourceManager.GetString("DebriefViewerIsDirtyMessage", resourceCulture); }
        }

        public static string DebriefViewerTab_EventLogs
        {
            get { return ResourceManager.GetString("DebriefViewerTab_EventLogs", resourceCulture); }
        }

        public static string DebriefViewerTab_Simulation
        {
            get { return ResourceManager.GetString("DebriefViewerTab_Simulation", resourceCulture); }
        }

        public static string DeleteLogItemDialogMessage
        {
            get { return ResourceManager.GetString("DeleteLogItemDialogMessage", resourceCulture); }
        }

        public static string DeleteLogItemDialogTitle
        {
            get { return ResourceManager.GetString("DeleteLogItemDialogTitle", resourceCulture); }
        }

        public static string DialogViewNoButtonText
        {
            get { return ResourceManager.GetString("DialogViewNoButtonText", resourceCulture); }
        }

        public static string DialogViewOKButtonText
        {
            get { return ResourceManager.GetString("DialogViewOKButtonText", resourceCulture); }
        }

        public static string DialogViewYesButtonText
        {
            get { return ResourceManager.GetString("DialogViewYesButtonText", resourceCulture); }
        }

        public static string EventViewUnsetText
        {
            get { return ResourceManager.GetString("EventViewUnsetText", resourceCulture); }
        }

        public static string Exit
        {
            get { return ResourceManager.GetString("Exit", resourceCulture); }
        }

        public static string File
        {
            get { return ResourceManager.GetString("File", resourceCulture); }
        }

        public static string FullReport_BlsResults_Column_Title
        {
            get { return ResourceManager.GetString("FullReport_BlsResults_Column_Title", resourceCulture); }
        }

        public static string LicenseMissingOnSave
        {
            get { return ResourceManager.GetString("LicenseMissingOnSave", resourceCulture); }
        }

        public static string LicenseMissingOnSaveTitle
        {
            get { return ResourceManager.GetString("LicenseMissingOnSaveTitle", resourceCulture); }
        }

        public static string LogFileCreatedCommentText
        {
            get { return ResourceManager.GetString("LogFileCreatedCommentText", resourceCulture); }
        }

        public static string LogFileInstructionCommentText
        {
            get { return ResourceManager.GetString("LogFileInstructionCommentText", resourceCulture); }
        }

        public static string LogItemDialogViewAddButton
        {
            get { return ResourceManager.GetString("LogItemDialogViewAddButton", resourceCulture); }
        }

        public static string LogItemDialogViewCancelButton
        {
            get { return ResourceManager.GetString("LogItemDialogViewCancelButton", resourceCulture); }
        }

        public static string LogItemDialogViewSaveButton
        {
            get { return ResourceManager.GetString("LogItemDialogViewSaveButton", resourceCulture); }
        }

        public static string LogViewDefaultManikinUsedText
        {
            get { return ResourceManager.GetString("LogViewDefaultManikinUsedText", resourceCulture); }
        }

        public static string LogViewDefaultScenarioNameUsedText
        {
            get { return ResourceManager.GetString("LogViewDefaultScenarioNameUsedText", resourceCulture); }
        }

        public static string LogViewHPCPRTabHeaderTitle
        {
            get { return ResourceManager.GetString("LogViewHPCPRTabHeaderTitle", resourceCulture); }
        }

        public static string LogViewRQITTabHeaderTitle
        {
            get { return ResourceManager.GetString("LogViewRQITTabHeaderTitle", resourceCulture); }
        }

        public static string LogViewScoreCardTabHeaderTitle
        {
            get { return ResourceManager.GetString("LogViewScoreCardTabHeaderTitle", resourceCulture); }
        }

        public static string OpenMenuItem
        {
            get { return ResourceManager.GetString("OpenMenuItem", resourceCulture); }
        }

        public static string Preloader_LoadingText
        {
            get { return ResourceManager.GetString("Preloader_LoadingText", resourceCulture); }
        }

        public static string Save
        {
            get { return ResourceManager.GetString("Save", resourceCulture); }
        }

        public static string SaveAs
        {
            get { return ResourceManager.GetString("SaveAs", resourceCulture); }
        }

        public static string SimViewer_OpenFileText
        {
            get { return ResourceManager.GetString("SimViewer_OpenFileText", resourceCulture); }
        }

        public static string SimViewer_UnsavedChangesDialogTitle
        {
            get { return ResourceManager.GetString("SimViewer_UnsavedChangesDialogTitle", resourceCulture); }
        }

        public static string SimulationActivityFetchErrorMessage
        {
            get { return ResourceManager.GetString("SimulationActivityFetchErrorMessage", resourceCulture); }
        }

        public static string SimulationOriginalEventLogLoadErrorMessage
        {
            get { return ResourceManager.GetString("SimulationOriginalEventLogLoadErrorMessage", resourceCulture); }
        }

        public static string SimulationReport_Instructors
        {
            get { return ResourceManager.GetString("SimulationReport_Instructors", resourceCulture); }
        }

        public static string SimulationReport_ScenarioName
        {
            get { return ResourceManager.GetString("SimulationReport_ScenarioName", resourceCulture); }
        }

        public static string SimulationReport_ServerName
        {
            get { return ResourceManager.GetString("SimulationReport_ServerName", resourceCulture); }
        }

        public static string SimulationReport_SimulationDateAndTime
        {
            get { return ResourceManager.GetString("SimulationReport_SimulationDateAndTime", resourceCulture); }
        }

        public static string SimulationReport_SimulationName
        {
            get { return ResourceManager.GetString("SimulationReport_SimulationName", resourceCulture); }
        }

        public static string SimulationReport_SimulatorType
        {
            get { return ResourceManager.GetString("SimulationReport_SimulatorType", resourceCulture); }
        }

        public static string SimulationReport_Students
        {
            get { return ResourceManager.GetString("SimulationReport_Students", resourceCulture); }
        }

        public static string SimulationScenarioPatientLoadErrorMessage
        {
            get { return ResourceManager.GetString("SimulationScenarioPatientLoadErrorMessage", resourceCulture); }
        }

        public static string ValidationErrorMessageMustBeWithinRange
        {
            get { return ResourceManager.GetString("ValidationErrorMessageMustBeWithinRange", resourceCulture); }
        }

        public static string ValidationErrorMessageTimeWithinRecordingTime
        {
            get { return ResourceManager.GetString("ValidationErrorMessageTimeWithinRecordingTime", resourceCulture); }
        }

        public static string ValidationErrorMessageValueIsRequired
        {
            get { return ResourceManager.GetString("ValidationErrorMessageValueIsRequired", resourceCulture); }
        }

        public static string DrugEventAppearanceViewModel_dose
        {
            get { return ResourceManager.GetString("DrugEventAppearanceViewModel_dose", resourceCulture); }
        }

        public static string LogViewBLSResultOverallScorePerformaceLevelTooltip
        {
            get { return ResourceManager.GetString("LogViewBLSResultOverallScorePerformaceLevelTooltip", resourceCulture); }
        }

        public static string LogViewBLSResultTabHeaderTitle
        {
            get { return ResourceManager.GetString("LogViewBLSResultTabHeaderTitle", resourceCulture); }
        }

        public static string LogViewBLSResultTabHeaderTitle_SkillReporter
        {
            get { return ResourceManager.GetString("LogViewBLSResultTabHeaderTitle_SkillReporter", resourceCulture); }
        }

        public static string RecordingPausedCommentText
        {
            get { return ResourceManager.GetString("RecordingPausedCommentText", resourceCulture); }
        }

        public static string RecordingResumedCommentText
        {
            get { return ResourceManager.GetString("RecordingResumedCommentText", resourceCulture); }
        }

        public static string RecordingStartedCommentText
        {
            get { return ResourceManager.GetString("RecordingStartedCommentText", resourceCulture); }
        }

        public static string RecordingStoppedCommentText
        {
            get { return ResourceManager.GetString("RecordingStoppedCommentText", resourceCulture); }
        }
    }
}
