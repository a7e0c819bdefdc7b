using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnifiedTranslation;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Translations.Tests
{
    public class TranslatorTests
    {
        static SessionTranslationData Neutral()
        {
            return new SessionTranslationData();
        }

        [Fact]
        public void TranslatesAnEventIdAndASpecialEvent()
        {
            Assert.Equal("Apply pads", Translator.Translate("Zalrevel.Event.Apply pads", false, null, Neutral()));
            Assert.Equal("Zalrevel.Event.Special.ParameterLimits", Translator.TranslateEvent("Zalrevel.Event.Special.ParameterLimits", false, null, Neutral()));
            Assert.True(Translator.TranslationExist("Zalrevel.Event.Special.ParameterLimits"));
            // an id the catalogue lacks falls back to the id itself
            Assert.Equal("Zalrevel.Event.No such action", Translator.TranslateEvent("Zalrevel.Event.No such action", false, null, Neutral()));
        }

        [Fact]
        public void TranslatesResponsesAndTheirTypedValues()
        {
            Assert.True(Translator.TranslationExist("Zalrevel.Response.Airway.FBAO"));
            // an enum-typed response value is looked up as <Enum>_<value>; an unknown value falls back to the value
            Assert.Equal("StomachDistentionEnum_INFLATED", Translator.TranslateResponseValue("Zalrevel.Response.Airway.StomachDistentionVer2", "INFLATED", false, Neutral()));
            Assert.Equal("BURST", Translator.TranslateResponseValue("Zalrevel.Response.Airway.StomachDistentionVer2", "BURST", false, Neutral()));
            // numbers stay as they are
            Assert.Equal("35", Translator.TranslateResponseValue("Zalrevel.Response.Airway.LungCompliance_Percent", "35", false, Neutral()));
        }

        [Fact]
        public void TranslatesDrugsRoutesAndStoppedInfusions()
        {
            Assert.Equal("DrugName_ADENOSINE", Translator.TranslateDrug("Zalrevel.Drug.ADENOSINE", false, null, Neutral()));
            Assert.Equal("DrugName_ADENOSINE (Drug_StopInfusionDescription)", Translator.TranslateDrug("Zalrevel.Drug.Stop.ADENOSINE", false, null, Neutral()));
            Assert.Equal("AdminType_MEDICINE_INFUSION", Translator.TranslateDrugRoute("MEDICINE_INFUSION", Neutral()));
            Assert.Equal("AdminType_ANYROUTE", Translator.TranslateDrugRoute("-1", Neutral()));
            Assert.Equal("IV_Drip", Translator.TranslateDrugRoute("IV_Drip", Neutral()));
        }

        [Fact]
        public void TranslatesPatientTexts()
        {
            Assert.Equal("Name_2009-05-27-11-03-20", Translator.TranslatePatientNameById("p2009-05-27-11-03-20", Neutral()));
            Assert.Equal("PatientName_ahaAcls1VfHenryWall", Translator.TranslatePatientName("ahaAcls1VfHenryWall", Neutral()));
            Assert.Null(Translator.TranslatePatientNameById("p1999-01-01-00-00-00", Neutral()));
        }

        [Fact]
        public void TranslatesUiStringsModelTextsAndFeedbackWithArguments()
        {
            Assert.Equal("CancelButton", Translator.TranslatePresentation("CancelButton", new CultureInfo("de")));
            Assert.Equal("Abdominal bleeding rate", Translator.TranslateModelText("¤Abdominal bleeding rate", Neutral()));
            Assert.Equal("Handler started: Trend 1", Translator.TranslateInstructorFeedback("Handler started: {HandlerName}",
                new Dictionary<string, string> { { "HandlerName", "Trend 1" } }, Neutral()));
        }

        [Fact]
        public void PicksALanguageFromLegacyCodesAndFallsBackToTheNeutralText()
        {
            var session = new SessionTranslationData();
            Assert.Equal("en-us", Translator.SetWantedCultureFromString(session, "us"));
            Assert.Equal("en-US", session.LookupLanguage.Name);
            Assert.Equal("Apply pads", Translator.TranslateEvent("Zalrevel.Event.Apply pads", false, null, session));

            Assert.Equal("zh-CN", Translator.SetWantedCultureFromStartArgs(session, new[] { "x=1", "LANG=zh" }));
            Assert.Equal("zh-CN", session.LookupLanguage.Name);

            // the pseudo-locale marks every found translation
            Translator.SetWantedCultureFromString(session, "zu");
            Assert.Equal("!Apply pads", Translator.TranslateEvent("Zalrevel.Event.Apply pads", false, null, session));
        }

        [Fact]
        public void ALanguageThatNamesNoCultureFallsBackToEnglish()
        {
            var session = new SessionTranslationData();
            Assert.Equal("en", Translator.SetWantedCultureFromString(session, "English"));
            Assert.Equal("en", session.LookupLanguage.Name);
            Assert.Equal("Apply pads", Translator.TranslateEvent("Zalrevel.Event.Apply pads", false, null, session));
        }

        [Fact]
        public void SessionTranslationsOfThePickedLanguageComeFirstAndCarryResponseUnits()
        {
            var session = new SessionTranslationData();
            var resx = "<root><data name=\"Zalrevel.Event.Apply pads\"><value>Elektroden anbringen</value></data>"
                     + "<data name=\"Zalrevel.Response.Ecg.HeartRate_bpm\"><value>Herzfrequenz [1/min]</value></data></root>";
            Translator.AddSessionResource(session, new CultureInfo("de"), new MemoryStream(Encoding.UTF8.GetBytes(resx)));
            Translator.SetWantedCultureFromString(session, "de-DE");

            Assert.Equal("Elektroden anbringen", Translator.TranslateEvent("Zalrevel.Event.Apply pads", false, null, session));
            Assert.Equal("Herzfrequenz", Translator.TranslateResponse("Zalrevel.Response.Ecg.HeartRate_bpm", false, session));
            Assert.Equal("80 1/min", Translator.TranslateResponseValue("Zalrevel.Response.Ecg.HeartRate_bpm", "80", false, session));
            // other texts keep the neutral one
            Assert.Equal("Deliver shock", Translator.TranslateEvent("Zalrevel.Event.Deliver shock", false, null, session));
        }
    }
}
