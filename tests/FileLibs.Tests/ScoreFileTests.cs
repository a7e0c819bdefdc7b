using System.Linq;
using System.Xml.Linq;
using LiquidTechnologies.Runtime.Net40;
using UnifiedTools_CS;
using Xunit;
using Zalrevel.ScoreFileLib;

namespace FileLibs.Tests
{
    public class ScoreFileTests
    {
        [Fact]
        public void AssessmentFileIsReadThroughTheClassFactoryAndWrittenBack()
        {
            XmlObjectBase read;
            using (var s = TestData.Open("AssessmentFile.xml"))
                read = ClassFactory.FromXmlStream(s);
            var rules = Assert.IsType<AssessmentFile>(read);
            Check(rules);

            string xml = rules.ToXml();
            Assert.Equal(xml, ((XmlObjectBase)rules.Clone()).ToXml());
            var again = Assert.IsType<AssessmentFile>(ClassFactory.FromXml(xml));
            Check(again);
            Assert.Equal(xml, again.ToXml());
        }

        static void Check(AssessmentFile rules)
        {
            Assert.Equal(3u, rules.Version);
            Assert.Equal("ALS", rules.SkillsToAssess);

            var category = rules.ScoreCategories.ScoreCategoryCol.Single();
            Assert.Equal("CPR", category.ScoreCategoryTag);
            Assert.Equal(2, category.ScoreCategoryType_ChoiceCol.Count);
            Assert.Equal("CompRate", category.ScoreCategoryType_ChoiceCol[0].ParameterMetric.VariableName);
            Assert.Equal("Zalrevel.Event.Shock", category.ScoreCategoryType_ChoiceCol[1].EventsTimeDiffMetric.EventId2);

            Assert.Equal(new[] { "Zalrevel.Event.Shock", "Zalrevel.Event.PulseCheck" }, rules.RoleEventMapCol.Single().EventIdCol.ToArray());

            var phase = rules.ScoringRulesCol.Single();
            var group = phase.GroupScoreRuleCol.Single();
            Assert.Equal(Enumerations.SelectInGroupEnum.MIN_NR_RULES_OCCUR, group.RulesToSelect);
            Assert.Equal(2, group.GroupScoreRuleType_ChoiceCol.Count);
            var drugRule = group.GroupScoreRuleType_ChoiceCol[0].ScoreRule;
            Assert.Equal(2, drugRule.ScoresCol.Single().Points);
            var drug = Assert.IsType<DrugConditionType>(drugRule.ScoreRuleTypeData.EventCondition);
            Assert.Equal("Zalrevel.Drug.Adrenaline", drug.LogItemId);
            Assert.Equal("BOLUS", drug.RouteEnumId);
            Assert.Equal(120u, drug.Timeout_Seconds);
            var plain = Assert.IsType<LogItemConditionType>(group.GroupScoreRuleType_ChoiceCol[1].ScoreRule.ScoreRuleTypeData.EventCondition);
            Assert.Equal(Enumerations.TrueWhenEnum.WHEN_TRUE_AFTER_TIME, plain.TrueWhen);
            Assert.Equal(Enumerations.TimeTestEnum.RELATIVE_PHASE, plain.TypeOfTimeout);

            var and = phase.ScoreRuleCol.Single().ScoreRuleTypeData.AndCondition.ConditionGroupType_ChoiceCol;
            Assert.Equal(2, and.Count);
            Assert.Equal(2, and[0].EventCountCondition.Limit);
            Assert.Equal(Enumerations.ConditionOperatorEnum.GREATER_EQUAL, and[0].EventCountCondition.TestOperator);
            var param = Assert.IsType<ParamValueConditionType>(and[1].EventValueCondition);
            Assert.Equal("100", param.StringValue);

            var settings = rules.ScoreReportsSettings;
            Assert.Equal(Enumerations.ScoringMethodEnum.COMBINED_SCORES, settings.ScoringMethod);
            Assert.Equal("Leader", settings.SessionScoreReportSettings.RoleCol.Single());
            var sum = settings.SessionScoreReportSettings.ScoreReportSettingsType_Choice.SumGradingModel;
            Assert.Equal(1.5, sum.SubScoreSettingsCol.Single().TotalFactor);
            Assert.Equal("Repeat the course", sum.TotalScoreSettings.Grades.GradeCol[1].GradeComment);
            Assert.Null(rules.OverrideMaxPoints);
        }

        [Fact]
        public void ConditionSlotsGetTheSubclassNamedByXsiType()
        {
            XElement Typed(string type)
            {
                var e = new XElement("EventCondition");
                if (type != null) e.Add(new XAttribute(XName.Get("type", "http://www.w3.org/2001/XMLSchema-instance"), type));
                return e;
            }
            var ctx = XmlSerializationContext.Default;
            Assert.IsType<LogItemConditionType>(ClassFactory.ILogItemConditionTypeCreateObject(Typed(null), ctx));
            Assert.IsType<ParamValueConditionType>(ClassFactory.ILogItemConditionTypeCreateObject(Typed("ParamValueConditionType"), ctx));
            Assert.IsType<DrugInfusionConditionType>(ClassFactory.ILogItemConditionTypeCreateObject(Typed("DrugInfusionConditionType"), ctx));
            Assert.IsType<EventCountConditionType>(ClassFactory.ILogItemConditionTypeCreateObject(Typed("EventCountConditionType"), ctx));
            Assert.IsType<EventsTimeDiffMetricPerformanceType>(ClassFactory.IMetricPerformanceTypeCreateObject(Typed("EventsTimeDiffMetricPerformanceType"), ctx));
            Assert.IsType<OrderScoreRuleType>(ClassFactory.IScoreTypeCreateObject(Typed("OrderScoreRuleType"), ctx));
        }

        [Fact]
        public void SelectInGroupHasItsSixRules()
        {
            Assert.Equal(new[] { "RULES_WITH_MOST_POINTS", "RULES_WITH_LEAST_POINTS", "RULES_WITH_LAST_TO_OCCUR",
                                 "RULES_WITH_FIRST_TO_OCCUR", "MIN_NR_RULES_OCCUR", "MIN_NR_RULES_NOT_OCCUR" },
                         Enumerations.SelectInGroupEnumNames());
            Assert.Equal(Enumerations.SelectInGroupEnum.MIN_NR_RULES_NOT_OCCUR, Enumerations.SelectInGroupEnumFromString("MIN_NR_RULES_NOT_OCCUR"));
            Assert.Throws<LtInvalidValueException>(() => Enumerations.SelectInGroupEnumFromString("FIRST_RULES"));
        }

        [Fact]
        public void CourseUsersAndScenarioFiles()
        {
            var user = new SimulationCourseUser { fullName = "hospital|Kari Hansen" };
            Assert.Equal("Kari Hansen", user.DisplayName);
            Assert.Equal("hospital|Kari Hansen", user.fullName);
            Assert.Equal("?", new SimulationCourseUser().DisplayName);

            var list = new SimulationCourseScenarioList
            {
                scenarios = new System.Collections.Generic.List<SimulationCourseScenario>
                {
                    new SimulationCourseScenario { url = "https://hub.example/scenarios/cardiac.scx" },
                    new SimulationCourseScenario { url = @"C:\shared\trauma.scx" },
                }
            };
            list.GenerateLocalFilename("cache");
            Assert.Equal(System.IO.Path.Combine("cache", "cardiac.scx"), list.scenarios[0].localFilePath);
            Assert.Equal(System.IO.Path.Combine("cache", "trauma.scx"), list.scenarios[1].localFilePath);
        }
    }
}
