/*
 * Fixed file names, as string constants, for the files that go with a simulation, so every reader
 * and writer uses the same spelling.
 */
namespace Dramevan.Poco
{
    public static class Filenames
    {
        public const string CPR_READER_FILE = "CPRCardData.xml";
        public const string EVENT_LOG = "EventLog.xml";
        public const string ORIGINAL_EVENT_LOG = "OriginalEventLog.xml";
        public const string LEGACY_EVENT_LOG = "LegacyEventLog.xml";
        public const string SCENARIO = "Scenario.xml";
        /// <summary>
        /// Equal to SCENARIO with ".cy8" appended; if SCENARIO changes, this must change with it.
        /// </summary>
        public const string SIMSTORE_SCENARIO = "Scenario.xml.cy8";
        public const string ASSESSMENT_TEMPLATE = "AssessmentRules.xml";
        public const string SCORE_CARD_TEMPLATE = "ScoreCardTemplate.html";
        public const string SCORE_CARD_DATA = "ScoreCardData.xml";
        public const string SIMULATION_ACTIVITY = "SimulationActivity.xml";
        public const string SCENARIO_INFO = "ScenarioInfo.xml";
        public const string SCENARIO_PATIENT = "ScenarioPatient.xml";
        /// <summary>
        /// The BLS_ names map to files whose names begin with CPR, so the constant name and the
        /// file name differ.
        /// </summary>
        public const string BLS_RESULT_EVENTS = "CPREvents.xml";
        public const string BLS_RESULT_GUIDELINES = "CPRGuidelines.xml";
        public const string BLS_RESULT_CPRWAVES = "CPRWaves.xml";
        public const string SNAP_SHOT = "Snapshot.jpeg";
        public const string VITALSIGNS = "VitalSignsLog.xml";
        public const string ECOHUB = "ecohub.xml";
        /// <summary>
        /// Carries no extension, unlike every other name in this class.
        /// </summary>
        public const string PATIENT_IMAGE_WITHOUT_EXTENSION = "PatientImage";
    }
}
