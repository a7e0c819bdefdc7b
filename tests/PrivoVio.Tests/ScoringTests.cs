using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AssessmentEngineCoreSL;
using Caliburn.Micro;
using LiquidTechnologies.Runtime.Net40;
using PrivoVio.Feed;
using PrivoVio.ViewModels;
using Xunit;
using Xunit.Abstractions;
using Zalrevel.ScoreFileLib;
using Zalrevel.ScoreResultFileLib;
using static Zalrevel.ScoreResultFileLib.Enumerations;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Tests
{
    [Collection("PrivoVio")]
    public class ScoringTests
    {
        private readonly ITestOutputHelper _out;
        public ScoringTests(ITestOutputHelper o) { _out = o; }

        private static T Read<T>(T document, string file) where T : XmlObjectBase
        {
            document.FromXml(File.ReadAllText(TestServer.DataPath("Session", file)), new XmlSerializationContext { IgnoreUnknownAttributes = true, IgnoreUnknownElements = true });
            return document;
        }

        /// <summary>As the debrief viewer scores: the session's rules, log and scenario through the scoring engine (001).</summary>
        private static ScoreResultFile Score()
        {
            var scoreManager = new ScoreManager();
            scoreManager.Init("s1.scx", Read(new AssessmentFile(), "AssessmentRules.xml"), Read(new Log(), "EventLog.xml"), Read(new ScenarioFile(), "Scenario.xml"));
            scoreManager.SetLanguageToUse("en");
            scoreManager.DefineTeamOfStudents(new List<string> { "Eli" });
            scoreManager.DefineInstructors("Dana");
            return scoreManager.Score();
        }

        [Fact]
        public void TheScoredSessionRendersIntoTheScoreCardTemplate()
        {
            var score = Score();
            const string template = "<h1>{{Instructors}}</h1>{{#ScoreResult}}<p>{{Grade}} {{Sum}}/{{MaxSum}}</p>"
                + "{{#CommentGroup}}{{#CommentCategory}}<ul>{{#CommentItem}}<li>{{EventId}}: {{#ScoreComment}}{{Comment}}{{/ScoreComment}}</li>{{/CommentItem}}</ul>{{/CommentCategory}}{{/CommentGroup}}"
                + "{{^NrErrors}}no errors{{/NrErrors}}{{/ScoreResult}}";

            var html = Nustache.Core.Render.StringToString(template, XDocument.Parse(score.ToXml()).Root);

            Assert.Equal("<h1>Dana</h1><p>Pass 2/3</p><ul><li>Zalrevel.Event.Shock: Shock in time</li>"
                + "<li>Zalrevel.Event.PulseCheck: Pulse checked late</li></ul>", html);
        }

        [Fact]
        public void TheScoreCardShowsTheSumsAndFiltersTheRulesByResult()
        {
            var card = new ScoreCardViewModel(new EventAggregator(), null, new VideoMapper(), Score())
            {
                ShowNotCompleted = true, ShowSomeCompleted = true, ShowAllCompleted = true, ShowHasPenalty = true,
                ShowNotOccurredAllPositive = true, ShowNotOccurredScoresNotPossible = true, ShowNotOccurredSomePositive = true,
                ShowOccurredNotPositive = true, ShowOccurredScoresNotPossible = true
            };

            Assert.Equal(2, card.Sum);
            Assert.Equal(3, card.MaxSum);
            Assert.Equal(new[] { RuleGroupResultEnum.OCCURRED_ALL_POSITIVE, RuleGroupResultEnum.OCCURRED_NO_POSITIVE },
                card.GetCommentGroups().Select(g => g.Result).ToArray());

            card.ShowOccurredNotPositive = false;
            var shown = card.GetCommentGroups();
            Assert.Equal(new[] { "Zalrevel.Event.Shock" }, shown.Select(g => g.EventId).ToArray());
            Assert.Contains(RuleGroupResultEnum.OCCURRED_NO_POSITIVE, card.AvailableFilters);
        }
    }
}
