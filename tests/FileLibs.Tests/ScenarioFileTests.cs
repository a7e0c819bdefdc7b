using System.Linq;
using System.Xml.Linq;
using LiquidTechnologies.Runtime.Net40;
using Xunit;
using Zalrevel.ScenarioFileLib;
using RootFactory = Zalrevel.ScenarioFile.ClassFactory;
using AbstractFactory = Zalrevel.ScenarioFileLib.ClassFactory;

namespace FileLibs.Tests
{
    public class ScenarioFileTests
    {
        const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        const string Sc = "http://www.zalrevel.com/Scenario";

        static T RoundTrip<T>(T first) where T : XmlObjectBase
        {
            string xml = first.ToXml();
            Assert.Equal(xml, ((T)first.Clone()).ToXml());
            var again = (T)RootFactory.FromXml(xml);
            Assert.Equal(xml, again.ToXml());
            return again;
        }

        [Fact]
        public void ScenarioFileIsReadThroughTheClassFactoryAndWrittenBack()
        {
            XmlObjectBase read;
            using (var s = TestData.Open("ScenarioFile.xml"))
                read = RootFactory.FromXmlStream(s);
            var scenario = Assert.IsType<ScenarioFile>(read);
            CheckScenario(scenario);
            CheckScenario(RoundTrip(scenario));
        }

        static void CheckScenario(ScenarioFile scenario)
        {
            Assert.Equal(6u, scenario.Version);
            Assert.True(scenario.AutoAirwayHandling);
            Assert.False(scenario.IsValidMonitorLayout);
            Assert.False(scenario.UseNewPulseLogic);
            Assert.Equal(Enumerations.UsageEnum.USE_NEW, scenario.UseVocalSoundLogic);
            Assert.Equal(1u, scenario.StartExecutionElementStorageId);

            var handler = scenario.Handlers.HandlerCol.Single();
            Assert.Equal("Main", handler.Name.PrimitiveValue);
            Assert.Equal(new uint[] { 1, 2 }, handler.ExecutionElementCol.Select(e => e.StorageId).ToArray());

            var start = handler.ExecutionElementCol[0];
            Assert.Equal("Baseline", start.DisplayName.PrimitiveValue);
            var response = start.EntryResponse.Responses.SingleValueResponses.SingleValueResponseCol.Single();
            Assert.Equal("Zalrevel.Response.Circulation.HeartRate", response.Id);
            Assert.Equal("72", response.NewValue);

            var timeout = start.Conditions.ConditionCol[0].TimeoutCondition;
            Assert.Equal(Enumerations.TimeoutEnum.RELATIVE_EXECUTION_ELEMENT, timeout.TypeOfTimeout);
            Assert.Equal(30u, timeout.Seconds);
            Assert.Equal(2u, timeout.NextExecutionElementStorageId);
            var simple = Assert.IsType<SimpleConditionType>(start.Conditions.ConditionCol[1].EventCondition);
            Assert.Equal("Zalrevel.Event.Shock", simple.IdToTest);
            Assert.Equal(Enumerations.TransitionEnum.SIDE_TRACK, simple.Transition);

            var variable = scenario.UserDefinedVariables.VariableDefinitionCol.Single();
            Assert.Equal(Enumerations.VariableTypeEnum.int_, variable.Type);
            Assert.Equal("0", variable.InitialValue);
        }

        [Fact]
        public void ScenarioInfoKeepsItsQualifiedItemsAndLanguages()
        {
            XmlObjectBase read;
            using (var s = TestData.Open("ScenarioInfo.xml"))
                read = RootFactory.FromXmlStream(s);
            var info = Assert.IsType<ScenarioInfo>(read);
            foreach (var i in new[] { info, RoundTrip(info) })
            {
                Assert.Equal(2u, i.Version);
                Assert.Equal(Enumerations.YesNoMaybeEnum.MAYBE, i.ManualParameterSettingsAllowed);
                Assert.Equal("ALS", i.ScenarioType);
                Assert.Equal("Cardiac arrest in the ward", i.ShortDescription.PrimitiveValue);
                Assert.Equal(new[] { "nb", "de" }, i.AlternativeLanguageCol.ToArray());
                Assert.Equal(15, i.EstimatedMinutesToRun.IntValue());
                Assert.False(i.IsValidEstimatedMinutesToDebrief);
            }
        }

        [Fact]
        public void ScenarioPatientRoundTrip()
        {
            XmlObjectBase read;
            using (var s = TestData.Open("ScenarioPatient.xml"))
                read = RootFactory.FromXmlStream(s);
            var patient = Assert.IsType<ScenarioPatient>(read);
            foreach (var p in new[] { patient, RoundTrip(patient) })
            {
                Assert.Equal("Ola Nordmann", p.Name);
                Assert.Equal(54, p.Age);
                Assert.Equal(82.5, p.Weight);
                Assert.Equal(Enumerations.WeightUnitEnum.KG, p.WeightUnit);
                Assert.Equal(Enumerations.SexEnum.MALE, p.Sex);
                Assert.Equal("Chest pain since this morning.", p.LearnerBrief.PrimitiveValue);
                Assert.True(p.ShowNameInLearnerBrief);
                Assert.False(p.ShowAgeInLearnerBrief);
                Assert.False(p.IsValidPictureFile);
            }
        }

        [Fact]
        public void EventLibraryLoadsAsTheWebServerDoesAndKeepsTheEventKinds()
        {
            var library = new ScenarioFile();
            using (var s = TestData.Open("EventLibrary.xml"))
                library.FromXmlStream(s, new XmlSerializationContext());
            foreach (var lib in new[] { library, RoundTrip(library) })
            {
                var category = lib.EventViews.EventViewCol[0].Categories.CategoryCol.Single();
                Assert.Equal("Airway", category.DisplayName.PrimitiveValue);
                var items = category.ViewItemsCol.Single().ViewItemCol;
                Assert.Equal(3, items.Count);

                var plain = Assert.IsType<EventType>(items[0].event_);
                Assert.Equal("Zalrevel.Event.Airway.HeadTilt", plain.Id);
                Assert.True(items[0].IncludeInView);

                var suction = Assert.IsType<BoolEventType>(items[1].event_);
                Assert.Equal("Suction", suction.Alias);
                Assert.True(suction.PreselectedValue);

                Assert.Null(items[2].event_);
                Assert.Equal("Zalrevel.Event.Airway.Intubated", items[2].BoolEvent.Id);
                Assert.True(items[2].PreselectInView);
            }
        }

        [Fact]
        public void AbstractElementsGetTheSubclassNamedByXsiType()
        {
            XElement Typed(string type)
            {
                var e = new XElement("Event", new XAttribute(XNamespace.Xmlns + "sc", Sc));
                if (type != null) e.Add(new XAttribute(XName.Get("type", Xsi), "sc:" + type));
                return e;
            }
            var ctx = XmlSerializationContext.Default;
            Assert.IsType<EventType>(AbstractFactory.IEventTypeCreateObject(Typed(null), ctx));
            Assert.IsType<DoubleEventType>(AbstractFactory.IEventTypeCreateObject(Typed("DoubleEventType"), ctx));
            Assert.IsType<DrugEventType>(AbstractFactory.IEventTypeCreateObject(Typed("DrugEventType"), ctx));
            Assert.IsType<DrugAmountConditionType>(AbstractFactory.ISimpleConditionTypeCreateObject(Typed("DrugAmountConditionType"), ctx));
            Assert.IsType<ExpressionConditionType>(AbstractFactory.IConditionTypeCreateObject(Typed("ExpressionConditionType"), ctx));
            Assert.IsType<HandlerExecutionElementsType>(AbstractFactory.IExecutionElementsTypeCreateObject(Typed("HandlerExecutionElementsType"), ctx));
            Assert.IsType<TrendType>(AbstractFactory.IResponseTypeCreateObject(Typed("TrendType"), ctx));
        }

        [Fact]
        public void DocumentInAnotherNamespaceIsRefused()
        {
            var ex = Assert.Throws<LtException>(() => RootFactory.FromXml(
                "<ScenarioFile xmlns=\"http://www.scenario-vendor.example/Scenario\"><StartExecutionElementStorageId>1</StartExecutionElementStorageId></ScenarioFile>"));
            Assert.Contains("No appropriate class", ex.Message);
        }

        [Fact]
        public void EnumTextConversions()
        {
            Assert.Equal("INT", Enumerations.VariableTypeEnumToString(Enumerations.VariableTypeEnum.int_));
            Assert.Equal(Enumerations.VariableTypeEnum.string_, Enumerations.VariableTypeEnumFromString(" STRING "));
            Assert.Throws<LtInvalidValueException>(() => Enumerations.VariableTypeEnumFromString("int_"));

            // the converters of this enum are split over two files: every value must come back as itself
            foreach (Enumerations.AllResponsesEnum value in System.Enum.GetValues(typeof(Enumerations.AllResponsesEnum)))
                Assert.Equal(value, Enumerations.AllResponsesEnumFromString(Enumerations.AllResponsesEnumToString(value)));
            Assert.Equal("Zalrevel.Response.AGT.inAGT_Percent",
                Enumerations.AllResponsesEnumToString(Enumerations.AllResponsesEnum.ZalrevelResponseAGTinAGT_Percent));

            // the enums that stood twice: one declaration, with its converters
            Assert.Equal(new[] { "KG", "LBS" }, Enumerations.WeightUnitEnumNames());
            Assert.Equal(Enumerations.CtgPatternEnum.UA, Enumerations.CtgPatternEnumFromString("UA"));
        }
    }
}
