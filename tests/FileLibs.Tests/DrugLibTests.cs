using System.Linq;
using LiquidTechnologies.Runtime.Net40;
using Xunit;
using Zalrevel.DrugFileLib;
using ClassFactory = Zalrevel.DrugFile.ClassFactory;

namespace FileLibs.Tests
{
    public class DrugLibTests
    {
        [Fact]
        public void DrugLibIsReadThroughTheClassFactoryAndWrittenBack()
        {
            XmlObjectBase read;
            using (var s = TestData.Open("DrugLib.xml"))
                read = ClassFactory.FromXmlStream(s);
            var lib = Assert.IsType<DrugLib>(read);
            Check(lib);

            string xml = lib.ToXml();
            Assert.Equal(xml, ((XmlObjectBase)lib.Clone()).ToXml());
            Assert.Contains("<DrugLib xmlns=\"http://www.zalrevel.com/DrugFile\"", xml);
            var again = Assert.IsType<DrugLib>(ClassFactory.FromXml(xml));
            Check(again);
            Assert.Equal(xml, again.ToXml());
        }

        static void Check(DrugLib lib)
        {
            var info = lib.DrugInfos.DrugInfoCol.Single();
            Assert.Equal(Enumerations.DrugEnum.ADENOSINE, info.DrugId);
            Assert.True(info.InDemo);
            Assert.Equal("Adenosine", info.DisplayName);
            Assert.Equal("", info.VariableRectalName);
            Assert.Equal(Enumerations.DrugCategoryEnum.ANTIARR, info.Category);
            Assert.Equal(267.24, info.GramPrMol.Value);
            var units = info.GramPrMol.Unit.UnitElementCol;
            Assert.Equal(Enumerations.UnitEnum.UNIT_MOL, units[1].UnitType);
            Assert.Equal(-1, units[1].Exponent.IntValue());

            var admin = lib.DrugAdminInfos.DrugAdminInfoCol.Single();
            Assert.Equal(6, admin.DefaultValue.Value);
            Assert.Equal(Enumerations.UnitPrefixEnum.MILLI, admin.DefaultValue.Unit.UnitElementCol.Single().Prefix);
            Assert.Null(admin.MaxValue);
            Assert.Equal(Enumerations.TemperatureTypeEnum.Temp_C, admin.Temp.TempType);
            Assert.Equal(20.5, admin.Temp.Value);
            Assert.False(admin.IsValidTitle);
            Assert.Equal(Enumerations.EditionTypeEnum.ALS, admin.Edition);
            Assert.False(admin.IsValidEditionDefault);
            Assert.Equal(3, admin.VersionLevel.IntValue());
            Assert.Equal(Enumerations.AdminTypeEnum.BOLUS, admin.AdminType);
            Assert.Equal(Enumerations.AdminUnitTypeEnum.UNITS_BOLUS, admin.UnitType);
            Assert.Equal(Enumerations.FocusPictureTypeEnum.PICT_BOLUS, admin.FocusPicture);
            Assert.Equal(new byte[] { 255, 128, 0 }, new[] { admin.Color.Red, admin.Color.Green, admin.Color.Blue });
            Assert.Equal(Enumerations.DrugEnum.ADENOSINE, admin.DrugId);
        }

        [Fact]
        public void DrugEnumTextsComeBackAsThemselves()
        {
            foreach (Enumerations.DrugEnum value in System.Enum.GetValues(typeof(Enumerations.DrugEnum)))
                Assert.Equal(value, Enumerations.DrugEnumFromString(Enumerations.DrugEnumToString(value)));
            foreach (Enumerations.ActionEnum value in System.Enum.GetValues(typeof(Enumerations.ActionEnum)))
                Assert.Equal(value, Enumerations.ActionEnumFromString(Enumerations.ActionEnumToString(value)));
            Assert.Equal(Enumerations.AdminTypeEnum.NEBULIZED, Enumerations.AdminTypeEnumFromString("NEBULIZED"));
            Assert.Throws<LtInvalidValueException>(() => Enumerations.UnitEnumFromString("grams"));
        }
    }
}
