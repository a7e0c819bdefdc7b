// The viewer's texts (missing from the first commit): AppResources.resx, embedded as Dramevan.Shared.AppResources.resources,
// read through this class as the resx designer's class reads them (neutral, English).
using System.Globalization;
using System.Resources;

namespace Dramevan.Shared
{
    public class AppResources
    {
        private static ResourceManager resourceMan;

        internal AppResources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Dramevan.Shared.AppResources", typeof(AppResources).Assembly)); }
        }

        public static CultureInfo Culture { get; set; }


        public static string AdjustCameraPositionDialogTitleText
        {
            get { return ResourceManager.GetString("AdjustCameraPositionDialogTitleText", Culture); }
        }

        public static string CameraPositionsMaximumAmountMessageText
        {
            get { return ResourceManager.GetString("CameraPositionsMaximumAmountMessageText", Culture); }
        }

        public static string CameraPositionsMaximumAmountMessageTitle
        {
            get { return ResourceManager.GetString("CameraPositionsMaximumAmountMessageTitle", Culture); }
        }

        public static string CamerasInitializingInfoMessage
        {
            get { return ResourceManager.GetString("CamerasInitializingInfoMessage", Culture); }
        }

        public static string DebriefView_ErrorOccurredMessage
        {
            get { return ResourceManager.GetString("DebriefView_ErrorOccurredMessage", Culture); }
        }

        public static string DebriefViewerBusySavingFilesMessage
        {
            get { return ResourceManager.GetString("DebriefViewerBusySavingFilesMessage", Culture); }
        }

        public static string DebriefViewerIsDirtyMessage
        {
            get { return ResourceManager.GetString("DebriefViewerIsDirtyMessage", Culture); }
        }

        public static string DeleteLogItemDialogMessage
        {
            get { return ResourceManager.GetString("DeleteLogItemDialogMessage", Culture); }
        }

        public static string DeleteLogItemDialogTitle
        {
            get { return ResourceManager.GetString("DeleteLogItemDialogTitle", Culture); }
        }

        public static string DialogViewNoButtonText
        {
            get { return ResourceManager.GetString("DialogViewNoButtonText", Culture); }
        }

        public static string DialogViewOKButtonText
        {
            get { return ResourceManager.GetString("DialogViewOKButtonText", Culture); }
        }

        public static string DialogViewYesButtonText
        {
            get { return ResourceManager.GetString("DialogViewYesButtonText", Culture); }
        }

        public static string DrugEventAppearanceViewModel_dose
        {
            get { return ResourceManager.GetString("DrugEventAppearanceViewModel_dose", Culture); }
        }

        public static string EcoHubUploadInternalErrorMessage
        {
            get { return ResourceManager.GetString("EcoHubUploadInternalErrorMessage", Culture); }
        }

        public static string EcoHubUploadNoNetworkMessage
        {
            get { return ResourceManager.GetString("EcoHubUploadNoNetworkMessage", Culture); }
        }

        public static string EcoHubUploadSuccessMessage
        {
            get { return ResourceManager.GetString("EcoHubUploadSuccessMessage", Culture); }
        }

        public static string EventViewUnsetText
        {
            get { return ResourceManager.GetString("EventViewUnsetText", Culture); }
        }

        public static string ExportPDFSaveMessage
        {
            get { return ResourceManager.GetString("ExportPDFSaveMessage", Culture); }
        }

        public static string FilesHasBeenSavedMessage
        {
            get { return ResourceManager.GetString("FilesHasBeenSavedMessage", Culture); }
        }

        public static string GenericMediaSourceConnectionErrorMessage
        {
            get { return ResourceManager.GetString("GenericMediaSourceConnectionErrorMessage", Culture); }
        }

        public static string HPCPRAveragePausePerformanceText
        {
            get { return ResourceManager.GetString("HPCPRAveragePausePerformanceText", Culture); }
        }

        public static string HPCPRCCFScoreMinimumText
        {
            get { return ResourceManager.GetString("HPCPRCCFScoreMinimumText", Culture); }
        }

        public static string HPCPRCPRScoreMinimumText
        {
            get { return ResourceManager.GetString("HPCPRCPRScoreMinimumText", Culture); }
        }

        public static string HPCPRChestCompressionFractionPerformanceText
        {
            get { return ResourceManager.GetString("HPCPRChestCompressionFractionPerformanceText", Culture); }
        }

        public static string HPCPRDoNowHeaderText
        {
            get { return ResourceManager.GetString("HPCPRDoNowHeaderText", Culture); }
        }

        public static string HPCPRFirstCompTimePerformanceText
        {
            get { return ResourceManager.GetString("HPCPRFirstCompTimePerformanceText", Culture); }
        }

        public static string HPCPRLongestPausePerformanceText
        {
            get { return ResourceManager.GetString("HPCPRLongestPausePerformanceText", Culture); }
        }

        public static string HPCPRPrimaryAdviceCompressDeeper
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceCompressDeeper", Culture); }
        }

        public static string HPCPRPrimaryAdviceCompressionRateHigh
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceCompressionRateHigh", Culture); }
        }

        public static string HPCPRPrimaryAdviceCompressionRateLow
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceCompressionRateLow", Culture); }
        }

        public static string HPCPRPrimaryAdviceCompressionTooDeep
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceCompressionTooDeep", Culture); }
        }

        public static string HPCPRPrimaryAdviceFlowFraction
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceFlowFraction", Culture); }
        }

        public static string HPCPRPrimaryAdviceHandPosition
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceHandPosition", Culture); }
        }

        public static string HPCPRPrimaryAdviceIncompleteRelease
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceIncompleteRelease", Culture); }
        }

        public static string HPCPRPrimaryAdviceNone
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceNone", Culture); }
        }

        public static string HPCPRPrimaryAdviceVentilationVolumeHigh
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceVentilationVolumeHigh", Culture); }
        }

        public static string HPCPRPrimaryAdviceVentilationVolumeLow
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceVentilationVolumeLow", Culture); }
        }

        public static string HPCPRPrimaryAdviceVentilationsPerMinuteFew
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceVentilationsPerMinuteFew", Culture); }
        }

        public static string HPCPRPrimaryAdviceVentilationsPerMinuteMany
        {
            get { return ResourceManager.GetString("HPCPRPrimaryAdviceVentilationsPerMinuteMany", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorCompressDeeper
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorCompressDeeper", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorCompressionRateHigh
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorCompressionRateHigh", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorCompressionRateLow
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorCompressionRateLow", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorCompressionTooDeep
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorCompressionTooDeep", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorFlowFraction
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorFlowFraction", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorHandPosition
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorHandPosition", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorIncompleteRelease
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorIncompleteRelease", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorNone
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorNone", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorVentilationVolumeHigh
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorVentilationVolumeHigh", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorVentilationVolumeLow
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorVentilationVolumeLow", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorVentilationsPerMinuteFew
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorVentilationsPerMinuteFew", Culture); }
        }

        public static string HPCPRPrimaryScoreContributorVentilationsPerMinuteMany
        {
            get { return ResourceManager.GetString("HPCPRPrimaryScoreContributorVentilationsPerMinuteMany", Culture); }
        }

        public static string HPCPRSOIEventNotFoundText
        {
            get { return ResourceManager.GetString("HPCPRSOIEventNotFoundText", Culture); }
        }

        public static string HPCPRShocksTablePerformanceText
        {
            get { return ResourceManager.GetString("HPCPRShocksTablePerformanceText", Culture); }
        }

        public static string HPCPRShocksTablePeriShockColumnHeaderText
        {
            get { return ResourceManager.GetString("HPCPRShocksTablePeriShockColumnHeaderText", Culture); }
        }

        public static string HPCPRShocksTablePostShockColumnHeaderText
        {
            get { return ResourceManager.GetString("HPCPRShocksTablePostShockColumnHeaderText", Culture); }
        }

        public static string HPCPRShocksTablePreShockColumnHeaderText
        {
            get { return ResourceManager.GetString("HPCPRShocksTablePreShockColumnHeaderText", Culture); }
        }

        public static string HPCPRStartDidNotPassText
        {
            get { return ResourceManager.GetString("HPCPRStartDidNotPassText", Culture); }
        }

        public static string HPCPRStartPageCPRScoreText
        {
            get { return ResourceManager.GetString("HPCPRStartPageCPRScoreText", Culture); }
        }

        public static string HPCPRStartPageChestCompressionScoreText
        {
            get { return ResourceManager.GetString("HPCPRStartPageChestCompressionScoreText", Culture); }
        }

        public static string HPCPRStartPassedText
        {
            get { return ResourceManager.GetString("HPCPRStartPassedText", Culture); }
        }

        public static string HPCPRSummaryPageYourSummaryTitleText
        {
            get { return ResourceManager.GetString("HPCPRSummaryPageYourSummaryTitleText", Culture); }
        }

        public static string HPCPRSummaryReportPrintVerionTitle
        {
            get { return ResourceManager.GetString("HPCPRSummaryReportPrintVerionTitle", Culture); }
        }

        public static string HPCPRTargetHeaderText
        {
            get { return ResourceManager.GetString("HPCPRTargetHeaderText", Culture); }
        }

        public static string HPCPRWeakestSkillDetailText
        {
            get { return ResourceManager.GetString("HPCPRWeakestSkillDetailText", Culture); }
        }

        public static string HPCPRWizardYourPerformanceText
        {
            get { return ResourceManager.GetString("HPCPRWizardYourPerformanceText", Culture); }
        }

        public static string ImportCPRCardDataErrorMessage
        {
            get { return ResourceManager.GetString("ImportCPRCardDataErrorMessage", Culture); }
        }

        public static string LicenseMissingOnRecording
        {
            get { return ResourceManager.GetString("LicenseMissingOnRecording", Culture); }
        }

        public static string LicenseMissingOnRecordingTitle
        {
            get { return ResourceManager.GetString("LicenseMissingOnRecordingTitle", Culture); }
        }

        public static string LicenseMissingOnSave
        {
            get { return ResourceManager.GetString("LicenseMissingOnSave", Culture); }
        }

        public static string LicenseMissingOnSaveTitle
        {
            get { return ResourceManager.GetString("LicenseMissingOnSaveTitle", Culture); }
        }

        public static string LiveSynchingMessage
        {
            get { return ResourceManager.GetString("LiveSynchingMessage", Culture); }
        }

        public static string LogFileCreatedCommentText
        {
            get { return ResourceManager.GetString("LogFileCreatedCommentText", Culture); }
        }

        public static string LogFileInstructionCommentText
        {
            get { return ResourceManager.GetString("LogFileInstructionCommentText", Culture); }
        }

        public static string LogItemDialogViewAddButton
        {
            get { return ResourceManager.GetString("LogItemDialogViewAddButton", Culture); }
        }

        public static string LogItemDialogViewSaveButton
        {
            get { return ResourceManager.GetString("LogItemDialogViewSaveButton", Culture); }
        }

        public static string LogViewBLSResultCompressionMeanDepthTitle
        {
            get { return ResourceManager.GetString("LogViewBLSResultCompressionMeanDepthTitle", Culture); }
        }

        public static string LogViewBLSResultCompressionMeanDepthUnit
        {
            get { return ResourceManager.GetString("LogViewBLSResultCompressionMeanDepthUnit", Culture); }
        }

        public static string LogViewBLSResultCompressionMeanRateUnit
        {
            get { return ResourceManager.GetString("LogViewBLSResultCompressionMeanRateUnit", Culture); }
        }

        public static string LogViewBLSResultMeanFlowTimeUnitFull
        {
            get { return ResourceManager.GetString("LogViewBLSResultMeanFlowTimeUnitFull", Culture); }
        }

        public static string LogViewBLSResultOverallScorePerformaceLevelTooltip
        {
            get { return ResourceManager.GetString("LogViewBLSResultOverallScorePerformaceLevelTooltip", Culture); }
        }

        public static string LogViewBLSResultTabHeaderTitle
        {
            get { return ResourceManager.GetString("LogViewBLSResultTabHeaderTitle", Culture); }
        }

        public static string LogViewBLSResultTabHeaderTitle_SkillReporter
        {
            get { return ResourceManager.GetString("LogViewBLSResultTabHeaderTitle_SkillReporter", Culture); }
        }

        public static string LogViewBLSResultTotalCompressionsTitle
        {
            get { return ResourceManager.GetString("LogViewBLSResultTotalCompressionsTitle", Culture); }
        }

        public static string LogViewBLSResultVentilationsTitle
        {
            get { return ResourceManager.GetString("LogViewBLSResultVentilationsTitle", Culture); }
        }

        public static string LogViewBLSResultVentilationsVolumeTitle
        {
            get { return ResourceManager.GetString("LogViewBLSResultVentilationsVolumeTitle", Culture); }
        }

        public static string LogViewDefaultManikinUsedText
        {
            get { return ResourceManager.GetString("LogViewDefaultManikinUsedText", Culture); }
        }

        public static string LogViewDefaultScenarioNameUsedText
        {
            get { return ResourceManager.GetString("LogViewDefaultScenarioNameUsedText", Culture); }
        }

        public static string LogViewHPCPRTabHeaderTitle
        {
            get { return ResourceManager.GetString("LogViewHPCPRTabHeaderTitle", Culture); }
        }

        public static string LogViewInformationFieldSimulationActivityName
        {
            get { return ResourceManager.GetString("LogViewInformationFieldSimulationActivityName", Culture); }
        }

        public static string LogViewInformationFieldStudents
        {
            get { return ResourceManager.GetString("LogViewInformationFieldStudents", Culture); }
        }

        public static string LogViewInformationFieldTimeAndDate
        {
            get { return ResourceManager.GetString("LogViewInformationFieldTimeAndDate", Culture); }
        }

        public static string LogViewRQITTabHeaderTitle
        {
            get { return ResourceManager.GetString("LogViewRQITTabHeaderTitle", Culture); }
        }

        public static string LogViewScoreCardTabHeaderTitle
        {
            get { return ResourceManager.GetString("LogViewScoreCardTabHeaderTitle", Culture); }
        }

        public static string NoCamerasActiveInfoMessage
        {
            get { return ResourceManager.GetString("NoCamerasActiveInfoMessage", Culture); }
        }

        public static string PlayerChangeStateOnRecordingWarning
        {
            get { return ResourceManager.GetString("PlayerChangeStateOnRecordingWarning", Culture); }
        }

        public static string PlayerView_AvailableRecordingStarted
        {
            get { return ResourceManager.GetString("PlayerView_AvailableRecordingStarted", Culture); }
        }

        public static string RecordingPausedCommentText
        {
            get { return ResourceManager.GetString("RecordingPausedCommentText", Culture); }
        }

        public static string RecordingResumedCommentText
        {
            get { return ResourceManager.GetString("RecordingResumedCommentText", Culture); }
        }

        public static string RecordingStartedCommentText
        {
            get { return ResourceManager.GetString("RecordingStartedCommentText", Culture); }
        }

        public static string RecordingStoppedCommentText
        {
            get { return ResourceManager.GetString("RecordingStoppedCommentText", Culture); }
        }

        public static string SaveFilesConflictMessage
        {
            get { return ResourceManager.GetString("SaveFilesConflictMessage", Culture); }
        }

        public static string ScoreCardAssessedSkillsText
        {
            get { return ResourceManager.GetString("ScoreCardAssessedSkillsText", Culture); }
        }

        public static string ScoreCardCommentText
        {
            get { return ResourceManager.GetString("ScoreCardCommentText", Culture); }
        }

        public static string ScoreCardDateAndTimeText
        {
            get { return ResourceManager.GetString("ScoreCardDateAndTimeText", Culture); }
        }

        public static string ScoreCardFilterAllCompletedText
        {
            get { return ResourceManager.GetString("ScoreCardFilterAllCompletedText", Culture); }
        }

        public static string ScoreCardFilterHasPenaltyText
        {
            get { return ResourceManager.GetString("ScoreCardFilterHasPenaltyText", Culture); }
        }

        public static string ScoreCardFilterHideAllCompletedTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterHideAllCompletedTooltip", Culture); }
        }

        public static string ScoreCardFilterHideHasPenaltyTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterHideHasPenaltyTooltip", Culture); }
        }

        public static string ScoreCardFilterHideNotCompletedTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterHideNotCompletedTooltip", Culture); }
        }

        public static string ScoreCardFilterHideNotOccurredAllPositiveTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterHideNotOccurredAllPositiveTooltip", Culture); }
        }

        public static string ScoreCardFilterHideNotOccurredScoresNotPossibleTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterHideNotOccurredScoresNotPossibleTooltip", Culture); }
        }

        public static string ScoreCardFilterHideNotOccurredSomePositiveTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterHideNotOccurredSomePositiveTooltip", Culture); }
        }

        public static string ScoreCardFilterHideOccurredNotPositiveTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterHideOccurredNotPositiveTooltip", Culture); }
        }

        public static string ScoreCardFilterHideOccurredScoresNotPossibleTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterHideOccurredScoresNotPossibleTooltip", Culture); }
        }

        public static string ScoreCardFilterHideSomeCompletedTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterHideSomeCompletedTooltip", Culture); }
        }

        public static string ScoreCardFilterNotCompletedText
        {
            get { return ResourceManager.GetString("ScoreCardFilterNotCompletedText", Culture); }
        }

        public static string ScoreCardFilterNotOccurredAllPositiveText
        {
            get { return ResourceManager.GetString("ScoreCardFilterNotOccurredAllPositiveText", Culture); }
        }

        public static string ScoreCardFilterNotOccurredScoresNotPossibleText
        {
            get { return ResourceManager.GetString("ScoreCardFilterNotOccurredScoresNotPossibleText", Culture); }
        }

        public static string ScoreCardFilterNotOccurredSomePositiveText
        {
            get { return ResourceManager.GetString("ScoreCardFilterNotOccurredSomePositiveText", Culture); }
        }

        public static string ScoreCardFilterOccurredNoPositiveText
        {
            get { return ResourceManager.GetString("ScoreCardFilterOccurredNoPositiveText", Culture); }
        }

        public static string ScoreCardFilterOccurredScoresNotPossibleText
        {
            get { return ResourceManager.GetString("ScoreCardFilterOccurredScoresNotPossibleText", Culture); }
        }

        public static string ScoreCardFilterShowAllCompletedTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterShowAllCompletedTooltip", Culture); }
        }

        public static string ScoreCardFilterShowHasPenaltyTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterShowHasPenaltyTooltip", Culture); }
        }

        public static string ScoreCardFilterShowNotCompletedTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterShowNotCompletedTooltip", Culture); }
        }

        public static string ScoreCardFilterShowNotOccurredAllPositiveTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterShowNotOccurredAllPositiveTooltip", Culture); }
        }

        public static string ScoreCardFilterShowNotOccurredScoresNotPossibleTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterShowNotOccurredScoresNotPossibleTooltip", Culture); }
        }

        public static string ScoreCardFilterShowNotOccurredSomePositiveTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterShowNotOccurredSomePositiveTooltip", Culture); }
        }

        public static string ScoreCardFilterShowOccurredNotPositiveTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterShowOccurredNotPositiveTooltip", Culture); }
        }

        public static string ScoreCardFilterShowOccurredScoresNotPossibleTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterShowOccurredScoresNotPossibleTooltip", Culture); }
        }

        public static string ScoreCardFilterShowSomeCompletedTooltip
        {
            get { return ResourceManager.GetString("ScoreCardFilterShowSomeCompletedTooltip", Culture); }
        }

        public static string ScoreCardFilterSomeCompletedText
        {
            get { return ResourceManager.GetString("ScoreCardFilterSomeCompletedText", Culture); }
        }

        public static string ScoreCardInstructorText
        {
            get { return ResourceManager.GetString("ScoreCardInstructorText", Culture); }
        }

        public static string ScoreCardMetricGoalHeaderColumnText
        {
            get { return ResourceManager.GetString("ScoreCardMetricGoalHeaderColumnText", Culture); }
        }

        public static string ScoreCardMetricPerformanceHeaderColumnText
        {
            get { return ResourceManager.GetString("ScoreCardMetricPerformanceHeaderColumnText", Culture); }
        }

        public static string ScoreCardScenarioText
        {
            get { return ResourceManager.GetString("ScoreCardScenarioText", Culture); }
        }

        public static string ScoreCardTeamOrUnspecifiedPersonText
        {
            get { return ResourceManager.GetString("ScoreCardTeamOrUnspecifiedPersonText", Culture); }
        }

        public static string SessionCloseErrorMessage
        {
            get { return ResourceManager.GetString("SessionCloseErrorMessage", Culture); }
        }

        public static string SessionCreateErrorMessage
        {
            get { return ResourceManager.GetString("SessionCreateErrorMessage", Culture); }
        }

        public static string SessionStartErrorMessage
        {
            get { return ResourceManager.GetString("SessionStartErrorMessage", Culture); }
        }

        public static string SessionStopErrorMessage
        {
            get { return ResourceManager.GetString("SessionStopErrorMessage", Culture); }
        }

        public static string SimManagerNoVideoWarning
        {
            get { return ResourceManager.GetString("SimManagerNoVideoWarning", Culture); }
        }

        public static string SimManagerNoVideoWarningTitle
        {
            get { return ResourceManager.GetString("SimManagerNoVideoWarningTitle", Culture); }
        }

        public static string SimulationActivityFetchErrorMessage
        {
            get { return ResourceManager.GetString("SimulationActivityFetchErrorMessage", Culture); }
        }

        public static string SimulationBLSResultsFetchErrorMessage
        {
            get { return ResourceManager.GetString("SimulationBLSResultsFetchErrorMessage", Culture); }
        }

        public static string SimulationCatalogFetchErrorMessage
        {
            get { return ResourceManager.GetString("SimulationCatalogFetchErrorMessage", Culture); }
        }

        public static string SimulationEventLogLoadErrorMessage
        {
            get { return ResourceManager.GetString("SimulationEventLogLoadErrorMessage", Culture); }
        }

        public static string SimulationOriginalEventLogLoadErrorMessage
        {
            get { return ResourceManager.GetString("SimulationOriginalEventLogLoadErrorMessage", Culture); }
        }

        public static string SimulationReport_Instructors
        {
            get { return ResourceManager.GetString("SimulationReport_Instructors", Culture); }
        }

        public static string SimulationReport_ScenarioName
        {
            get { return ResourceManager.GetString("SimulationReport_ScenarioName", Culture); }
        }

        public static string SimulationReport_ServerName
        {
            get { return ResourceManager.GetString("SimulationReport_ServerName", Culture); }
        }

        public static string SimulationReport_SimulationDateAndTime
        {
            get { return ResourceManager.GetString("SimulationReport_SimulationDateAndTime", Culture); }
        }

        public static string SimulationReport_SimulationName
        {
            get { return ResourceManager.GetString("SimulationReport_SimulationName", Culture); }
        }

        public static string SimulationReport_SimulatorType
        {
            get { return ResourceManager.GetString("SimulationReport_SimulatorType", Culture); }
        }

        public static string SimulationReport_Students
        {
            get { return ResourceManager.GetString("SimulationReport_Students", Culture); }
        }

        public static string SimulationSaveErrorMessage
        {
            get { return ResourceManager.GetString("SimulationSaveErrorMessage", Culture); }
        }

        public static string SimulationScenarioPatientLoadErrorMessage
        {
            get { return ResourceManager.GetString("SimulationScenarioPatientLoadErrorMessage", Culture); }
        }

        public static string SimulationUploadInternalErrorMessage
        {
            get { return ResourceManager.GetString("SimulationUploadInternalErrorMessage", Culture); }
        }

        public static string StopRecordingMessageText
        {
            get { return ResourceManager.GetString("StopRecordingMessageText", Culture); }
        }

        public static string StopRecordingMessageTitle
        {
            get { return ResourceManager.GetString("StopRecordingMessageTitle", Culture); }
        }

        public static string ValidationErrorMessageAxisCharsNotAllowed
        {
            get { return ResourceManager.GetString("ValidationErrorMessageAxisCharsNotAllowed", Culture); }
        }

        public static string ValidationErrorMessageAxisHomeIdentifierNotAllowed
        {
            get { return ResourceManager.GetString("ValidationErrorMessageAxisHomeIdentifierNotAllowed", Culture); }
        }

        public static string ValidationErrorMessageAxisLeadingTrailingSpaceNotAllowed
        {
            get { return ResourceManager.GetString("ValidationErrorMessageAxisLeadingTrailingSpaceNotAllowed", Culture); }
        }

        public static string ValidationErrorMessageMustBeWithinRange
        {
            get { return ResourceManager.GetString("ValidationErrorMessageMustBeWithinRange", Culture); }
        }

        public static string ValidationErrorMessageTimeWithinRecordingTime
        {
            get { return ResourceManager.GetString("ValidationErrorMessageTimeWithinRecordingTime", Culture); }
        }

        public static string ValidationErrorMessageValueIsRequired
        {
            get { return ResourceManager.GetString("ValidationErrorMessageValueIsRequired", Culture); }
        }

        public static string VideoStreamsConsumingTooMuchMemory_ErrorMessage
        {
            get { return ResourceManager.GetString("VideoStreamsConsumingTooMuchMemory_ErrorMessage", Culture); }
        }
    }
}
