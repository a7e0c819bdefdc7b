using System.Collections.Generic;
using System.Linq;
using DrugLib;
using LiquidTechnologies.Runtime.Net40;
using UtilLib;
using Xunit;
using DrugAdminInfoType = Zalrevel.DrugFileLib.DrugAdminInfoType;
using static Zalrevel.DrugFileLib.Enumerations;

namespace DrugScoring.Tests
{
    public class DrugListTests
    {
        [Fact]
        public void DrugsAreListedWithTheirUnitsAndConcentrations()
        {
            var drugs = DrugList.get().getDrugs();
            Assert.Equal(new[] { "Adenosine", "Amiodarone", "Dopamine", "Epinephrine", "Heparin", "Morphine", "Saline", "Sodium bicarbonate" }, drugs.Select(d => d.getName()));

            var adenosine = drugs[0].getDefaultConcentration();
            Assert.Equal(AdminTypeEnum.BOLUS, adenosine.getRoute());
            Assert.Equal(6, adenosine.getDefaultDose());
            Assert.Equal("mg", adenosine.getDoseUnitName());
            Assert.Equal("3 mg/mL", adenosine.ToString());
            Assert.Equal(2, adenosine.getDefaultAmount(), 9);
            Assert.Equal("mL", adenosine.getAmountUnit());
            Assert.Contains("mg", adenosine.getDrugUnits());
            Assert.Contains("mg/mL", adenosine.getConcentrationUnits());

            // a per-kg rate is kept in the concentration's weight unit
            var dopamine = DrugList.get().getDrugFromDrugEnum(DrugEnum.DOPAMINE).getDefaultConcentration();
            Assert.Equal("mg/kg/min", dopamine.getDoseUnitName());
            Assert.Equal(0.005, dopamine.getDefaultDose(), 9);
            Assert.True(dopamine.getDefaultValueIsRelativeWeight());

            Assert.Equal(new[] { AdminTypeEnum.BOLUS, AdminTypeEnum.INTRAMUSCULAR },
                DrugList.get().getDrugFromDrugEnum(DrugEnum.EPINEPHRINE).getConcentrations().Select(c => c.getRoute()).ToArray());
            Assert.Contains(DrugCategoryEnum.ANTIARR, DrugList.get().getCategoryNames().Keys);
            Assert.Equal(new[] { "Dopamine", "Epinephrine" }, DrugList.get().getDrugsByCategory(DrugCategoryEnum.CV).Select(d => d.getName()));
        }

        [Fact]
        public void AFluidWithoutConcentrationIsAFixedDoseAndGetsItsMaximumAsSecondChoice()
        {
            var saline = DrugList.get().getDrugFromDrugEnum(DrugEnum.SALINE).getConcentrations();
            Assert.Equal(new[] { 500.0, 1000.0 }, saline.Select(c => c.getDefaultDose()));
            Assert.True(saline[0].getHasFixedDose());
            Assert.Equal(1000, saline[0].getDoseFromAmount(2));
        }

        [Fact]
        public void ADrugIsFoundByNameAliasEnumOrRfid()
        {
            var list = DrugList.get();
            Assert.Equal(DrugEnum.MORPHINE, list.getDrugFromDrugName("morphine", false).getId());
            Assert.Null(list.getDrugFromDrugName("Adrenaline", false));
            Assert.Equal(DrugEnum.EPINEPHRINE, list.getDrugFromDrugName("Adrenaline", true).getId());
            Assert.Equal(new List<string> { "Bicarbonate", "NaHCO3" }, list.getDrugFromDrugEnum(DrugEnum.SODIUM_BICARBONATE).AliasNames);
            Assert.Equal(DrugEnum.HEPARIN, list.getDrugFromDrugEnumString("HEPARIN").getId());
            Assert.Null(list.getDrugFromDrugEnumString("NO_SUCH_DRUG"));
            Assert.Equal(DrugEnum.EPINEPHRINE, list.getDrugFromRF_ID("04A104").getId());
            Assert.Equal(AdminTypeEnum.INTRAMUSCULAR, list.getConcectrationFromRF_ID("04A104").getRoute());
        }

        [Fact]
        public void ADoseIsConvertedBetweenUnits()
        {
            var rate = new UnitValue(5, Unit.ug.div(Unit.kgPt).div(Unit.minute));
            Assert.Equal(0.3, rate.getConvertedValue(Unit.mg.div(Unit.kgPt).div(Unit.hr)), 9);

            var adenosine = DrugList.get().getDrugFromDrugEnum(DrugEnum.ADENOSINE).getDefaultConcentration();
            Assert.Equal(4, adenosine.getAmountFromDose(12), 9);
            Assert.Equal(9, adenosine.getDoseFromAmount(3), 9);
        }

        [Fact]
        public void DosesAreNormalizedToGramPerKgPerSecondForThePatientWeight()
        {
            var dopamine = DrugList.get().getDrugFromDrugEnum(DrugEnum.DOPAMINE).getDefaultConcentration();
            var bicarbonate = DrugList.get().getDrugFromDrugEnum(DrugEnum.SODIUM_BICARBONATE).getDefaultConcentration();
            try
            {
                DrugAdminInfo.setPatientWeight(new UnitValue(80, Unit.kgPt));
                var perKg = dopamine.convertToGramPerKgPerSecond(new UnitValue(6, Unit.ug.div(Unit.kgPt).div(Unit.minute)));
                Assert.Equal(1e-7, perKg.value, 15);
                Assert.Equal("g/kg/s", perKg.unit.toString());
                // 30 mL/hr of 1.6 mg/mL = 48 mg/hr, for 80 kg
                Assert.Equal(0.048 / 3600 / 80, dopamine.convertToGramPerKgPerSecond(new UnitValue(30, Unit.ml.div(Unit.hr))).value, 15);
                Assert.Equal(30, dopamine.convertFromGramPerKgPerSecond(0.048 / 3600 / 80, Unit.ml.div(Unit.hr)).value, 9);
                // moles by the drug's gram per mol: 50 mmol * 84.01 g/mol / 80 kg
                Assert.Equal(50e-3 * 84.01 / 80, bicarbonate.convertToGramPerKgPerSecond(new UnitValue(50, Unit.mmol)).value, 12);
                // 2 mg/kg for 80 kg, as absolute ISO grams
                Assert.Equal(0.16, dopamine.normalizeUnit(new UnitValue(2, Unit.mg.div(Unit.kgPt))).value, 12);
                Assert.Equal(2, dopamine.denormalizeUnit(0.16, Unit.mg.div(Unit.kgPt)).value, 12);
            }
            finally
            {
                DrugAdminInfo.setPatientWeight(new UnitValue(75, Unit.kgPt));
            }
        }

        [Fact]
        public void UnitListsAndDoseTextsCoverEveryUnitType()
        {
            // the empty unit set (percent concentrations, unknown unit types) is a list, not null
            Assert.Equal(new[] { "" }, UnitMap.Instance.getDrugConcentrationUnitEnumeration(AdminUnitTypeEnum.UNITS_PROCENT));
            Assert.Equal(new[] { "" }, UnitMap.Instance.getDrugUnitEnumeration(AdminUnitTypeEnum.UNITS_DERMAL));
            // an integer dose with more digits than asked for keeps its digits
            Assert.Equal("100", Util.normalizedString(100, 2));
            Assert.Equal("5000 IU", new UnitValue(5000, Unit.iu).toNormalizedString(2));
            Assert.Equal("1.50", Util.normalizedString(1.5, 3));
        }

        [Fact]
        public void DoseTextsOfLargeOrNegativeValuesKeepTheAskedSignificantDigits()
        {
            // more integer digits than asked for, with a fraction: rounded to whole units
            Assert.Equal("12346", Util.normalizedString(12345.6, 3));
            // the minus sign is no digit
            Assert.Equal("-1.50", Util.normalizedString(-1.5, 3));
        }

        [Fact]
        public void AnAdminInfoOfAnUnknownDrugOrASecondInfusionOrBolusIsNotAdded()
        {
            var list = new List<DrugAdminInfo>(DrugListManager.getDefaultAdminList() ?? ForceInit());
            int count = list.Count;
            DrugListManager.insertAdminInfo(DrugListManager.Instance, ref list, Admin(DrugEnum.LORAZEPAM, AdminTypeEnum.BOLUS));
            DrugListManager.insertAdminInfo(DrugListManager.Instance, ref list, Admin(DrugEnum.ADENOSINE, AdminTypeEnum.MEDICINE_INFUSION));
            Assert.Equal(count, list.Count);
            DrugListManager.insertAdminInfo(DrugListManager.Instance, ref list, Admin(DrugEnum.ADENOSINE, AdminTypeEnum.INTRAMUSCULAR));
            Assert.Equal(count + 1, list.Count);
        }

        static List<DrugAdminInfo> ForceInit()
        {
            return DrugListManager.Instance != null ? DrugListManager.getDefaultAdminList() : null;
        }

        static DrugAdminInfo Admin(DrugEnum drug, AdminTypeEnum route)
        {
            var xml = new DrugAdminInfoType();
            xml.DrugId = drug;
            xml.AdminType = route;
            xml.UnitType = AdminUnitTypeEnum.UNITS_BOLUS;
            xml.FocusPicture = FocusPictureTypeEnum.PICT_BOLUS;
            xml.DisplayDecimals = (BigInteger)0;
            xml.DrugRFID = "";
            xml.InDemo = true;
            return new DrugAdminInfo(xml, null);
        }
    }
}
