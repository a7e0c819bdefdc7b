using System;
using System.IO;
using System.Linq;
using System.Text;
using AssessmentEngineCoreSL;
using Xunit;
using Zalrevel.ScoreResultFileLib;
using static Zalrevel.ScoreResultFileLib.Enumerations;

namespace DrugScoring.Tests
{
    public class ScoringTests
    {
        static string Text(string name)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name));
        }

        static Stream AsStream(string text)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        static ScoreResultType Score(string log, string scenario, string rules = null)
        {
            var scoring = new ScoreManager();
            scoring.Init("session-1", AsStream(rules ?? Text("Rules.xml")), AsStream(log), AsStream(scenario));
            ScoreResultFile file = scoring.Score();
            Assert.Equal("session-1", file.SessionId);
            return file.ScoreResultCol.Single();
        }

        static CommentItemType Item(ScoreResultType result, string eventId)
        {
            return result.CommentGroupCol.Single().CommentCategoryCol.Single().CommentItemCol.Single(i => i.EventId == eventId);
        }

        static string[] Comments(CommentItemType item)
        {
            return item.ScoreCommentCol.Select(c => c.Comment).ToArray();
        }

        [Fact]
        public void ASessionIsScoredWithPointsGradeAndCommentsPerRule()
        {
            var result = Score(Text("Session.xml"), Text("Scenario.xml"));

            // shock 2 + bonus variable "2.4" rounded + group rule 1; adrenaline too late: 5 of 8, grade B
            Assert.Equal(5, result.Sum);
            Assert.Equal(8, result.MaxSum);
            Assert.Equal(1, result.NrErrors);
            Assert.Equal("B", result.Grade);
            Assert.True(result.Passed);
            Assert.Equal("Give adrenaline sooner", result.GradeComment);
            Assert.Equal(new[] { 5, 1 }, result.ScoreCategoryResultCol.Select(c => c.Sum).ToArray());

            Assert.Equal("ALS checklist", result.CommentGroupCol.Single().CommentCategoryCol.Single().Title);
            var shock = Item(result, "Zalrevel.Event.Shock");
            Assert.Equal(RuleGroupResultEnum.OCCURRED_ALL_POSITIVE, shock.Result);
            Assert.Equal(new[] { "Shock in time" }, Comments(shock));

            // the rule that fails: given, but after its time limit
            var adrenaline = Item(result, "Zalrevel.Drug.EPINEPHRINE");
            Assert.Equal(RuleGroupResultEnum.OCCURRED_NO_POSITIVE, adrenaline.Result);
            Assert.Equal(new[] { "Adrenaline at 200 s, later than 120 s" }, Comments(adrenaline));
            Assert.Equal(0, adrenaline.ContributedScoreCol.Single().Points);

            var pulse = Item(result, "Zalrevel.Event.PulseCheck");
            Assert.Equal(RuleGroupResultEnum.HAS_PENALTY, pulse.Result);
            Assert.Equal(new[] { "Pulse checked late" }, Comments(pulse));
        }

        [Fact]
        public void ASessionBelowEveryGradeFailsAndMissedItemsAreMarkedNotDone()
        {
            string log = Text("Session.xml").Replace("When_msec=\"30000\"", "When_msec=\"90000\"");
            log = log.Substring(0, log.IndexOf("<LogElement Id=\"4\"")) + log.Substring(log.IndexOf("<LogElement Id=\"5\""));
            var result = Score(log, Text("Scenario.xml"));

            Assert.Equal(0, result.Sum);
            Assert.Equal("Failed", result.Grade);
            Assert.False(result.Passed);
            var shock = Item(result, "Zalrevel.Event.Shock");
            Assert.Equal(RuleGroupResultEnum.OCCURRED_NO_POSITIVE, shock.Result);
            Assert.Equal(new[] { "Shock too late" }, Comments(shock));
            Assert.Equal(RuleGroupResultEnum.NOT_OCCURRED_NO_POSITIVE, Item(result, "Zalrevel.Drug.EPINEPHRINE").Result);
        }

        [Fact]
        public void AScenarioWithUnknownMarkupIsReadAgainLeniently()
        {
            string scenario = Text("Scenario.xml").Replace("<EventView>", "<EventView Layout=\"wide\">");
            var result = Score(Text("Session.xml"), scenario);
            Assert.Equal(3, result.CommentGroupCol.Single().CommentCategoryCol.Single().CommentItemCol.Count);
        }

        [Fact]
        public void SubCategoryFactorsThatDoNotSumTo100GiveTheScaledTotal()
        {
            // shock 4 of 4 points weighs 40 %, adrenaline 0 of 3 weighs 40 %: 40 of 80 is 50 of 100
            string rules = Text("Rules.xml")
                .Replace("Description=\"Treatment\" LogFilterLevel=\"1\" />", "Description=\"Treatment\" LogFilterLevel=\"1\"><SubScoreCategories>"
                    + "<ScoreCategory ScoreCategoryTag=\"Shock\" PositiveScores=\"true\" Name=\"Shock\" Description=\"Shock\" LogFilterLevel=\"1\" FactorToParent_Percent=\"40\" />"
                    + "<ScoreCategory ScoreCategoryTag=\"Drugs\" PositiveScores=\"true\" Name=\"Drugs\" Description=\"Drugs\" LogFilterLevel=\"1\" FactorToParent_Percent=\"40\" />"
                    + "</SubScoreCategories></ScoreCategory>")
                .Replace("<Scores Points=\"2\" ScoreCategoryTag=\"Points\"", "<Scores Points=\"2\" ScoreCategoryTag=\"Shock\"")
                .Replace("<Scores Points=\"3\" ScoreCategoryTag=\"Points\"", "<Scores Points=\"3\" ScoreCategoryTag=\"Drugs\"")
                .Replace("<MaxPoints ScoreCategoryTag=\"Errors\" Points=\"1\" />", "<MaxPoints ScoreCategoryTag=\"Errors\" Points=\"1\" />"
                    + "<MaxPoints ScoreCategoryTag=\"Shock\" Points=\"4\" /><MaxPoints ScoreCategoryTag=\"Drugs\" Points=\"3\" />");
            var result = Score(Text("Session.xml"), Text("Scenario.xml"), rules);

            Assert.Equal(100, result.MaxSum);
            Assert.Equal(50, result.ScoreCategoryResultCol[0].Sum);
            Assert.Equal(50, result.Sum);
        }

        [Fact]
        public void ANumericValueConditionReadsPointDecimalsUnderACommaCulture()
        {
            // the variable "Bonus" is logged as 2.4
            string rules = Text("Rules.xml").Replace("</ScoringRules>", "<ScoreRule Comment=\"Bonus below 3\"><Scores Points=\"1\" ScoreCategoryTag=\"Points\" />"
                + "<ParamValueCondition LogItemId=\"Bonus\" TrueWhen=\"WHEN_TRUE_BEFORE_TIME\" Timeout_Seconds=\"0\" TypeOfTimeout=\"RELATIVE_SCENARIO\" StringValue=\"3\" TestOperator=\"LESS\" />"
                + "</ScoreRule></ScoringRules>");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.Equal(6, Score(Text("Session.xml"), Text("Scenario.xml"), rules).Sum);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AnEventAfterTimeCountsOnlyOccurrencesAfterThatTime()
        {
            // shock at 30 s and again at 100 s; the first shock after 60 s is the one at 100 s
            string log = Text("Session.xml").Replace("<LogElement Id=\"4\"", "<LogElement Id=\"6\" When_msec=\"100000\" EditStatus=\"ORIGINAL\" Level=\"1\">"
                + "<LogItem><Event EventId=\"Zalrevel.Event.Shock\" /></LogItem></LogElement><LogElement Id=\"4\"");
            string rules = Text("Rules.xml").Replace("</ScoringRules>", "<ScoreRule Comment=\"Shock again\"><Scores Points=\"1\" ScoreCategoryTag=\"Points\" />"
                + "<EventCondition LogItemId=\"Zalrevel.Event.Shock\" TrueWhen=\"WHEN_TRUE_AFTER_TIME\" Timeout_Seconds=\"60\" TypeOfTimeout=\"RELATIVE_SCENARIO\" />"
                + "</ScoreRule></ScoringRules>");
            Assert.Equal(6, Score(log, Text("Scenario.xml"), rules).Sum);
        }
    }
}
