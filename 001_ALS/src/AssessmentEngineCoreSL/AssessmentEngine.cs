/*
 * Scores a recorded simulation session against an assessment rule file and builds a score result
 * document from it. A caller runs Init with the log, the scenario and the rule file, either as XML
 * streams or as parsed objects. It can then set the language, the instructors, the rules id and
 * either a student-to-person mapping or a student team, and finally calls Score. Score flattens
 * the score categories, measures important times from the log, and scores important-time, event,
 * value, order, parameter and group rules. Points go into per-category sums and per-checklist-item
 * tallies, and one result is emitted per report setting. The check methods fill the shared
 * variables dictionary. Each scoring call substitutes those values into its comment text and then
 * clears the dictionary, so every check must be followed directly by its scoring call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.UnifiedLogLib;
using Zalrevel.ScenarioFileLib;
using Zalrevel.ScoreFileLib;
using Zalrevel.ScoreResultFileLib;
using UnifiedTranslation;

namespace AssessmentEngineCoreSL
{
    /// <summary>
    /// Keeps all state for one scoring run in instance fields. Init must run before Score, because
    /// Score reads the rule file, the comment groups and the result object that Init creates.
    /// </summary>
    public class ScoreManager
    {
        /// <summary>
        /// Every log query (occurrence times and last parameter or user variable values) goes
        /// through this manager. Its Init also supplies the checklist comment groups that Score
        /// scores and exports.
        /// </summary>
        private LogManager lm = new LogManager();
        /// <summary>
        /// Holds the culture chosen by SetLanguageToUse. Group titles and item display names are
        /// translated with it when the result is built.
        /// </summary>
        SessionTranslationData transData = new SessionTranslationData();

        /// <summary>
        /// Flattened view of one score category, keyed by its tag in scoreCategories, whatever its
        /// nesting depth in the rule file.
        /// </summary>
        private class ScoreCategoryData
        {
            public string scoreCategoryTag;
            public string displayName;
            public string description;
            public bool isPositive;
            /// <summary>
            /// Points earned in this category, keyed by the person key passed to the scoring calls.
            /// Readers treat a missing key as zero points.
            /// </summary>
            public Dictionary<string, int> sum = new Dictionary<string, int>();
            /// <summary>
            /// Holds -1 when the category declares no percentage factor to its parent, otherwise
            /// that factor as a whole percent.
            /// </summary>
            public int percentFactor = -1;
        }

        /// <summary>
        /// One checklist line: an event id with an optional value and occurrence number. Items that
        /// follow it in the same group with a larger level count as its children when deciding
        /// export and when computing its mark.
        /// </summary>
        public class ScoreCommentItem
        {
            public string id;
            public string alias;
            public string value;
            public bool isUnset;
            public bool isProcedural = true;
            public bool occurred;
            public bool hasRule;
            /// <summary>
            /// Items made from important-time rules and parameter rules use 0, so lookups with nth
            /// 0 find them and not the log-derived items.
            /// </summary>
            public int nth = 1; // 1 = first, 2 second etc
            public int level;
            /// <summary>
            /// The four tallies add up the points of every rule scored against this item. The
            /// maximums grow whether or not the rule was fulfilled, so score versus max shows how
            /// much was earned.
            /// </summary>
            public int posScore;
            public int posScoreMax;
            public int negScore;
            public int negScoreMax;
            /// <summary>
            /// Comment texts keyed by person key, filled by TryAddComment after variable
            /// substitution.
            /// </summary>
            public Dictionary<string, List<ScoreCommentType>> comments = new Dictionary<string, List<ScoreCommentType>>();
            /// <summary>
            /// Per person key, one ScoreInfoType per category tag. AddScoreContribution merges
            /// repeated contributions to the same tag into a single entry.
            /// </summary>
            public Dictionary<string, List<ScoreInfoType>> contributedScores = new Dictionary<string, List<ScoreInfoType>>();
        }

        /// <summary>
        /// A titled list of checklist items for one phase. The item order matters, because levels
        /// are read as a tree by position.
        /// </summary>
        public class ScoreCommentGroup
        {
            public string title;
            public string phaseName;
            public List<ScoreCommentItem> commentItems = new List<ScoreCommentItem>();
        }

        /// <summary>
        /// The list order is the export order: Score puts the important-times group first and
        /// appends the complementary-info group last.
        /// </summary>
        public class ScoreComments
        {
            public List<ScoreCommentGroup> commentGroups = new List<ScoreCommentGroup>();
            public string ProceduralTitle = "";
            public string NonProceduralTitle = "";
        }

        /// <summary>
        /// Returned by the log manager's Init and changed by Score, which inserts and appends
        /// groups and sets the item flags and tallies.
        /// </summary>
        ScoreComments commentData;

        /// <summary>
        /// Stays null until Init, so the Define methods before Init have no effect. Init also
        /// replaces it, which drops values set earlier.
        /// </summary>
        private ScoreResultFile scoreResultFile;
        private AssessmentFile scoreP;
        /// <summary>
        /// Every category at every depth, keyed by tag. Rules index it by tag, so a rule naming an
        /// undefined tag makes the indexer throw.
        /// </summary>
        Dictionary<string, ScoreCategoryData> scoreCategories = new Dictionary<string, ScoreCategoryData>();
        /// <summary>
        /// Filled by Score from the session and person report settings. The key is the empty string
        /// when a report names no person.
        /// </summary>
        Dictionary<string, List<string>> rolesPerPerson = new Dictionary<string, List<string>> ();
        /// <summary>
        /// Only one of studentMap and studentTeam is set at a time, because each Define method
        /// clears the other one.
        /// </summary>
        Dictionary<string, string> studentMap;
        List<string> studentTeam;
        /// <summary>
        /// Substitution values such as SECONDS_EVENT and SECONDS_BETWEEN. The check methods set
        /// them, SubstituteVariables reads them, and each TryScore call clears them.
        /// </summary>
        Dictionary<string, string> variables = new Dictionary<string, string>();
        /// <summary>
        /// Measured times in seconds, stored under both the metric tag and its display name. A
        /// negative value means the pair was not measured in order, and the rule checks treat it as
        /// absent.
        /// </summary>
        Dictionary<string, double> importantTimes = new Dictionary<string, double>();
        /// <summary>
        /// Fixed maximum points per category tag. They replace the summed rule points in the
        /// per-item contribution entries.
        /// </summary>
        Dictionary<string, int> overrideMaxPoints = new Dictionary<string, int>();
        /// <summary>
        /// Taken from the first and second top-level categories in Score, which assumes at least
        /// two top-level categories exist.
        /// </summary>
        string mainPositiveTag;
        string mainNegativeTag;
        /// <summary>
        /// Level-1 rule comments joined with newlines. They are appended to the grade comment of
        /// every result created afterwards.
        /// </summary>
        string topLevelComments = "";
        /// <summary>
        /// Set when any category declares a percentage factor. Category sums are then turned into a
        /// 0-100 score by adjustScoreCategoriesDueToFactors.
        /// </summary>
        bool isUsingPercentageFactors = false;
        /// <summary>
        /// Adds up the factors of all categories at every depth. Score resets it before rebuilding
        /// the table, so calling Score again does not double it.
        /// </summary>
        int sumOfPercentageFactors = 0;

        /// <summary>
        /// Has no effect until Init has created the result object.
        /// </summary>
        public void DefineInstructors( string instructors )
        {
            if ( scoreResultFile != null )
                scoreResultFile.Instructors = instructors;
        }

        /// <summary>
        /// Like DefineInstructors, this is ignored before Init.
        /// </summary>
        public void DefineAssessmentRulesId( string rulesId )
        {
            if ( scoreResultFile != null )
                scoreResultFile.AssessmentRulesId = rulesId;
        }

        /// <summary>
        /// The language string is turned into a culture inside the translation data and is used
        /// only when Score builds the result.
        /// </summary>
        public void SetLanguageToUse( string language )
        {
            Translator.SetWantedCultureFromString( transData, language );
        }

        /// <summary>
        /// Parses the log and scenario through the log manager, which also returns the checklist
        /// groups, then parses the rule file from XML. A fresh result object is created afterwards,
        /// so Define calls must come after Init.
        /// </summary>
        public void Init(string scenarioId, Stream scoreFileAsXml, Stream logAsXml, Stream scenarioAsXml)
        {
            commentData = lm.Init(logAsXml, scenarioAsXml);
            
            scoreP = new AssessmentFile();
            scoreP.FromXmlStream( scoreFileAsXml );
            
            scoreResultFile= new ScoreResultFile();
            scoreResultFile.SessionId = scenarioId;
        }
        /// <summary>
        /// Same as the stream overload, but the rule file object is used as given, not reparsed.
        /// </summary>
        public void Init(string scenarioId, AssessmentFile scoreFile, Zalrevel.UnifiedLogLib.Log log, ScenarioFile scenario)
        {
            commentData = lm.Init(log, scenario);

            scoreP = scoreFile;
            scoreResultFile = new ScoreResultFile();
            scoreResultFile.SessionId = scenarioId;
        }

        /// <summary>
        /// Keys are PersonToAssess names from the report settings. A matching key's value becomes
        /// the Person on that report's result and also its sum key.
        /// </summary>
        public void DefineStudentToFictivePersonMappings(Dictionary<string, string> aStudentMap)
        {
            studentTeam = null;
            studentMap = aStudentMap;
        }

        /// <summary>
        /// With a team, Score emits a single result for the session report, named by joining the
        /// team members with " &amp; ".
        /// </summary>
        public void DefineTeamOfStudents(List<string> aStudentTeam)
        {
            studentMap = null;
            studentTeam = aStudentTeam;
        }

        /// <summary>
        /// Walks the category tree depth first and records every category. Factors at every depth
        /// go into one running total: for example, two subcategories with factors 60 and 40 under a
        /// parent without a factor give 100.
        /// </summary>
        void setupScoreCategories( Zalrevel.ScoreFileLib.XmlObjectCollection<ScoreCategoryType> scoreCats )
        {
            foreach (ScoreCategoryType scoreCat in scoreCats)
            {
                ScoreCategoryData data = new ScoreCategoryData();
                data.scoreCategoryTag = scoreCat.ScoreCategoryTag;
                data.displayName = scoreCat.Name;
                data.description = scoreCat.Description;
                data.isPositive = scoreCat.PositiveScores;
                // Only a declared factor marks the run as using percentages. One such category
                // anywhere is enough to switch the whole result to a 0-100 scale.
                if (scoreCat.IsValidFactorToParent_Percent)
                {
                    data.percentFactor = (int)scoreCat.FactorToParent_Percent;
                    sumOfPercentageFactors += data.percentFactor;
                    isUsingPercentageFactors = true;
                }
                else
                {
                    data.percentFactor = -1;
                }

                // A tag used twice keeps the later definition, and its sums start empty again.
                scoreCategories[scoreCat.ScoreCategoryTag] = data;

                // Recursion here registers nested categories as well, so rules may score against
                // any level.
                if (scoreCat.SubScoreCategories != null)
                    setupScoreCategories(scoreCat.SubScoreCategories.ScoreCategoryCol);
            }

        }

        /// <summary>
        /// A later entry for the same tag wins. The values are used only as fixed maximums in
        /// AddScoreContribution.
        /// </summary>
        void setupOverrideMaxs(AssessmentFile scoreP) 
        {
            if (scoreP.OverrideMaxPoints != null)
            {
                foreach (OverrideMaxPointType o in scoreP.OverrideMaxPoints.OverrideMaxPointCol)
                {
                    overrideMaxPoints[o.ScoreCategoryTag] = o.MaxPoints;
                }
            }
        }

        /// <summary>
        /// Must run before the important-time rules are checked and before any comment
        /// substitution, because both read importantTimes. Category metrics are measured first,
        /// then each phase's important-time list, so a tag measured in both places keeps the phase
        /// measurement.
        /// </summary>
        void calculateImportantTimes(AssessmentFile scoreP)
        {
            calculateImportantMetricTimes(scoreP.ScoreCategories.ScoreCategoryCol);

            foreach (PhaseScoreType p in scoreP.ScoringRulesCol)
            {
                foreach (EventsTimeDiffMetricPerformanceType t in p.ImportantTimeCol)
                {
                    measureImportantTime(t);
                }
            }
        }

        /// <summary>
        /// Children are measured before their parent's own metrics, in the order the tree lists
        /// them.
        /// </summary>
        void calculateImportantMetricTimes(Zalrevel.ScoreFileLib.XmlObjectCollection<ScoreCategoryType> scoreCats)
        {
            foreach (ScoreCategoryType scoreCat in scoreCats)
            {
                if (scoreCat.SubScoreCategories != null)
                    calculateImportantMetricTimes(scoreCat.SubScoreCategories.ScoreCategoryCol);

                foreach (ScoreCategoryType_Choice choice in scoreCat.ScoreCategoryType_ChoiceCol)
                {
                    if (choice.EventsTimeDiffMetric != null)
                    {
                        measureImportantTime(choice.EventsTimeDiffMetric);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first or nth occurrence of each event, optionally with a given value, without
        /// naming a phase, and stores the difference in seconds. For example, event 1 at 12000 ms
        /// and event 2 at 45500 ms give 33.5.
        /// </summary>
        void measureImportantTime(EventsTimeDiffMetricPerformanceType impTime)
        {
            int time1 = lm.FindNthLogItemAfterTime( impTime.IsValidNthOccurrence1 ? impTime.NthOccurrence1 : 1, 0, impTime.EventId1, false, impTime.IsValidEventValue1 ? impTime.EventValue1 : null );
            // Stays -1 when either event is missing. If the second event comes before the first,
            // the difference is negative instead.
            int timeDiff = -1;
            if ( time1 >= 0 )
            {
                int time2 = lm.FindNthLogItemAfterTime( impTime.IsValidNthOccurrence2 ? impTime.NthOccurrence2 : 1, 0, impTime.EventId2, false, impTime.IsValidEventValue2 ? impTime.EventValue2 : null );
                if ( time2 >= 0 )
                    timeDiff = time2 - time1;
            }

            // The && binds tighter than ||, so the time is stored when the difference is
            // non-negative, or when a non-empty comment is set even though no valid difference
            // exists.
            if ( timeDiff >= 0 || impTime.IsValidComment && impTime.Comment != "" )
            {
                Console.WriteLine( "Adding diff metric " + impTime.DisplayName + " , timeDifference: " + timeDiff );
                // A missing pair with a comment is stored as -0.001 (that is, -1/1000).
                // CheckImportantTimeScore then treats it as not measured, while substitution still
                // finds the key.
                importantTimes[impTime.Tag] = timeDiff / 1000.0;
                importantTimes[impTime.DisplayName] = timeDiff / 1000.0;
            }
        }

        /// <summary>
        /// Builds the result category tree for one report and returns the total of the categories
        /// it added. A category is added only when its max in maxPoints is positive, and its sum is
        /// its own points under sumKey plus those of its added children. Every category tag reached
        /// must be present in maxPoints, or the indexer throws.
        /// </summary>
        int addScoreCategories(Zalrevel.ScoreFileLib.XmlObjectCollection<ScoreCategoryType> scoreCats, Zalrevel.ScoreResultFileLib.XmlObjectCollection<ScoreCategoryResultType> col, string sumKey, Dictionary<string, int> maxPoints)
        {
            int retSum = 0;
            foreach ( ScoreCategoryType scoreCat in scoreCats )
            {
                Console.WriteLine("Cat " + scoreCat.Name + " " + scoreCat.ScoreCategoryTag + " max: " + maxPoints[scoreCat.ScoreCategoryTag]);
                // A category with max zero or less is left out with its whole subtree and its
                // metrics. Its points then also drop out of the parent's sum.
                if ( maxPoints[scoreCat.ScoreCategoryTag] > 0 )
                {
                    ScoreCategoryResultType cat = new ScoreCategoryResultType();
                    cat.Tag = scoreCat.ScoreCategoryTag;
                    cat.Name = scoreCat.Name;

                    cat.Max = maxPoints[scoreCat.ScoreCategoryTag];
                    // Reads only this category's own points. Children are added below, so the
                    // points are not counted twice.
                    cat.Sum =  scoreCategories[scoreCat.ScoreCategoryTag].sum.ContainsKey( sumKey ) ? scoreCategories[scoreCat.ScoreCategoryTag].sum[sumKey] : 0;
                    cat.PassFailLimit = 0;
                    cat.Description = scoreCat.Description;
                    cat.MoreIsBetter = scoreCat.PositiveScores;
                    if (scoreCat.IsValidFactorToParent_Percent)
                    {
                        cat.FactorToParent_Percent = scoreCat.FactorToParent_Percent;
                    }

                    // The parent sum includes its children. For example, own points 2 with
                    // children summing 3 and 5 give 10.
                    if (scoreCat.SubScoreCategories != null)
                        cat.Sum += addScoreCategories(scoreCat.SubScoreCategories.ScoreCategoryCol,
                                                            cat.ScoreCategoryResultCol, sumKey, maxPoints);

                    col.Add(cat);

                    retSum += cat.Sum;

                    // Metrics are attached for information only and do not change the sums.
                    foreach ( ScoreCategoryType_Choice choice in scoreCat.ScoreCategoryType_ChoiceCol )
                    {
                        if (choice.ParameterMetric != null)
                        {
                            ParameterMetricPerformanceType metric = choice.ParameterMetric;
                            string val = lm.FindLastParamOrUserVariableValue(metric.VariableName);
                            // A value counts only when the variable was found and differs from the
                            // declared invalid value. Without a declared invalid value, any found
                            // value counts.
                            bool hadValue = val != null && (!metric.IsValidInvalidValue || val != metric.InvalidValue);

                            // A metric without a value is still listed when it has a comment, with
                            // empty unit and value, so the comment shows in the report.
                            if (hadValue || (metric.IsValidComment && metric.Comment != ""))
                            {
                                Console.WriteLine("Adding metric " + metric.VariableName + " to " + scoreCat.ScoreCategoryTag + " value: " + (val != null ? val : "MISSING"));
                                Zalrevel.ScoreResultFileLib.MetricPerformanceType cm = new Zalrevel.ScoreResultFileLib.MetricPerformanceType();
                                cm.VariableName = metric.VariableName;
                                cm.Unit = (hadValue ? metric.Unit : "");
                                cm.Value = (hadValue ? val : "");
                                cm.DisplayName = metric.DisplayName;
                                if (metric.IsValidComment)
                                    cm.Comment = metric.Comment;

                                cat.MetricCol.Add(cm);
                            }
                        }
                        else if ( choice.EventsTimeDiffMetric != null )
                        {
                            // Measures the same way as measureImportantTime, but the result goes
                            // into the report as a metric row, not into importantTimes.
                            EventsTimeDiffMetricPerformanceType impTime = choice.EventsTimeDiffMetric;
                            int time1 = lm.FindNthLogItemAfterTime(impTime.IsValidNthOccurrence1 ? impTime.NthOccurrence1 : 1, 0, impTime.EventId1, false, impTime.IsValidEventValue1 ? impTime.EventValue1 : null);
                            int timeDiff = -1;
                            if (time1 >= 0)
                            {
                                int time2 = lm.FindNthLogItemAfterTime(impTime.IsValidNthOccurrence2 ? impTime.NthOccurrence2 : 1, 0, impTime.EventId2, false, impTime.IsValidEventValue2 ? impTime.EventValue2 : null);
                                if (time2 >= 0)
                                    timeDiff = time2 - time1;
                            }

                            if (timeDiff >= 0 || (impTime.IsValidComment && impTime.Comment != ""))
                            {
                                Console.WriteLine("Adding diff metric " + impTime.DisplayName + " to " + scoreCat.ScoreCategoryTag + " timeDifference: " + timeDiff);
                                Zalrevel.ScoreResultFileLib.MetricPerformanceType cm = new Zalrevel.ScoreResultFileLib.MetricPerformanceType();
                                cm.VariableName = impTime.Tag;
                                // Milliseconds to seconds, written with the invariant culture, so
                                // 33500 becomes "33.5". A missing pair that is kept for its
                                // comment shows as "-0.001" with an empty unit.
                                double diff = timeDiff / 1000.0;
                                cm.Unit = timeDiff >= 0 ? impTime.Unit : "";
                                cm.Value = diff.ToString( CultureInfo.InvariantCulture );
                                cm.DisplayName = impTime.DisplayName;
                                if (impTime.IsValidComment)
                                    cm.Comment = impTime.Comment;

                                cat.MetricCol.Add(cm);
                            }
                        }
                    }
                }
            }

            return retSum;
        }

        /// <summary>
        /// Used only when percentage factors are in use. For each positive category in the given
        /// level, every child contributes its factor times its percentage of its own max. For
        /// example, children at 8/10 with factor 60 and 5/20 with factor 40 give 48 + 10 = 58.
        /// Children in this collection all had a positive max in addScoreCategories, so the
        /// division has no zero divisor.
        /// </summary>
        int adjustScoreCategoriesDueToFactors(Zalrevel.ScoreResultFileLib.XmlObjectCollection<ScoreCategoryResultType> col, Dictionary<string, int> maxPoints)
        {
            int retSum = 0;
            foreach (ScoreCategoryResultType scoreCat in col)
            {
                if (scoreCat.MoreIsBetter)
                {
                    foreach ( ScoreCategoryResultType score in scoreCat.ScoreCategoryResultCol )
                    {
                        // Each child's contribution is rounded on its own before adding, so 0.6 ×
                        // 80 = 48 exactly, and a share of 12.5 rounds to 12 under Math.Round's
                        // round-half-to-even.
                        retSum += (int)Math.Round(((scoreCategories[score.Tag].percentFactor / 100.0) * (score.Sum * 100.0 / maxPoints[score.Tag])));
                    }
                    scoreCat.Sum = retSum;
                    // Rescales when the factors do not add up to 100, with integer division. For
                    // example, 58 with a factor total of 80 gives 5800 / 80 = 72.
                    if (sumOfPercentageFactors != 100 && sumOfPercentageFactors > 0)
                        scoreCat.Sum = scoreCat.Sum * 100 / sumOfPercentageFactors;
                    retSum = scoreCat.Sum;
                    
                    // From here on the category is read as a percentage out of 100.
                    scoreCat.Max = 100;
                }
            }
            return retSum;
        }

        /// <summary>
        /// Runs the whole scoring in a fixed order. Categories, overrides and important times must
        /// exist before any rule is scored, checklist items must be scored before the
        /// complementary-info and group rules that look them up, and all sums must be complete
        /// before the results are built.
        /// </summary>
        public ScoreResultFile Score()
        {
            // Reset before the category tree is rebuilt, so a second call does not add the factors
            // again.
            isUsingPercentageFactors = false;
            sumOfPercentageFactors = 0;
            setupScoreCategories (scoreP.ScoreCategories.ScoreCategoryCol);

            // The first two top-level categories are taken as the main positive and main negative
            // categories. The main positive max becomes the result's MaxSum.
            mainPositiveTag = scoreP.ScoreCategories.ScoreCategoryCol[0].ScoreCategoryTag;
            mainNegativeTag = scoreP.ScoreCategories.ScoreCategoryCol[1].ScoreCategoryTag;

            // The session report's roles are recorded only when it lists at least one role.
            if (scoreP.ScoreReportsSettings.SessionScoreReportSettings != null && scoreP.ScoreReportsSettings.SessionScoreReportSettings.RoleCol.Count > 0)
            {
                string person = "";
                if (scoreP.ScoreReportsSettings.SessionScoreReportSettings.IsValidPersonToAssess)
                    person = scoreP.ScoreReportsSettings.SessionScoreReportSettings.PersonToAssess;

                // An empty key stands for the session as a whole when no person is named. A later
                // entry for the same person replaces the earlier one.
                rolesPerPerson[person] = new List<string>();
                rolesPerPerson[person].AddRange( scoreP.ScoreReportsSettings.SessionScoreReportSettings.RoleCol );
            }

            foreach (ScoreReportSettingsType personReport in scoreP.ScoreReportsSettings.PersonScoreReportSettingsCol)
            {
                if (personReport.RoleCol.Count > 0)
                {
                    string person = "";
                    if (personReport.IsValidPersonToAssess)
                        person = personReport.PersonToAssess;

                    rolesPerPerson[person] = new List<string>();
                    rolesPerPerson[person].AddRange(personReport.RoleCol);
                }
            }

            // Add the AssessmentFile overridden max points
            setupOverrideMaxs (scoreP);

            // Handle any defined can't later measured important times
            calculateImportantTimes(scoreP);

            // Collects one checklist line per run of important-time rules that share a measured
            // time. The group is placed first in the comments when any rule exists.
            ScoreCommentGroup impTimes = new ScoreCommentGroup();
            impTimes.title = "Important times";
            bool foundImpTimes = false;

            // Consecutive rules with the same ValidTimeTag share one item. For example, bands
            // (0,30] and (30,60] on one tag give one line whose max holds both rules' points.
            foreach ( PhaseScoreType phaseScore in scoreP.ScoringRulesCol )
            {
                // The pending item and the tag are reset per phase, so runs never span phases.
                ScoreCommentItem currentCommentItem = null;
                string currentValidTimeTag = "";
                int index = 0;
                foreach (ImportantTimeRuleType t in phaseScore.ImportantTimeRuleCol)
                {
                    // A new tag closes the pending item and starts a fresh one.
                    if (currentValidTimeTag != t.ValidTimeTag)
                    {
                        if (currentCommentItem != null)
                            impTimes.commentItems.Add(currentCommentItem);
                        currentCommentItem = new ScoreCommentItem();
                    }

                    // Each rule overwrites the name, so the last rule in a run names the line.
                    // Setting nth 0 keeps these items apart from log-derived ones in
                    // FindCommentItem.
                    currentCommentItem.id = t.IsValidDisplayName ? t.DisplayName : "Important time";
                    currentCommentItem.value = null;
                    currentCommentItem.nth = 0;
                    // The check and the scoring call must follow each other, because
                    // TryScoreTheRule substitutes and then clears the variables the check may have
                    // set.
                    bool ifScored = CheckImportantTimeScore(t, phaseScore.Phase);
                    TryScoreTheRule(ifScored, t, currentCommentItem, "");
                    // Marks the line as occurred when the time was recorded at all, including a
                    // stored negative value.
                    currentCommentItem.occurred = importantTimes.ContainsKey(t.ValidTimeTag);

                    // Each phase overwrites this, so the group carries the last phase that has
                    // important-time rules.
                    impTimes.phaseName = phaseScore.Phase;
                    foundImpTimes = true;
                    currentValidTimeTag = t.ValidTimeTag;

                    // The last rule of a phase flushes the pending item, because no tag change
                    // follows it.
                    index++;
                    if (index >= phaseScore.ImportantTimeRuleCol.Count)
                    {
                        impTimes.commentItems.Add(currentCommentItem);
                    }
                }
            }
            if (foundImpTimes)
                commentData.commentGroups.Insert(0, impTimes);

            // Per phase and event id, a counter that gives each valueless item its occurrence
            // number. A valued item takes the current count of the valueless item before it with
            // the same id. For example, items A, A=x, A get nth 1, 1, 2. A valued item therefore
            // relies on such an earlier item in the same phase.
            Dictionary<string, Dictionary<string, int> > ids = new Dictionary<string,Dictionary<string,int>>();
            foreach ( ScoreCommentGroup group in commentData.commentGroups )
            {
                Console.WriteLine("Phase: " + group.phaseName);
                // Groups with the same phase name share one counter map, so their occurrences are
                // numbered together.
                if ( !ids.ContainsKey( group.phaseName ) )
                    ids[group.phaseName] = new Dictionary<string, int>();
                foreach ( ScoreCommentItem item in group.commentItems )
                {
                    int nth = 1;
                    if ( item.value != null )
                        nth = ids[group.phaseName][item.id];
                    else if ( !ids[group.phaseName].ContainsKey( item.id ) )
                        ids[group.phaseName][item.id] = nth;
                    else
                    {
                        ids[group.phaseName][item.id]++;
                        // Check if we had a nth occurrence in the phaseScore (which is indexed like 1=first, 2=seconds...)
                        nth = ids[group.phaseName][item.id];
                    }
                    
                    // Keeps an occurrence already set (as for important-time lines) and otherwise
                    // looks for the nth occurrence in the phase, with the item's value when it has
                    // one. A result of -1 means not found.
                    item.occurred = item.occurred || lm.FindNthLogItemAfterTime( group.phaseName, (uint)nth, 0, item.id, false, item.value ) != -1;
                    item.nth = nth;
                    Console.WriteLine(item.id + ", " + item.value + ", Occurred " + item.occurred + ", level " + item.level);

                    // Must run after nth is set, because the rules match items by occurrence
                    // number.
                    scoreRulesForCommentItem(group.phaseName, item );
                }
            }

            // Collects rules based only on parameter values, which have no checklist line of their
            // own in the log. Each becomes its own line in this group.
            ScoreCommentGroup otherInfo = new ScoreCommentGroup();
            otherInfo.title = "Complementary info";

            {
                bool foundOtherInfo = false;
                {
                    {
                        {
                            {
                                // Only plain parameter rules and AND rules with at least one
                                // parameter condition make lines here. Other rules are scored
                                // through the checklist items.
                                foreach (PhaseScoreType phaseScore in scoreP.ScoringRulesCol)
                                {
                                    foreach (ScoreRuleType rule in phaseScore.ScoreRuleCol)
                                    {
                                        bool found = false;
                                        ScoreCommentItem commentItem = new ScoreCommentItem();
                                        {
                                            commentItem.id = rule.IsValidDisplayName ? rule.DisplayName : "Additional comments";
                                            commentItem.value = null;
                                            commentItem.nth = 0;
                                            // Starts true so the AND can narrow it. Non-parameter
                                            // parts of an AND are not checked here.
                                            bool ifScored = true;
                                            if (rule.ScoreRuleTypeData.ParamValueCondition != null)
                                            {
                                                found = true;
                                                ifScored = CheckParamValueScore(rule.ScoreRuleTypeData.ParamValueCondition, phaseScore.Phase);
                                                TryScoreTheRule(ifScored, rule, commentItem, "");
                                            }
                                            else if (rule.ScoreRuleTypeData.AndCondition != null)
                                            {
                                                foreach (ConditionGroupType_Choice choice in rule.ScoreRuleTypeData.AndCondition.ConditionGroupType_ChoiceCol)
                                                {
                                                    if (choice.ParamValueCondition != null)
                                                    {
                                                        found = true;
                                                        ifScored = ifScored && CheckParamValueScore(choice.ParamValueCondition, phaseScore.Phase);
                                                    }
                                                }

                                                if (found)
                                                    TryScoreTheRule(ifScored, rule, commentItem, "");
                                            }

                                            if (found)
                                            {
                                                // For these lines "occurred" means the rule's
                                                // condition held.
                                                commentItem.occurred = ifScored;
                                                otherInfo.commentItems.Add(commentItem);
                                                foundOtherInfo = true;
                                            }
                                        }
                                    }
                                }

                                if (foundOtherInfo)
                                    commentData.commentGroups.Add(otherInfo);

                                // Group rules run last. They look up the checklist and
                                // complementary-info lines already scored, including the lines
                                // added just above by display name with nth 0.
                                foreach (PhaseScoreType phaseScore in scoreP.ScoringRulesCol)
                                {
                                    foreach (GroupScoreRuleType groupRule in phaseScore.GroupScoreRuleCol)
                                    {
                                        List<bool> commentItemsOccurred = CheckGroupScore(groupRule, phaseScore.Phase);
                                        TryScoreTheGroupRule(commentItemsOccurred, groupRule, "");
                                    }
                                }

                                scoreResultFile.Version = 1;
                                scoreResultFile.GeneratedBy = "Zerop Pilot 0.3";
                                // The score time is the current time when Score runs.
                                XmlDateTime curTime = XmlDateTime.GetCurrentTime();
                                scoreResultFile.ScoreDateTime_UTC = curTime;
                                // Sums are shown in percent unless the rule file says otherwise.
                                bool showSumInPercent = true;
                                if (scoreP.ScoreReportsSettings.IsValidShowSumInPercent)
                                    showSumInPercent = scoreP.ScoreReportsSettings.ShowSumInPercent;
                                // In team mode a single result is built from the session report,
                                // named by the members joined with " & " (for example "A & B & C")
                                // and read with the sum key "".
                                if (studentTeam != null)
                                {
                                    string studentTeamName = "";
                                    for ( int i = 0; i < studentTeam.Count; i++ )
                                    {
                                        studentTeamName += studentTeam[i];
                                        if ( i < studentTeam.Count - 1 )
                                            studentTeamName += " & ";
                                    }
                                    CreateScoreCardDataForOnePerson( scoreResultFile, scoreP.ScoreReportsSettings.SessionScoreReportSettings, showSumInPercent, studentTeamName, "" );
                                }
                                else
                                {
                                    // Without a team, the session report comes first and is
                                    // followed by one result per person report, all added to the
                                    // same result file.
                                    CreateScoreCardDataForOnePerson( scoreResultFile, scoreP.ScoreReportsSettings.SessionScoreReportSettings, showSumInPercent );

                                    foreach ( ScoreReportSettingsType student in scoreP.ScoreReportsSettings.PersonScoreReportSettingsCol )
                                    {
                                        CreateScoreCardDataForOnePerson(scoreResultFile, student, showSumInPercent);
                                    }
                                }

                                if (scoreP.IsValidSkillsToAssess)
                                    scoreResultFile.SkillsToAssess = scoreP.SkillsToAssess;

                                return scoreResultFile;
                            }
                        }
                    }
                }
            }
        }

        /**
         * Match ScoringRules agains all ComentItems which match the input
         */
        void scoreRulesForCommentItem(string phaseName, ScoreCommentItem commentItem )
        {
            // Rules are matched only in the phase block whose name equals the item's phase.
            foreach (PhaseScoreType phaseScore in scoreP.ScoringRulesCol)
            {
                if (phaseScore.Phase != phaseName)
                    continue;

                foreach (ScoreRuleType rule in phaseScore.ScoreRuleCol)
                {
                    // An event rule matches a valueless item with its id and the required
                    // occurrence. A rule without an occurrence number matches every occurrence
                    // item with that id and is scored once for each.
                    if ( rule.ScoreRuleTypeData.EventCondition != null && rule.ScoreRuleTypeData.EventCondition.LogItemId == commentItem.id && commentItem.value == null &&
                         (!rule.ScoreRuleTypeData.EventCondition.IsValidNthOccurrence || rule.ScoreRuleTypeData.EventCondition.NthOccurrence == commentItem.nth) )
                    {
                        bool ifScored = CheckEventScore(rule.ScoreRuleTypeData.EventCondition, phaseName);
                        TryScoreTheRule(ifScored, rule, commentItem, "");
                    }
                    else if ( rule.ScoreRuleTypeData.EventValueCondition == null && rule.ScoreRuleTypeData.EventValueSetCondition != null && rule.ScoreRuleTypeData.EventValueSetCondition.LogItemId == commentItem.id && rule.ScoreRuleTypeData.EventValueSetCondition.StringValue == commentItem.value &&
                              (!rule.ScoreRuleTypeData.EventValueSetCondition.IsValidNthOccurrence || rule.ScoreRuleTypeData.EventValueSetCondition.NthOccurrence == commentItem.nth) )
                    {
                        bool ifScored = CheckEventValueSetScore(rule.ScoreRuleTypeData.EventValueSetCondition, phaseName);
                        TryScoreTheRule(ifScored, rule, commentItem, "");
                    }
                    else if ( rule.ScoreRuleTypeData.EventValueCondition == null && rule.ScoreRuleTypeData.EventCountCondition == null && rule.ScoreRuleTypeData.DrugAmountCondition == null && rule.ScoreRuleTypeData.DrugInfusionCondition == null && rule.ScoreRuleTypeData.AndCondition != null )
                    {
                        // Now only works if ONE of the AND conditions have nr. of occurrences, defaults to 1st occurrence otherwise
                        bool ifScored = true;
                        // Becomes true once at least one part of the AND refers to this item. Only
                        // then is the rule scored against it.
                        bool found = false;

                        // Parts are checked from the start until the first part that does not
                        // refer to this item. For example, AND[event X, event Y] scored on item X
                        // checks only X, because Y stops the loop.
                        foreach (ConditionGroupType_Choice choice in rule.ScoreRuleTypeData.AndCondition.ConditionGroupType_ChoiceCol)
                        {
                            if ( choice.EventCondition != null && choice.EventCondition.LogItemId == commentItem.id && commentItem.value == null &&
                                 (!choice.EventCondition.IsValidNthOccurrence || choice.EventCondition.NthOccurrence == commentItem.nth) )
                            {
                                ifScored = ifScored && CheckEventScore(choice.EventCondition, phaseName);
                                found = true;
                            }
                            else if ( choice.EventValueSetCondition != null && choice.EventValueSetCondition.LogItemId == commentItem.id && choice.EventValueSetCondition.StringValue == commentItem.value &&
                                      (!choice.EventValueSetCondition.IsValidNthOccurrence || choice.EventValueSetCondition.NthOccurrence == commentItem.nth) )
                            {
                                ifScored = ifScored && CheckEventValueSetScore(choice.EventValueSetCondition, phaseName);
                                found = true;
                            }
                            else
                                break;
                        }

                        if (found)
                            TryScoreTheRule(ifScored, rule, commentItem, "");
                    }
                }

                // An order rule is scored on the item of its last element, once the whole sequence
                // can be judged. TryScoreTheRule also marks the first element's item as having a
                // rule.
                foreach ( OrderScoreRuleType rule in phaseScore.OrderScoreRuleCol )
                {
                    // Reads the last element, so every order rule must list at least one element.
                    OrderItemType orderItem = rule.OrderItemCol[rule.OrderItemCol.Count - 1];
                    ILogItemConditionType eventCondition = orderItem.EventCondition;
                    Zalrevel.ScoreFileLib.ValueSetConditionType eventValueSetCondition = orderItem.EventValueSetCondition;
                    if ( eventCondition != null && eventCondition.LogItemId == commentItem.id )
                    {
                        // A missing occurrence number means the first occurrence, so only the
                        // nth-1 item of that id takes the rule.
                        uint NthOccurrenceToSearchFor = (uint)(eventCondition.IsValidNthOccurrence ? (int)eventCondition.NthOccurrence : 1);
                        if ( commentItem.nth == NthOccurrenceToSearchFor )
                        {
                            bool ifScored = CheckOrderScore(rule, phaseName );
                            TryScoreTheRule(ifScored, rule, commentItem, "");
                        }
                    }
                    else if ( eventValueSetCondition != null && eventValueSetCondition.LogItemId == commentItem.id && eventValueSetCondition.StringValue == commentItem.value )
                    {
                        uint NthOccurrenceToSearchFor = (uint)(eventValueSetCondition.IsValidNthOccurrence ? (int)eventValueSetCondition.NthOccurrence : 1);
                        if ( commentItem.nth == NthOccurrenceToSearchFor )
                        {
                            bool ifScored = CheckOrderScore(rule, phaseName );
                            TryScoreTheRule(ifScored, rule, commentItem, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one result for one report setting. When no person is passed, the report's
        /// PersonToAssess is used, mapped through studentMap, and it also becomes the sum key. A
        /// person passed in (team mode) keeps the sum key passed with it.
        /// </summary>
        void CreateScoreCardDataForOnePerson(ScoreResultFile outP, ScoreReportSettingsType personReport, bool showSumInPercent, string person = "", string sumKey = "")
        {
            if (person == "")
            {
                if (personReport != null && personReport.IsValidPersonToAssess)
                    person = personReport.PersonToAssess;

                if ( studentMap != null && studentMap.ContainsKey( person ) )
                    person = studentMap[person];

                sumKey = person;
            }
            ScoreResultType res = new ScoreResultType();
            res.Person = person;
            // Cleared after naming the result, so item comments and contributions are read under
            // the empty key, the key the scoring calls in Score store them under.
            person = "";

            if ( personReport != null && personReport.ScoreReportSettingsType_Choice != null && personReport.ScoreReportSettingsType_Choice.SumGradingModel != null )
            {
                return;
            }
            else if ( personReport != null && personReport.ScoreReportSettingsType_Choice != null && 
                        personReport.ScoreReportSettingsType_Choice.CategoriesGradingModel != null )
            {
                CategoriesGradingModelType model = personReport.ScoreReportSettingsType_Choice.CategoriesGradingModel;
                bool failed = true;
                double sumLimitPercent = 0;
                // Max points per category tag for this report. They must cover every category tag,
                // because addScoreCategories and the grade limits index this dictionary.
                Dictionary<string, int> maxPoints = new Dictionary<string, int>();
                foreach ( MaxPointsType maxP in model.MaxPointsCol )
                {
                    maxPoints[maxP.ScoreCategoryTag] = maxP.Points;
                }
                res.SumTitle = "Total";
                // Totals over the flat category table, so nested categories count their own points
                // alongside their parents.
                res.Sum = SumCategories(true, sumKey );
                res.NrErrors = (int)SumCategories(false, sumKey);
                res.NoGrading = model.Grades == null;
                // Without percentage factors, the main positive category's max is the reference
                // max.
                res.MaxSum = maxPoints[this.mainPositiveTag];
                if ( scoreP.ScoreCategories.IsValidMetricDisplayNameTitle )
                    res.MetricDisplayNameTitle = scoreP.ScoreCategories.MetricDisplayNameTitle;
                if ( scoreP.ScoreCategories.IsValidMetricValueAndUnitTitle )
                    res.MetricValueAndUnitTitle = scoreP.ScoreCategories.MetricValueAndUnitTitle;
                if ( scoreP.ScoreCategories.IsValidMetricCommentTitle )
                    res.MetricCommentTitle = scoreP.ScoreCategories.MetricCommentTitle;
                
                addScoreCategories(scoreP.ScoreCategories.ScoreCategoryCol, res.ScoreCategoryResultCol, sumKey, maxPoints );

                // With factors, the total is replaced by the 0-100 score, and the main max becomes
                // 100, so limits on the main category are percentages of 100.
                if ( isUsingPercentageFactors )
                {
                    res.Sum = adjustScoreCategoriesDueToFactors(res.ScoreCategoryResultCol, maxPoints);
                    res.MaxSum = 100;
                    maxPoints[mainPositiveTag] = 100;
                }

                // Grades are tried in order. The first grade whose every limit passes is awarded.
                if ( model.Grades != null )
                {
                    foreach ( ScoreCategoryGradeType grade in model.Grades.GradeCol )
                    {
                        foreach (PercentageLimitType categoryLimit in grade.PassLimitsCol)
                        {
                            string cat = categoryLimit.ScoreCategoryTag;
                            // The limit in points is the percentage of the category max, rounded
                            // half to even. For example, 70% of 40 gives 28, and 65% of 10 gives
                            // 6.5, which rounds to 6.
                            int limit =
                                Convert.ToInt32(Math.Round(categoryLimit.LimitPercent * maxPoints[categoryLimit.ScoreCategoryTag] / 100.0 ));
                            // Starts from the overall total (positive or error count) and uses the
                            // category's own sum under the sum key when one exists.
                            int catSum = (int)(scoreCategories[cat].isPositive ? res.Sum : res.NrErrors);
                            if ( scoreCategories[cat].sum.ContainsKey( sumKey ) )
                                catSum = scoreCategories[cat].sum[sumKey];

                            // A positive category fails when it has fewer points than the limit. A
                            // negative category fails when it has more than the limit, so there
                            // the limit is the most errors allowed.
                            if (scoreCategories[cat].isPositive)
                            {
                                failed = catSum < limit;
                                // Records the percentage of the last positive limit checked, which
                                // is exported as SumGradeLimitPercent.
                                sumLimitPercent = categoryLimit.LimitPercent;
                            }
                            else
                            {
                                failed = catSum > limit;
                            }
                            // One failed limit rejects this grade and moves on to the next one.
                            if ( failed )
                                break;
                        }
                        if ( !failed )
                        {
                            res.Grade = grade.Grade;
                            if (grade.IsValidGradeComment)
                                res.GradeComment = SubstituteVariables(grade.GradeComment);
                            // Both branches stop the search. The colour is copied only when the
                            // grade defines one.
                            if (!grade.IsValidGradeColor_RGB)
                                break;
                            res.GradeColor_RGB = grade.GradeColor_RGB;
                            break;
                        }
                    }
                }
                else
                {
                    // Without grades the result counts as passed with an empty grade.
                    failed = false;
                    res.Grade = "";
                }
                // Reached when no grade passed, because failed still holds the last rejection.
                if (failed)
                {
                    if (model.IsValidFailText)
                        res.Grade = model.FailText;
                    else
                        res.Grade = "Failed";
                    if (model.IsValidFailComment)
                        res.GradeComment = SubstituteVariables( model.FailComment );
                }

                // Level-1 rule comments, from every rule scored so far, are added below the grade
                // comment on a new line.
                if (topLevelComments.Length > 0)
                {
                    if (res.IsValidGradeComment)
                        res.GradeComment += "\n" + topLevelComments;
                    else    
                        res.GradeComment = topLevelComments;
                }

                res.Passed = !failed;
                res.SumGradeLimitPercent = sumLimitPercent;
                res.ShowSumInPercent = showSumInPercent;

                // Post-processing for the comments
                bool foundComment = false;
                // A single comment group with an empty title holds one category per checklist
                // group that has at least one exportable line.
                CommentGroupType commentGroup = new CommentGroupType();
                commentGroup.Title = "";
                foreach (ScoreManager.ScoreCommentGroup group in commentData.commentGroups)
                {
                    bool found = false;
                    CommentCategoryType category = new CommentCategoryType();
                    // Group titles are translated with the culture set by SetLanguageToUse.
                    category.Title = Translator.TranslateEvent(group.title, false, null, transData);
                    {
                        int i = 0;
                        foreach (ScoreManager.ScoreCommentItem comment in group.commentItems)
                        {
                            // If it's not a score comment (with a rule) only add if it has children with rules
                            if ( !comment.hasRule )
                            {
                                // Looks through the following deeper-level items, stopping at the
                                // first one at the same or a shallower level. For example, with
                                // levels 0,1,1,0 the first item checks the second and third.
                                bool childrenHaveRules = false;
                                for ( int j = i+1; j < group.commentItems.Count; j++ )
                                {
                                    if ( group.commentItems[j].level <= comment.level )
                                        break;
                                    if ( group.commentItems[j].hasRule )
                                    {
                                        childrenHaveRules = true;
                                        break;
                                    }
                                }
                                if ( !childrenHaveRules )
                                {
                                    // i is still advanced on a skip, so it keeps matching the
                                    // item's position, which getMark relies on.
                                    i++;
                                    continue;
                                }
                            }

                            found = true;
                            CommentItemType item = new CommentItemType();
                            // Valued items are named by translating the id and value together.
                            // Plain items may use their alias.
                            if (comment.value != null)
                            {
                                item.DisplayName = Translator.TranslateEventValue(comment.id, comment.value, false, transData);
                                item.EventValue = comment.value;
                            }
                            else
                                item.DisplayName = Translator.TranslateEvent(comment.id, false, comment.alias, transData);

                            item.EventId = comment.id;
                            item.EventLevel = comment.level;
                            if (comment.comments.ContainsKey(person))
                            {
                                foreach (ScoreCommentType t in comment.comments[person])
                                    item.ScoreCommentCol.Add(t);
                            }
                            if ( comment.contributedScores.ContainsKey( person ) )
                            {
                                foreach ( ScoreInfoType s in comment.contributedScores[person] )
                                    item.ContributedScoreCol.Add(s);
                            }
                            // The mark combines this item with its deeper children, so a heading
                            // shows how its subtree did.
                            item.Result = getMark(group, comment, i);

                            category.CommentItemCol.Add(item);

                            i++;
                        }
                    }
                    if (found)
                    {
                        foundComment = true;
                        commentGroup.CommentCategoryCol.Add(category);
                    }
                }
                // The comment group is added only when at least one category has lines.
                if ( foundComment )
                    res.CommentGroupCol.Add( commentGroup );

                outP.ScoreResultCol.Add(res);
            }
        }

        /// <summary>
        /// Adds the sums of every category (at every depth) with the given sign under the key. For
        /// example, positive categories with 4 and 6 and a negative one with 2 give 10 for true and
        /// 2 for false.
        /// </summary>
        double SumCategories( bool sumPositive, string sumKey )
        {
            double sum = 0;
            foreach ( ScoreCategoryData cat in scoreCategories.Values )
            {
                if ( cat.isPositive == sumPositive && cat.sum.ContainsKey( sumKey ) )
                {
                    sum += cat.sum[sumKey];
                }
            }

            return sum;
        }

        /// <summary>
        /// Returns one flag per ScoreRule member, in order, followed by the overall result as the
        /// last element. Any mode other than "minimum number of rules occur", and a null rule,
        /// returns a single false, which TryScoreTheGroupRule reads as not fulfilled.
        /// </summary>
        List<bool> CheckGroupScore(GroupScoreRuleType rule, string phase)
        {
            List<bool> commentItemsOccurred = new List<bool>();

            if ( rule == null )
            {
                commentItemsOccurred.Add(false);
                return commentItemsOccurred;
            }

            if (rule.RulesToSelect != Zalrevel.ScoreFileLib.Enumerations.SelectInGroupEnum.MIN_NR_RULES_OCCUR)
            {
                commentItemsOccurred.Add(false);
                return commentItemsOccurred;
            }

            uint occurrences = 0;
            foreach ( GroupScoreRuleType_Choice choice in rule.GroupScoreRuleType_ChoiceCol )
            {
                // Only ScoreRule choices get an entry. Each member is checked by the first
                // condition type it has, in the order value set, event, parameter, AND.
                if (choice.ScoreRule != null)
                {
                    bool ifScored = false;
                    if (choice.ScoreRule.ScoreRuleTypeData.EventValueSetCondition != null)
                        ifScored = CheckEventValueSetScore(choice.ScoreRule.ScoreRuleTypeData.EventValueSetCondition, phase);
                    else if (choice.ScoreRule.ScoreRuleTypeData.EventCondition != null)
                        ifScored = CheckEventScore(choice.ScoreRule.ScoreRuleTypeData.EventCondition, phase);
                    else if (choice.ScoreRule.ScoreRuleTypeData.ParamValueCondition != null)
                        ifScored = CheckParamValueScore(choice.ScoreRule.ScoreRuleTypeData.ParamValueCondition, phase);
                    else if (choice.ScoreRule.ScoreRuleTypeData.AndCondition != null)
                    {
                        // Within a group, an AND may contain only parameter conditions. Any other
                        // part makes it false, and the loop stops at the first false.
                        ifScored = true;
                        foreach (ConditionGroupType_Choice childChoice in choice.ScoreRule.ScoreRuleTypeData.AndCondition.ConditionGroupType_ChoiceCol)
                        {
                            if (childChoice.ParamValueCondition != null)
                                ifScored = ifScored && CheckParamValueScore(childChoice.ParamValueCondition, phase);
                            else
                                ifScored = false;
                            if (!ifScored)
                                break;
                        }
                    }

                    if (ifScored)
                        occurrences++;
                    commentItemsOccurred.Add(ifScored);
                }
            }

            // For example, needing 2 of [true, false, true] gives [true, false, true, true].
            commentItemsOccurred.Add( occurrences >= rule.NrRulesToInclude);
            return commentItemsOccurred;
        }

        /// <summary>
        /// Checks that the elements occur in order within the phase, each at or after the previous
        /// time and within its gap rule. A non-negative TimeAfterPrevious_Seconds is the minimum
        /// gap and a negative one is the maximum. For example, A at 10000 ms and B at 14000 ms fail
        /// with 5 (4000 &lt; 5000) and pass with -5 (4000 ≤ 5000). The first element is measured
        /// from time 0.
        /// </summary>
        bool CheckOrderScore(OrderScoreRuleType rule, string phase )
        {
            if ( rule == null )
                return false;

            uint prevTimeStamp = 0;
            // Starts as "0" and stays "0" unless the first two elements are both found.
            variables["SECONDS_BETWEEN"] = "0";
            {
                int orderIndex = 1;
                foreach (OrderItemType item in rule.OrderItemCol)
                {
                    int timeFound = -1;
                    uint timeOutAfter = 0;
                    // Each element is searched with its own occurrence number (default first) and
                    // no time offset. An element with neither condition fails the whole rule.
                    if (item.EventCondition != null)
                    {
                        ILogItemConditionType eventCondition = item.EventCondition;
                        uint NthOccurrenceToSearchFor = (uint)(eventCondition.IsValidNthOccurrence ? (int)eventCondition.NthOccurrence : 1);
                        timeFound = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, timeOutAfter, eventCondition.LogItemId, false);
                    }
                    else if (item.EventValueSetCondition != null)
                    {
                        Zalrevel.ScoreFileLib.ValueSetConditionType eventValueSetCondition = item.EventValueSetCondition;
                        uint NthOccurrenceToSearchFor = (uint)(eventValueSetCondition.IsValidNthOccurrence ? (int)eventValueSetCondition.NthOccurrence : 1);
                        timeFound = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, timeOutAfter, eventValueSetCondition.LogItemId, false, eventValueSetCondition.StringValue);
                    }
                    else
                    {
                        Console.WriteLine("!!!CheckOrderError!!!");
                        return false;
                    }

                    if ( timeFound == -1 )
                    {
                        variables["SECONDS_BETWEEN"] = "0";
                        return false;
                    }
                    else
                    {
                        // Whole seconds between the first and second elements only, using integer
                        // division, so 4000 ms gives "4".
                        if ( orderIndex == 2 ) 
                            variables["SECONDS_BETWEEN"] = ( ( timeFound - prevTimeStamp ) / 1000 ).ToString();

                        // Check time requirement
                        if ( timeFound < prevTimeStamp || 
                            (item.TimeAfterPrevious_Seconds >= 0 && timeFound - prevTimeStamp < 1000*item.TimeAfterPrevious_Seconds) ||
                            (item.TimeAfterPrevious_Seconds < 0 && timeFound - prevTimeStamp > -1000*item.TimeAfterPrevious_Seconds) )
                            return false;
                        else
                            prevTimeStamp = Convert.ToUInt32( timeFound );

                        orderIndex++;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Tests one event against a timeout in one of four modes. The "after" modes pass the
        /// timeout to the log search as its time argument. The "before" modes search from time 0
        /// and compare the found time with the timeout. The flag passed to the search is set when
        /// the timeout is relative to the phase.
        /// </summary>
        bool CheckEventScore(ILogItemConditionType rule, string phase)
        {
            if ( rule == null )
                return false;

            bool found = false;

            bool timeoutExclusive = rule.TypeOfTimeout == Zalrevel.ScoreFileLib.Enumerations.TimeTestEnum.RELATIVE_PHASE;
            uint NthOccurrenceToSearchFor = (uint)(rule.IsValidNthOccurrence ? (int)rule.NthOccurrence : 1);
            // Seconds to milliseconds, the unit the log search returns.
            uint timeOutAfter = rule.Timeout_Seconds*1000;
            int time = -1;
            switch ( rule.TrueWhen )
            {
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_TRUE_AFTER_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, timeOutAfter, rule.LogItemId, timeoutExclusive);
                    found = time != -1;
                    break;
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_NOT_TRUE_AFTER_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, timeOutAfter, rule.LogItemId, timeoutExclusive);
                    found = time == -1;
                    break;
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, 0, rule.LogItemId, timeoutExclusive );
                    // A strict comparison. With a 30 s timeout, an event at 25000 ms passes and
                    // one at exactly 30000 ms does not. The "not before" mode needs more than
                    // 30000, so an event at exactly the timeout makes both modes false.
                    found = time != -1 && time < timeOutAfter;
                    break;
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_NOT_TRUE_BEFORE_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, 0, rule.LogItemId, timeoutExclusive );
                    found = time == -1 || time > timeOutAfter;
                    break;
            }

            // Gives the comment either the text DidNotHappen or the event time in whole seconds,
            // for example 25 for 25999 ms.
            if (time == -1)
                variables["SECONDS_EVENT"] = "DidNotHappen";
            else
                variables["SECONDS_EVENT"] = (time / 1000).ToString();

            return found;
        }

        /// <summary>
        /// Same as CheckEventScore, except that every search also requires the logged value to
        /// equal the rule's string value.
        /// </summary>
        bool CheckEventValueScore(ValueConditionType rule, string phase)
        {
            if ( rule == null )
                return false;

            bool found = false;

            bool timeoutExclusive = rule.TypeOfTimeout == Zalrevel.ScoreFileLib.Enumerations.TimeTestEnum.RELATIVE_PHASE;
            uint NthOccurrenceToSearchFor = (uint)(rule.IsValidNthOccurrence ? (int)rule.NthOccurrence : 1);
            uint timeOutAfter = rule.Timeout_Seconds*1000;
            int time = -1;
            switch ( rule.TrueWhen )
            {
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_TRUE_AFTER_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, timeOutAfter, rule.LogItemId, timeoutExclusive, rule.StringValue);
                    found = time != -1;
                    break;
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_NOT_TRUE_AFTER_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, timeOutAfter, rule.LogItemId, timeoutExclusive, rule.StringValue);
                    found = time == -1;
                    break;
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, 0, rule.LogItemId, timeoutExclusive, rule.StringValue);
                    found = time != -1 && time < timeOutAfter;
                    break;
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_NOT_TRUE_BEFORE_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, 0, rule.LogItemId, timeoutExclusive, rule.StringValue );
                    found = time == -1 || time > timeOutAfter;
                    break;
            }

            if (time == -1)
                variables["SECONDS_EVENT"] = "DidNotHappen";
            else
                variables["SECONDS_EVENT"] = (time / 1000).ToString();

            return found;
        }
        
        /// <summary>
        /// Same as CheckEventValueScore, but a rule whose TestIfContains is false returns false at
        /// once and leaves SECONDS_EVENT unset.
        /// </summary>
        bool CheckEventValueSetScore(Zalrevel.ScoreFileLib.ValueSetConditionType rule, string phase)
        {
            if ( rule == null )
                return false;

            bool found = false;

            bool timeoutExclusive = rule.TypeOfTimeout == Zalrevel.ScoreFileLib.Enumerations.TimeTestEnum.RELATIVE_PHASE;
            uint NthOccurrenceToSearchFor = (uint)(rule.IsValidNthOccurrence ? (int)rule.NthOccurrence : 1);
            uint timeOutAfter = rule.Timeout_Seconds*1000;
            int time = -1;
            if (!rule.TestIfContains)
            {
                return false;
            }

            switch ( rule.TrueWhen )
            {
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_TRUE_AFTER_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, timeOutAfter, rule.LogItemId, timeoutExclusive, rule.StringValue);
                    found = time != -1;
                    break;
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_NOT_TRUE_AFTER_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, timeOutAfter, rule.LogItemId, timeoutExclusive, rule.StringValue);
                    found = time == -1;
                    break;
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, 0, rule.LogItemId, timeoutExclusive, rule.StringValue);
                    found = time != -1 && time < timeOutAfter;
                    break;
                case Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum.WHEN_NOT_TRUE_BEFORE_TIME:
                    time = lm.FindNthLogItemAfterTime(phase, NthOccurrenceToSearchFor, 0, rule.LogItemId, timeoutExclusive, rule.StringValue );
                    found = time == -1 || time > timeOutAfter;
                    break;
            }

            if (time == -1)
                variables["SECONDS_EVENT"] = "DidNotHappen";
            else
                variables["SECONDS_EVENT"] = (time / 1000).ToString();

            return found;
        }

        /// <summary>
        /// Compares the last logged value of a parameter or user variable. A missing or empty value
        /// is false for every operator, NOT_EQUAL included. EQUAL and NOT_EQUAL compare the text
        /// exactly. The other operators compare numbers parsed with the invariant culture, so "5.5"
        /// GREATER "5" is true, while "5,5" does not parse and gives false.
        /// </summary>
        bool CheckParamValueScore( ParamValueConditionType rule, string phase )
        {
            if ( rule == null )
                return false;

            bool found = false;

            string variableId = rule.LogItemId;
            string val = lm.FindLastParamOrUserVariableValue(variableId);
            if (!String.IsNullOrEmpty(val))
            {
                switch ( rule.TestOperator )
                {
                    case Zalrevel.ScoreFileLib.Enumerations.ConditionOperatorEnum.EQUAL:
                        found = val == rule.StringValue;
                        break;
                    case Zalrevel.ScoreFileLib.Enumerations.ConditionOperatorEnum.NOT_EQUAL:
                        found = val != rule.StringValue;
                        break;
                    default:
                        // Numeric values
                        double numValLog, numValRule;
                        if (double.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out numValLog) && double.TryParse(rule.StringValue, NumberStyles.Float, CultureInfo.InvariantCulture, out numValRule))
                        {
                            switch (rule.TestOperator)
                            {
                                case Zalrevel.ScoreFileLib.Enumerations.ConditionOperatorEnum.LESS:
                                    found = numValLog < numValRule;
                                    break;
                                case Zalrevel.ScoreFileLib.Enumerations.ConditionOperatorEnum.LESS_EQUAL:
                                    found = numValLog <= numValRule;
                                    break;
                                case Zalrevel.ScoreFileLib.Enumerations.ConditionOperatorEnum.GREATER:
                                    found = numValLog > numValRule;
                                    break;
                                case Zalrevel.ScoreFileLib.Enumerations.ConditionOperatorEnum.GREATER_EQUAL:
                                    found = numValLog >= numValRule;
                                    break;
                            }
                        }
                        break;
                }
            }

            return found;
        }

        /// <summary>
        /// True only when the valid time was measured (non-negative) and the rule's invalid time,
        /// if named, was not measured. The time must then fit the given bounds: the lower bound is
        /// exclusive and the upper one inclusive. For example, 30 s fits (0,30] but not "larger
        /// than 30". A rule with no bounds gives false.
        /// </summary>
        bool CheckImportantTimeScore( ImportantTimeRuleType rule, string phase )
        {
            if ( rule == null )
                return false;

            bool hadTimeMetric = false;
            if ( importantTimes.ContainsKey( rule.ValidTimeTag ) && importantTimes[rule.ValidTimeTag] >= 0 )
            {
                if ( !rule.IsValidInvalidTimeTag || !importantTimes.ContainsKey( rule.InvalidTimeTag ) || !( importantTimes[rule.InvalidTimeTag] >= 0 ) )
                {
                    if (rule.IsValidTimeLargerThan_Seconds && rule.IsValidTimeLessEqualThan_Seconds)
                    {
                        hadTimeMetric = (importantTimes[rule.ValidTimeTag] > rule.TimeLargerThan_Seconds) &&
                            (importantTimes[rule.ValidTimeTag] <= rule.TimeLessEqualThan_Seconds);
                    }
                    else if (rule.IsValidTimeLargerThan_Seconds)
                    {
                        hadTimeMetric = (importantTimes[rule.ValidTimeTag] > rule.TimeLargerThan_Seconds);
                    }
                    else if (rule.IsValidTimeLessEqualThan_Seconds)
                    {
                        hadTimeMetric = (importantTimes[rule.ValidTimeTag] <= rule.TimeLessEqualThan_Seconds);
                    }
                }
            }

            return hadTimeMetric;
        }

        /// <summary>
        /// Adds this item's tallies to those of the following deeper-level items, then grades the
        /// result. Any penalty wins. Otherwise occurrence and the share of positive points decide
        /// the mark. For example, children at 2/2 and 0/1 under a heading at 0/0 give 2 of 3, which
        /// is some positive.
        /// </summary>
        Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum getMark(ScoreCommentGroup commentGroup, ScoreCommentItem commentItem, int index)
        {
            // Group the children if any
            int posScore = commentItem.posScore;
            int posScoreMax = commentItem.posScoreMax;
            int negScore = commentItem.negScore;
            int negScoreMax = commentItem.negScoreMax;
            for (int i = index + 1; i < commentGroup.commentItems.Count; i++)
            {
                if (commentGroup.commentItems[i].level <= commentItem.level)
                    break;
                posScore += commentGroup.commentItems[i].posScore;
                posScoreMax += commentGroup.commentItems[i].posScoreMax;
                negScore += commentGroup.commentItems[i].negScore;
                negScoreMax += commentGroup.commentItems[i].negScoreMax;
            }

            if ( negScore > 0 )
                return Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.HAS_PENALTY;
            else if ( commentItem.occurred )
            {
                // A zero max means no positive points were possible, which leads to the
                // SCORES_NOT_POSSIBLE marks.
                if ( posScore == posScoreMax && posScoreMax > 0 )
                    return Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.OCCURRED_ALL_POSITIVE;
                else if ( posScore == 0 && posScoreMax > 0 )
                    return Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.OCCURRED_NO_POSITIVE;
                else if ( posScore > 0 )
                    return Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.OCCURRED_SOME_POSITIVE;
                return Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.OCCURRED_SCORES_NOT_POSSIBLE;
            }
            else
            {
                if ( posScore == posScoreMax && posScoreMax > 0 )
                    return Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.NOT_OCCURRED_ALL_POSITIVE;
                else if ( posScore == 0 && posScoreMax > 0 )
                    return Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.NOT_OCCURRED_NO_POSITIVE;
                else if ( posScore > 0 )
                    return Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.NOT_OCCURRED_SOME_POSITIVE;
                return Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.NOT_OCCURRED_SCORES_NOT_POSSIBLE;
            }
        }

        /// <summary>
        /// Scores one rule against one item. It marks the item (and, for an order rule, the item of
        /// the first order element) as having a rule, adds the chosen comment, and raises the
        /// item's max by the points of each score entry. On success it also adds the actual points
        /// to the item and to the category sum of the person, records the contribution, and finally
        /// clears the variables.
        /// </summary>
        void TryScoreTheRule(bool ruleFulfilled, IScoreType rule, ScoreCommentItem commentItem, string personToAssess)
        {
            if ( rule is OrderScoreRuleType )
            {
                OrderScoreRuleType o = rule as OrderScoreRuleType;
                ScoreCommentItem c = null;
                int index = 1;
                if ( o.OrderItemCol[0].EventValueSetCondition != null )
                {
                    if ( o.OrderItemCol[0].EventValueSetCondition.IsValidNthOccurrence )
                        index = (int)o.OrderItemCol[0].EventValueSetCondition.NthOccurrence;
                    c = FindCommentItem( o.OrderItemCol[0].EventValueSetCondition.LogItemId, o.OrderItemCol[0].EventValueSetCondition.StringValue, index );
                    if ( c == null )
                        Console.WriteLine( "ERROR: Did not find checklist item for order rule, " + o.OrderItemCol[0].EventValueSetCondition.LogItemId + " with value " + o.OrderItemCol[0].EventValueSetCondition.StringValue + ", nth=" + index );
                }
                else if ( o.OrderItemCol[0].EventCondition != null )
                {
                    if ( o.OrderItemCol[0].EventCondition.IsValidNthOccurrence )
                        index = (int)o.OrderItemCol[0].EventCondition.NthOccurrence;
                    c = FindCommentItem( o.OrderItemCol[0].EventCondition.LogItemId, null, index );
                    if ( c == null )
                        Console.WriteLine( "ERROR: Did not find checklist item for order rule, " + o.OrderItemCol[0].EventCondition.LogItemId + ", nth=" + index );
                }
                if ( c != null )
                    c.hasRule = true;
            }
            commentItem.hasRule = true;

            // The normal comment when the rule holds and the not-scoring comment when it doesn't.
            // Either may be missing, and then nothing is added.
            string comment =  ruleFulfilled && rule.IsValidComment ? rule.Comment : ( !ruleFulfilled && rule.IsValidNotScoringComment ? rule.NotScoringComment : null );
            // Level 1 also copies the comment into the top-level comments shown with every grade
            // that is built later.
            uint level = (uint)(rule.IsValidCommentLevel ? (int)rule.CommentLevel : 0);
            TryAddComment( comment, level, commentItem, personToAssess );

            foreach (PointsType scores in rule.ScoresCol)
            {
                {
                    // Max points use the declared points. The points earned come from
                    // GetActualPoints, which may read a variable, so earned can differ from max.
                    if ( scoreCategories[scores.ScoreCategoryTag].isPositive )
                        commentItem.posScoreMax += scores.Points;
                    else
                        commentItem.negScoreMax += scores.Points;
                    if (ruleFulfilled)
                    {
                        if (scoreCategories[scores.ScoreCategoryTag].isPositive)
                            commentItem.posScore += GetActualPoints(scores);
                        else
                            commentItem.negScore += GetActualPoints(scores);
                        // The first contribution creates the person's entry. Later ones add to it.
                        if ( !scoreCategories[scores.ScoreCategoryTag].sum.ContainsKey( personToAssess ) )
                            scoreCategories[scores.ScoreCategoryTag].sum[personToAssess] = GetActualPoints(scores);
                        else
                            scoreCategories[scores.ScoreCategoryTag].sum[personToAssess] += GetActualPoints(scores);
                    }
                    AddScoreContribution(commentItem, personToAssess, scores, ruleFulfilled);
                }
            }

            // Cleared so that values from this check cannot appear in the comments of the next
            // rule.
            variables.Clear();
        }

        /// <summary>
        /// Empty or missing text adds nothing. Otherwise the text is substituted at once, while the
        /// variables still hold the current check's values.
        /// </summary>
        void TryAddComment(string commentText, uint commentLevel, ScoreCommentItem commentItem, string personToAssess)
        {
            if (commentText == null || commentText == "")
                return;

            if (!commentItem.comments.ContainsKey(personToAssess))
                commentItem.comments[personToAssess] = new List<ScoreCommentType>();
            ScoreCommentType ct = new ScoreCommentType();
            ct.Comment = SubstituteVariables(commentText);
            commentItem.comments[personToAssess].Add(ct);

            if ( commentLevel == 1 ) // Add comments which are set to top-level also in the overall ScoreResult comment
            {
                if ( topLevelComments.Length > 0 )
                    topLevelComments += "\n";

                // Comments are kept in the order the rules were scored, one per line.
                topLevelComments += ct.Comment;
            }
        }

        /// <summary>
        /// Keeps one entry per category tag for each item and person. For example, two 2-point
        /// rules on the same tag, one fulfilled, give Points 2 and MaxPoints 4. With an override of
        /// 10 for that tag, MaxPoints stays 10.
        /// </summary>
        void AddScoreContribution(ScoreCommentItem commentItem, string personToAssess, PointsType scores, bool gotTheScores)
        {
            if (!commentItem.contributedScores.ContainsKey(personToAssess))
                commentItem.contributedScores[personToAssess] = new List<ScoreInfoType>();

            ScoreInfoType sc = null;
            foreach (ScoreInfoType s in commentItem.contributedScores[personToAssess])
            {
                if (s.ScoreCategoryTag == scores.ScoreCategoryTag)
                {
                    sc = s;
                    break;
                }
            }
            if ( sc == null )
            {
                sc = new ScoreInfoType();
                // A rule that was not fulfilled still creates the entry, with zero points, so the
                // max is shown.
                sc.Points = gotTheScores ? GetActualPoints(scores) : 0;
                sc.MaxPoints = overrideMaxPoints.ContainsKey(scores.ScoreCategoryTag) ? overrideMaxPoints[scores.ScoreCategoryTag] : scores.Points;
                sc.ScoreCategoryTag = scores.ScoreCategoryTag;
                sc.IsPositive = scoreCategories[scores.ScoreCategoryTag].isPositive;
                commentItem.contributedScores[personToAssess].Add(sc);
            }
            else
            {
                if (gotTheScores)
                    sc.Points += GetActualPoints(scores);
                if ( !overrideMaxPoints.ContainsKey( scores.ScoreCategoryTag ) )
                    sc.MaxPoints += scores.Points;
            }
        }

        /// <summary>
        /// Returns the first item across all groups, in order, whose id, value and occurrence
        /// number all match. A null value matches only valueless items, and null is returned when
        /// nothing matches.
        /// </summary>
        ScoreCommentItem FindCommentItem( string id, string value, int nth )
        {
            foreach (ScoreCommentGroup commentGroup in commentData.commentGroups)
            {
                foreach (ScoreCommentItem commentItem in commentGroup.commentItems)
                {
                    if (commentItem.id == id && commentItem.value == value && commentItem.nth == nth)
                    {
                        return commentItem;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the last flag of the list as the group result. It finds the checklist line of each
        /// member rule, gives each line the group comment, points and max, and adds the points once
        /// to the category sum. Parameter and AND members are found by their display name with nth
        /// 0, which matches the complementary-info lines named the same way in Score.
        /// </summary>
        void TryScoreTheGroupRule(List<bool> commentItemsOccurred, GroupScoreRuleType rule, string personToAssess)
        {
            bool ruleFulfilled = commentItemsOccurred[commentItemsOccurred.Count-1];
            List<ScoreCommentItem> commentItems = new List<ScoreCommentItem>();
            foreach (GroupScoreRuleType_Choice gChoice in rule.GroupScoreRuleType_ChoiceCol)
            {
                if (gChoice.ScoreRule != null)
                {
                    ScoreCommentItem c = null;
                    int index = 1;
                    if (gChoice.ScoreRule.ScoreRuleTypeData.EventValueSetCondition != null)
                    {
                        if (gChoice.ScoreRule.ScoreRuleTypeData.EventValueSetCondition.IsValidNthOccurrence)
                            index = (int)gChoice.ScoreRule.ScoreRuleTypeData.EventValueSetCondition.NthOccurrence;

                        c = FindCommentItem(gChoice.ScoreRule.ScoreRuleTypeData.EventValueSetCondition.LogItemId, gChoice.ScoreRule.ScoreRuleTypeData.EventValueSetCondition.StringValue, index);
                        if (c == null)
                            Console.WriteLine("ERROR: Did not find checklist item for group rule, " + gChoice.ScoreRule.ScoreRuleTypeData.EventValueSetCondition.LogItemId + " with value " + gChoice.ScoreRule.ScoreRuleTypeData.EventValueSetCondition.StringValue + ", nth=" + index);
                    }
                    else if (gChoice.ScoreRule.ScoreRuleTypeData.EventCondition != null)
                    {
                        if (gChoice.ScoreRule.ScoreRuleTypeData.EventCondition.IsValidNthOccurrence)
                            index = (int)gChoice.ScoreRule.ScoreRuleTypeData.EventCondition.NthOccurrence;

                        c = FindCommentItem(gChoice.ScoreRule.ScoreRuleTypeData.EventCondition.LogItemId, null, index);
                        if (c == null)
                            Console.WriteLine("ERROR: Did not find checklist item for group rule, " + gChoice.ScoreRule.ScoreRuleTypeData.EventCondition.LogItemId + ", nth=" + index);
                    }
                    else if (gChoice.ScoreRule.ScoreRuleTypeData.ParamValueCondition != null || gChoice.ScoreRule.ScoreRuleTypeData.AndCondition != null)
                    {
                        c = FindCommentItem(gChoice.ScoreRule.DisplayName, null, 0);
                    }

                    if (c != null)
                    {
                        c.hasRule = true;
                        commentItems.Add(c);
                    }
                }
            }

            // The comment is chosen from the group result alone, as in TryScoreTheRule.
            string comment = ruleFulfilled && rule.IsValidComment ? rule.Comment : (!ruleFulfilled && rule.IsValidNotScoringComment ? rule.NotScoringComment : null);
            foreach (ScoreCommentItem c in commentItems)
            {
                uint level = (uint)(rule.IsValidCommentLevel ? (int)rule.CommentLevel : 0);
                TryAddComment(comment, level, c, personToAssess);
            }

            // The category sum grows once per score entry. Each member line still gets the full
            // points for its own mark.
            foreach (PointsType scores in rule.ScoresCol)
            {
                if (ruleFulfilled)
                {
                    if (!scoreCategories[scores.ScoreCategoryTag].sum.ContainsKey(personToAssess))
                        scoreCategories[scores.ScoreCategoryTag].sum[personToAssess] = GetActualPoints(scores);
                    else
                        scoreCategories[scores.ScoreCategoryTag].sum[personToAssess] += GetActualPoints(scores);
                }

                int i = 0;
                foreach (ScoreCommentItem c in commentItems)
                {
                    if (scoreCategories[scores.ScoreCategoryTag].isPositive)
                        c.posScoreMax += scores.Points;
                    else
                        c.negScoreMax += scores.Points;
                    if (ruleFulfilled)
                    {
                        if (scoreCategories[scores.ScoreCategoryTag].isPositive)
                            c.posScore += GetActualPoints(scores);
                        else
                            c.negScore += GetActualPoints(scores);
                    }
                    // A line's contribution counts only when the group holds and the flag at the
                    // same position in the list is true.
                    AddScoreContribution(c, personToAssess, scores, ruleFulfilled && commentItemsOccurred[i]);
                    i++;
                }
            }

            variables.Clear();
        }

        /// <summary>
        /// Replaces each {name} with a value, looked up first in the variables, then in the
        /// important times, then among the last logged parameter or user variables. An unknown name
        /// stays as plain text without braces. Nested braces are resolved inner first: with N set
        /// to 1, "{X{N}}" looks up "X1". For example, "Took {SECONDS_EVENT} s" becomes "Took 12 s".
        /// </summary>
        string SubstituteVariables( string input )
        {
            char beginChar = '{';
            char endChar = '}';

            int pos = 0;
            string output = "";
            string temp;

            string debug = "";
            Stack<string> varbuf = new Stack<string> ();

            while ( pos < input.Length )
            {
                if ( input[pos] == beginChar )
                {
                    if ( varbuf.Count == 0 )
                        debug = "";
                    else
                        debug += beginChar;
                    // Each opening brace starts a new name buffer on the stack, so nesting can go
                    // to any depth.
                    varbuf.Push( "" ); // startNewVar
                }
                else if ( input[pos] == endChar )
                {
                    // A closing brace without an opening one makes the whole text return
                    // unchanged.
                    if ( varbuf.Count == 0 )
                        return input;
                    
                    temp = varbuf.Pop();
                    if ( varbuf.Count != 0 )
                        debug += endChar;

                    if ( variables.ContainsKey( temp ) )
                        temp = variables[temp];
                    else 
                    {
                        // Check imp times
                        if ( importantTimes.ContainsKey( temp ) )
                        {
                            // Seconds are written with the invariant culture, for example "33.5".
                            temp = importantTimes[temp].ToString( CultureInfo.InvariantCulture );
                        }
                        // Check for time metrics and logged param variables too
                        else
                        {
                            string val = lm.FindLastParamOrUserVariableValue(temp);
                            if (val != null)
                            {
                                temp = val;
                            }
                        }
                    }

                    // A resolved inner value is appended to the enclosing name buffer. At the
                    // outer level it goes into the output.
                    if ( varbuf.Count == 0 )
                        output += temp;
                    else
                        varbuf.Push( varbuf.Pop() + temp );
                }
                else if ( varbuf.Count == 0 )
                {
                    output += input[pos];
                }
                else
                {
                    varbuf.Push( varbuf.Pop() + input[pos] );
                    debug += input[pos];
                }

                pos++;
            }

            // An opening brace that is never closed also returns the input unchanged.
            if ( varbuf.Count != 0 )
                return input;

            return output;
        }

        /// <summary>
        /// Returns the fixed points, or, for a variable reference, the last logged value of that
        /// variable parsed with the invariant culture and rounded half to even: "2.5" gives 2 and
        /// "3.5" gives 4. A missing or non-numeric value gives 0 and a console message.
        /// </summary>
        int GetActualPoints(PointsType points)
        {
            if ( points.IsValidVariableRef )
            {
                string val = lm.FindLastParamOrUserVariableValue( points.VariableRef );
                double numVal;
                if ( val != null && double.TryParse( val, NumberStyles.Float, CultureInfo.InvariantCulture, out numVal ) )
                    return (int)Math.Round( numVal );

                Console.WriteLine( "ERROR: Did not find any valid numeric value for Variable reference " + points.VariableRef + ", value=" + (val!=null?val:"Not found") );
                return 0;
            }

            return points.Points;
        }
}
}
