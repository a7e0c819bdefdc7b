// The layout templates' view models that the first commit lacks: like the ones in BaseTemplateViewModel.cs, each sets
// the default video stretch of its layout and subscribes to the event aggregator.
using System.Windows.Media;
using Caliburn.Micro;

namespace PrivoVio.ViewModels
{
    public class SingleLiveTemplateViewModel : BaseTemplateViewModel
    {
        public SingleLiveTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class SplitTemplateViewModel : BaseTemplateViewModel
    {
        public SplitTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class SplitHorizontalTemplateViewModel : BaseTemplateViewModel
    {
        public SplitHorizontalTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class TripleTwoRightTemplateViewModel : BaseTemplateViewModel
    {
        public TripleTwoRightTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class TripleTwoLeftTemplateViewModel : BaseTemplateViewModel
    {
        public TripleTwoLeftTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class ThreeTemplateViewModel : BaseTemplateViewModel
    {
        public ThreeTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class ThreeOneTopTemplateViewModel : BaseTemplateViewModel
    {
        public ThreeOneTopTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class FourTemplateViewModel : BaseTemplateViewModel
    {
        public FourTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class FourThreeRightTemplateViewModel : BaseTemplateViewModel
    {
        public FourThreeRightTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class SingleStackedTemplateViewModel : BaseTemplateViewModel
    {
        public SingleStackedTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class FourStackedPipTemplateViewModel : BaseTemplateViewModel
    {
        public FourStackedPipTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class TwoStackedTemplateViewModel : BaseTemplateViewModel
    {
        public TwoStackedTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class ThreeStackedTemplateViewModel : BaseTemplateViewModel
    {
        public ThreeStackedTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class FourStackedTemplateViewModel : BaseTemplateViewModel
    {
        public FourStackedTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }
}
