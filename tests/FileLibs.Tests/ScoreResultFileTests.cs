using System;
using System.Linq;
using LiquidTechnologies.Runtime.Net40;
using Xunit;
using Zalrevel.ScoreResultFileLib;

namespace FileLibs.Tests
{
    public class ScoreResultFileTests
    {
        [Fact]
        public void ScoreResultFileIsReadThroughTheClassFactoryAndWrittenBack()
        {
            XmlObjectBase read;
            using (var s = TestData.Open("ScoreResultFile.xml"))
                read = ClassFactory.FromXmlStream(s);
            var result = Assert.IsType<ScoreResultFile>(read);
            Check(result);

            string xml = result.ToXml();
            Assert.Equal(xml, ((XmlObjectBase)result.Clone()).ToXml());
            var again = Assert.IsType<ScoreResultFile>(ClassFactory.FromXml(xml));
            Check(again);
            Assert.Equal(xml, again.ToXml());
        }

        static void Check(ScoreResultFile file)
        {
            Assert.Equal(2u, file.Version);
            Assert.Equal("S-0017", file.SessionId);
            Assert.Equal(new DateTime(2024, 5, 3, 10, 15, 30, DateTimeKind.Utc), file.ScoreDateTime_UTC.AsUtcDateTime);
            Assert.False(file.IsValidInstructors);
            Assert.Equal("CPR and airway", file.SkillsToAssess);

            var score = file.ScoreResultCol.Single();
            Assert.True(score.Passed);
            Assert.Equal(7.5, score.Sum);
            Assert.Equal(1, score.NrErrors);
            Assert.Equal("Team lead", score.Person);
            Assert.False(score.IsValidRoles);
            Assert.Equal("Late start of compressions", score.InstructorOverride.Reason);
            Assert.False(score.InstructorOverride.IsValidGrade);

            var category = score.ScoreCategoryResultCol.Single();
            Assert.Equal(50u, category.FactorToParent_Percent);
            Assert.Equal("112", category.MetricCol.Single().Value);

            var items = score.CommentGroupCol.Single().CommentCategoryCol.Single().CommentItemCol;
            Assert.Equal(Enumerations.RuleGroupResultEnum.OCCURRED_SOME_POSITIVE, items[0].Result);
            Assert.Equal(2, items[0].EventLevel);
            Assert.Equal(3, items[0].ContributedScoreCol.Single().MaxPoints);
            Assert.Equal("Good seal", items[0].ScoreCommentCol.Single().Comment);
            Assert.Equal(Enumerations.RuleGroupResultEnum.HAS_PENALTY, items[1].Result);
            Assert.Equal(0, items[1].EventLevel);
        }

        [Fact]
        public void WrittenFromCodeAsTheScoringEngineDoes()
        {
            var file = new ScoreResultFile { SessionId = "S-1", GeneratedBy = "test" };
            file.ScoreDateTime_UTC = new XmlDateTime(new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc));
            var item = new CommentItemType { Result = Enumerations.RuleGroupResultEnum.NOT_OCCURRED_NO_POSITIVE, DisplayName = "Shock", EventId = "E" };
            var category = new CommentCategoryType { Title = "C" };
            category.CommentItemCol.Add(item);
            var group = new CommentGroupType { Title = "G" };
            group.CommentCategoryCol.Add(category);
            var score = new ScoreResultType { Grade = "F" };
            score.CommentGroupCol.Add(group);
            file.ScoreResultCol.Add(score);

            var again = (ScoreResultFile)ClassFactory.FromXml(file.ToXml());
            Assert.Equal("S-1", again.SessionId);
            Assert.Equal(Enumerations.RuleGroupResultEnum.NOT_OCCURRED_NO_POSITIVE,
                again.ScoreResultCol[0].CommentGroupCol[0].CommentCategoryCol[0].CommentItemCol[0].Result);
        }

        [Fact]
        public void RuleGroupResultTexts()
        {
            foreach (Enumerations.RuleGroupResultEnum value in Enum.GetValues(typeof(Enumerations.RuleGroupResultEnum)))
                Assert.Equal(value.ToString(), Enumerations.RuleGroupResultEnumToString(value));
            Assert.Equal(9, Enumerations.RuleGroupResultEnumNames().Count);
            Assert.Throws<LtInvalidValueException>(() => Enumerations.RuleGroupResultEnumFromString("CommentResult_Ok"));
        }
    }
}
