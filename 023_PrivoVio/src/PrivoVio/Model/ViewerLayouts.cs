/*
 * Static catalogues of camera-view layouts for the live viewer and the debrief viewer. Each list
 * is built on first request and cached in a static field, and callers receive the cached list
 * itself, so any change a caller makes is seen by later callers. The debrief list also depends on
 * a flag: the flag used for the cached copy is stored, and the list is rebuilt whenever a
 * different value is requested.
 */
using System.Collections.Generic;

namespace PrivoVio.Model
{
    public class Layout
    {
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Derived from Name on each read. Name "SplitView" gives
        /// "/PrivoVio;component/Images/SplitView.PNG", so an image with exactly that name must
        /// exist.
        /// </summary>
        public string IconPath { get { return string.Format("/PrivoVio;component/Images/{0}.PNG", Name); } }
        public int CameraAmount { get; set; }
    }

    public static class ViewerLayouts
    {
        private static List<Layout> _liveviewerlayouts;
        private static List<Layout> _debriefviewerlayouts;
        private static bool _debriefHideLayoutsWithoutTabControl;

        /// <summary>
        /// Builds 13 entries once, ordered by rising camera count (1, then three with 2, five with
        /// 3 and four with 4). Later calls return the same list instance.
        /// </summary>
        public static List<Layout> GetAvailableLiveLayouts()
        {
            if (_liveviewerlayouts == null)
            {
                _liveviewerlayouts = new List<Layout>();
                _liveviewerlayouts.Add(new Layout {Id = "D2932BF7-105B-4202-9A54-AA7D7CAD2D8B", Name = "SingleLiveView", CameraAmount = 1});
                _liveviewerlayouts.Add(new Layout {Id = "BA1646DA-7BA8-4D45-BB79-3C01763CD035", Name = "SplitStackedPipView", CameraAmount = 2});
                _liveviewerlayouts.Add(new Layout {Id = "B1DC585C-E5EA-47F8-99CC-EF249FB286EB", Name = "SplitView", CameraAmount = 2});
                _liveviewerlayouts.Add(new Layout {Id = "A76465D2-8AF2-430A-854B-C27D9F3BBC3C", Name = "SplitHorizontalView", CameraAmount = 2});
                _liveviewerlayouts.Add(new Layout {Id = "02BB3645-CC9D-4E84-9B7D-60D78E0868C9", Name = "ThreeStackedPipView", CameraAmount = 3});
                _liveviewerlayouts.Add(new Layout {Id = "280E173A-E78F-42A1-8EA0-F4D817B1302C", Name = "ThreeView", CameraAmount = 3});
                _liveviewerlayouts.Add(new Layout {Id = "221751B7-527D-4A4A-968A-5AEA9EEE257C", Name = "TripleTwoRightView", CameraAmount = 3});
                _liveviewerlayouts.Add(new Layout {Id = "16477117-A1A5-43A2-B878-FFCB211AD289", Name = "TripleTwoLeftView", CameraAmount = 3});
                _liveviewerlayouts.Add(new Layout { Id = "66002525-6C50-474E-A63C-E999B1A52F7B", Name = "ThreeOneTopView", CameraAmount = 3 });
                _liveviewerlayouts.Add(new Layout { Id = "C434D5B8-0608-4716-B099-1B27C97D6262", Name = "FourView", CameraAmount = 4 });
                _liveviewerlayouts.Add(new Layout { Id = "B6A66672-5B85-4FE8-AFD4-16E3A64E550C", Name = "FourThreeRightView", CameraAmount = 4 });
                _liveviewerlayouts.Add(new Layout { Id = "0280802F-9894-47B9-A3BF-040DA85848C8", Name = "SingleStackedView", CameraAmount = 4 });
                _liveviewerlayouts.Add(new Layout { Id = "4376B01D-7AAF-4ABD-A98E-326022945F0B", Name = "FourStackedPipView", CameraAmount = 4 });
            }
            return _liveviewerlayouts;
        }

        /// <summary>
        /// Gets available debriefing views layouts, possible to ignore certain layouts if you don't want a tab control with multiple layouts
        /// </summary>
        /// <param name="hideLayoutsWithoutTabControl">Hide layouts that doesn't use a tab control</param>
        /// <returns>List of available debriefing layouts</returns>
        public static List<Layout> GetAvailableDebriefLayouts(bool hideLayoutsWithoutTabControl)
        {
            // The cache holds only one variant. The stored flag starts false, so a first call with
            // false builds the list. Alternating true and false rebuilds each time, and lists
            // handed out earlier stay as they were.
            if (_debriefviewerlayouts == null || _debriefHideLayoutsWithoutTabControl != hideLayoutsWithoutTabControl)
            {
                _debriefHideLayoutsWithoutTabControl = hideLayoutsWithoutTabControl;
                _debriefviewerlayouts = new List<Layout>();
                _debriefviewerlayouts.Add(new Layout { Id = "17B22041-1943-481D-80D8-E3D3A407A042", Name = "SingleDebriefView", CameraAmount = 1 });
                // The four entries added only when the flag is false reuse the Id and Name of
                // entries in the live list. That gives 11 layouts with the flag false and 7 with
                // it true.
                if(!hideLayoutsWithoutTabControl)
                    _debriefviewerlayouts.Add(new Layout { Id = "D2932BF7-105B-4202-9A54-AA7D7CAD2D8B", Name = "SingleLiveView", CameraAmount = 1 });
                _debriefviewerlayouts.Add(new Layout { Id = "1F5ACCFC-2EEC-4543-896D-410A4487BF4F", Name = "TwoStackedView", CameraAmount = 2 });
                if (!hideLayoutsWithoutTabControl)
                    _debriefviewerlayouts.Add(new Layout { Id = "B1DC585C-E5EA-47F8-99CC-EF249FB286EB", Name = "SplitView", CameraAmount = 2 });
                _debriefviewerlayouts.Add(new Layout { Id = "A9E676F2-3CD7-4063-82D5-4405732C6A68", Name = "ThreeStackOneTop", CameraAmount = 3 });
                _debriefviewerlayouts.Add(new Layout { Id = "F751188A-4C40-4BD3-A937-D0CB9F98451C", Name = "ThreeStackedView", CameraAmount = 3 });
                if (!hideLayoutsWithoutTabControl)
                    _debriefviewerlayouts.Add(new Layout { Id = "280E173A-E78F-42A1-8EA0-F4D817B1302C", Name = "ThreeView", CameraAmount = 3 });
                _debriefviewerlayouts.Add(new Layout { Id = "C5252A9F-304E-47E7-8899-D6F72453400F", Name = "FourStackOneTop", CameraAmount = 4 });
                _debriefviewerlayouts.Add(new Layout { Id = "E3A41B66-5F94-4140-B470-9B53EB541ADB", Name = "FourPipView", CameraAmount = 4 });
                _debriefviewerlayouts.Add(new Layout { Id = "EE3482FB-0F5E-4B7D-9D69-D0DA338F5091", Name = "FourStackedView", CameraAmount = 4 });
                if (!hideLayoutsWithoutTabControl)
                    _debriefviewerlayouts.Add(new Layout { Id = "C434D5B8-0608-4716-B099-1B27C97D6262", Name = "FourView", CameraAmount = 4 });
            }
            // Returns the list built for the most recent flag value, as one shared instance.
            return _debriefviewerlayouts;
        }
    }
}
