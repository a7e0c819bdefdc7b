using System.IO;
using System.Text;
using Dramevan;
using UnifiedTranslation;
using Xunit;
using Ul = Zalrevel.UnifiedLogLib;

namespace Translations.Tests
{
    public class ConvertLegacyEventLogTests
    {
        [Fact]
        public void ConvertsALegacyLogIntoAnEventLogThatUnifiedLogLibReadsBack()
        {
            var output = new MemoryStream();
            ConvertLegacyEventLog converter;
            using (var input = File.OpenRead(Path.Combine("Data", "LegacyEventLog.xml")))
                converter = new ConvertLegacyEventLog(input, output);
            Assert.True(converter.getValid(), converter.getErrorAndWarningDescription());

            output.Seek(0, SeekOrigin.Begin);
            var log = new Ul.Log();
            log.FromXmlStream(output);
            Assert.Equal("LegacyConverter", log.GeneratedBy);
            Assert.Equal("Chest pain", log.ScenarioName);
            Assert.Equal("SimMan", log.ManikinUsed);
            var elements = log.LogElements.LogElementCol;
            Assert.Equal(3, elements.Count);

            // a default-type parameter keeps its element text
            var parameter = elements[0].LogItem.ParameterValues.ParameterValueCol[0];
            Assert.Equal("Zalrevel.Response.Ecg.HeartRate_bpm", parameter.ParamId);
            Assert.Equal("80", parameter.ParamValue);

            var drug = elements[1].LogItem.DrugEvent;
            Assert.Equal("Zalrevel.Drug.EPINEPHRINE", drug.DrugId);
            Assert.Equal("1 mg", drug.DoseAndUnit);
            Assert.True(drug.Started);
            // the route is named as the drug file library names it, so the translator knows it
            Assert.Equal("MEDICINE_INFUSION", drug.RouteEnumId);
            Assert.Equal("AdminType_MEDICINE_INFUSION", Translator.TranslateDrugRoute(drug.RouteEnumId, new SessionTranslationData()));

            var comment = elements[2].LogItem.Comment;
            Assert.Equal(Ul.Enumerations.CorrectnessEnum.CORRECT, comment.CommentTypeA);
            Assert.Equal("Good teamwork", comment.Message.PrimitiveValue);
        }

        [Fact]
        public void AnEmptyElementOrAProductWithoutLanguageStillConvertsEveryEvent()
        {
            string legacy = File.ReadAllText(Path.Combine("Data", "LegacyEventLog.xml"));
            foreach (var input in new[] { legacy.Replace("<filenamebase>Chest pain</filenamebase>", "<filenamebase />"),
                                          legacy.Replace(" lang=\"us\"", "") })
            {
                var output = new MemoryStream();
                var converter = new ConvertLegacyEventLog(new MemoryStream(Encoding.UTF8.GetBytes(input)), output);
                Assert.True(converter.getValid(), converter.getErrorAndWarningDescription());

                output.Seek(0, SeekOrigin.Begin);
                var log = new Ul.Log();
                log.FromXmlStream(output);
                Assert.Equal(3, log.LogElements.LogElementCol.Count);
                Assert.Equal("80", log.LogElements.LogElementCol[0].LogItem.ParameterValues.ParameterValueCol[0].ParamValue);
            }
        }

        [Theory]
        [InlineData("<simtest>\n<product id=\"SimMan\" lang=\"en\"/>\n<Log>\n", "The following elements are not closed: Log, simtest")]
        [InlineData("<legacy/>", "Line 1: Unknown element: legacy")]
        [InlineData("<simtest>\n<product id=\"SimMan\" lang=\"en\"/>\n<Log>\n<logElement timestamp=\"2013-09-27T12:30:05\" hours=\"0\" minutes=\"0\" seconds=\"5\">\n"
                  + "<FastForwardStop>60</FastForwardStop></logElement></Log></simtest>", "Line 5: FastForwardStop without a FastForwardStart")]
        public void ABrokenInputIsReportedInvalidWithItsError(string xml, string error)
        {
            var converter = new ConvertLegacyEventLog(new MemoryStream(Encoding.UTF8.GetBytes(xml)), new MemoryStream());

            Assert.False(converter.getValid());
            Assert.Contains(error, converter.getErrorDescription());
            Assert.StartsWith("Errors:\n", converter.getErrorAndWarningDescription());
        }
    }
}
