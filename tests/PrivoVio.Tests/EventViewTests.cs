using System.Linq;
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
    }
}
