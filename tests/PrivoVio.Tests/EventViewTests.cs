using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using PrivoVio.Model;
using PrivoVio.Utilities;
using PrivoVio.ViewModels;
using PrivoVio.ViewModels.Events;
using Xunit;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Tests
{
    /// <summary>The event views of the log item dialog, on a log item saved before.</summary>
    [Collection("PrivoVio")]
    public class EventViewTests
    {
        [Fact]
        public void AReopenedEnumEventShowsAndSavesItsSavedValuesOnly()
        {
            var airway = new EnumEventType { Id = "Zalrevel.Event.Airway" };
            airway.EnumValueCol.Add(new EnumValueType { PrimitiveValue = "Mask", PreselectInView = true });
            airway.EnumValueCol.Add(new EnumValueType { PrimitiveValue = "Tube" });
            var logItem = new AnyLogItemType { event_ = new Zalrevel.UnifiedLogLib.EventType { EventId = "Zalrevel.Event.Airway" } };
            logItem.event_.EventValueCol.Add("Tube");

            var view = new EnumEventViewModel(new AnyViewItemType { EnumEvent = airway }, logItem, null);

            Assert.Equal(new[] { "Tube" }, view.EnumValues.Where(v => v.Selected).Select(v => v.EnumValue).ToArray());
            view.SetLogItemValues();
            Assert.Equal(new[] { "Tube" }, logItem.event_.EventValueCol.ToArray());
        }

        [Fact]
        public void AnEmptyIdIsReportedForTheIdAloneNotForTheComment()
        {
            var view = new LegacyEventViewModel(new AnyLogItemType { event_ = new Zalrevel.UnifiedLogLib.EventType { EventId = "" } }, null);

            Assert.False(string.IsNullOrEmpty(view["Id"]));
            Assert.Null(view["Comment"]);
        }

        [Fact]
        public void SavingADrugNotInTheScenarioKeepsItsConcentration()
        {
            var log = new Log();
            var element = new LogElementType { When_msec = 15000, LogItem = new AnyLogItemType { DrugEvent = new Zalrevel.UnifiedLogLib.DrugEventType { DrugId = "Ketamine", RouteEnumId = "IV", Reporter = "Ann", Role = "", NotInScenario = true, Dose_ISO = 0.005, DoseAndUnit = "5 mg", ConcentrationAndUnit = "10 mg/ml" } } };
            log.LogElements.LogElementCol.Add(element);
            Globals.WindowManager = new NoDialogs();
            var dialog = new LogItemDialogViewModel(new EventLibrary(), null);
            dialog.ShowDialog(element, log, new ScenarioFile(), LogItemEditMode.Edit, null, 60000);

            dialog.Save();

            Assert.Equal("10 mg/ml", element.LogItem.DrugEvent.ConcentrationAndUnit);
            Assert.Equal("5 mg", element.LogItem.DrugEvent.DoseAndUnit);
        }

        private class NoDialogs : WindowManager
        {
            public override void ShowDialog(object rootModel, object context = null, IDictionary<string, object> settings = null)
            {
            }
        }
    }
}
