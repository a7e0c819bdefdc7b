/*
 * Holds up to four camera view models in fixed slots for a video layout view, plus a family of
 * layout subclasses. The subclasses differ only in their default video stretch and in whether
 * stretch can be adjusted. PrepareCameras empties the slots and then fills them in list order,
 * pushing the layout's stretch settings into each camera's player as it goes. The event aggregator
 * is set once through the EventAggregator setter, which also subscribes the screen. OnDeactivate
 * unsubscribes the screen and detaches every assigned player from the UI before the Caliburn base
 * deactivation runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Media;
using Caliburn.Micro;
using PrivoVio.Messages;

namespace PrivoVio.ViewModels
{
    /// <summary>
    /// The four camera properties raise change notifications, so the layout view rebinds a slot
    /// whenever it is assigned or cleared.
    /// </summary>
    public class BaseTemplateViewModel : Screen
    {
        /// <summary>
        /// The stretch settings are only stored here; they are applied to each player later, in
        /// AssignToCamera, not when the layout is built.
        /// </summary>
        public BaseTemplateViewModel(bool isStretchAdjustable, Stretch defaultVideoStretch)
        {
            _isStretchAdjustable = isStretchAdjustable;
            _defaultVideoStretch = defaultVideoStretch;
            _isFullScreen = false;
        }

        public IEventAggregator EventAggregator
        {
            // Only the first assignment takes effect. Once _events holds an aggregator, later sets
            // are ignored, so this setter never subscribes the screen a second time.
            set
            {
                if (_events == null)
                {
                    _events = value;
                    _events.Subscribe(this);
                }
            }
        }

        private bool _isStretchAdjustable;
        private Stretch _defaultVideoStretch;
        private IEventAggregator _events;

        public CameraViewModel CameraOne
        {
            get { return _cameraOne; }
            set
            {
                _cameraOne = value;
                NotifyOfPropertyChange(() => this.CameraOne);
            }
        }

        public CameraViewModel CameraTwo
        {
            get { return _cameraTwo; }
            set
            {
                _cameraTwo = value;
                NotifyOfPropertyChange(() => this.CameraTwo);
            }
        }

        public CameraViewModel CameraThree
        {
            get { return _cameraThree; }
            set
            {
                _cameraThree = value;
                NotifyOfPropertyChange(() => this.CameraThree);
            }
        }

        public CameraViewModel CameraFour
        {
            get { return _cameraFour; }
            set
            {
                _cameraFour = value;
                NotifyOfPropertyChange(() => this.CameraFour);
            }
        }

        public bool IsFullScreen
        {
            get { return _isFullScreen; }
            set
            {
                _isFullScreen = value;
                NotifyOfPropertyChange(() => this.IsFullScreen);
            }
        }

        private CameraViewModel _cameraOne;
        private CameraViewModel _cameraTwo;
        private CameraViewModel _cameraThree;
        private CameraViewModel _cameraFour;
        private bool _isFullScreen;

        /// <summary>
        /// The slots are cleared first, so a previous layout's cameras never survive a new call,
        /// and a null list leaves all four slots empty. Example: a list of three cameras fills
        /// CameraOne, CameraTwo and CameraThree and leaves CameraFour null.
        /// </summary>
        public void PrepareCameras(IList<CameraViewModel> cameras)
        {
            Clear();

            if (cameras != null)
            {
                foreach (CameraViewModel camvm in cameras)
                {
                    // Every camera in the list is marked visible, including any past the fourth
                    // that finds no free slot below.
                    camvm.IsVisible = true;
                    AssignToCamera(camvm);
                }
            }
        }

        // Assign the Camera Player VM to the first available Camera position 
        private void AssignToCamera(CameraViewModel camvm)
        {
            // The stretch settings are applied before the slot check, so a camera that ends up
            // without a slot is still configured.
            camvm.Player.SetDefaultVideoStretch(_defaultVideoStretch);
            camvm.Player.StretchIsAdjustable = _isStretchAdjustable;

            // Slots fill strictly in order from One to Four; a fifth or later camera matches no
            // branch and gets no slot.
            if (CameraOne == null)
            {
                CameraOne = camvm;
            }
            else if (CameraTwo == null)
            {
                CameraTwo = camvm;
            }
            else if (CameraThree == null)
            {
                CameraThree = camvm;
            }
            else if (CameraFour == null)
            {
                CameraFour = camvm;
            }
        }

        private void Clear()
        {
            CameraOne = null;
            CameraTwo = null;
            CameraThree = null;
            CameraFour = null;
        }

        /// <summary>
        /// Tolerates nulls: empty slots and cameras without a player are skipped.
        /// </summary>
        private void DecoupleUI(CameraViewModel cvm)
        {
            if (cvm != null && cvm.Player != null)
            {
                cvm.Player.DecoupleFromUI();
            }
        }

        /// <summary>
        /// The screen unsubscribes first, then each of the four slots is passed to DecoupleUI. The
        /// slot properties keep their camera references afterwards.
        /// </summary>
        protected override void OnDeactivate(bool close)
        {
            if (_events != null) _events.Unsubscribe(this);

            DecoupleUI(CameraOne);
            DecoupleUI(CameraTwo);
            DecoupleUI(CameraThree);
            DecoupleUI(CameraFour);
            base.OnDeactivate(close);
        }

        /// <summary>
        /// Counts the non-null slots, so the result is between 0 and 4.
        /// </summary>
        private int ActiveCameras
        {
            get
            {
                int count = 0;
                if (CameraOne != null) count++;
                if (CameraTwo != null) count++;
                if (CameraThree != null) count++;
                if (CameraFour != null) count++;
                return count;
            }
        }
    }

    // These are the VideoStretch classes to allow each template to specify their default VideoStretch
    public class SingleDebriefTemplateViewModel : BaseTemplateViewModel
    {
        /// <summary>
        /// Each subclass passes its layout's stretch settings to the base and sets the aggregator
        /// through the set-once property, which also subscribes this screen.
        /// </summary>
        public SingleDebriefTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class TwoStackedBottomSmallViewModel : BaseTemplateViewModel
    {
        public TwoStackedBottomSmallViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class ThreeStackOneTopTemplateViewModel : BaseTemplateViewModel
    {
        public ThreeStackOneTopTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    /// <summary>
    /// Besides the camera slots, this layout tracks whether the timeline is expanded, updated from
    /// TimeLineLayoutChangedMessage events.
    /// </summary>
    public class FourPipTemplateViewModel : BaseTemplateViewModel, IHandle<TimeLineLayoutChangedMessage>
    {
        public FourPipTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
            events.Subscribe(this);
        }

        private bool _timelineIsExpanded;
        public bool TimelineIsExpanded
        {
            get
            {
                return _timelineIsExpanded;
            }
            set
            {
                _timelineIsExpanded = value;
                NotifyOfPropertyChange(() => this.TimelineIsExpanded);
            }
        }

        /// <summary>
        /// Copies the message's IsExpanded value; the property setter raises the change
        /// notification the view binds to.
        /// </summary>
        public void Handle(TimeLineLayoutChangedMessage message)
        {
            this.TimelineIsExpanded = message.IsExpanded;
        }
    }

    public class FourStackOneTopTemplateViewModel : BaseTemplateViewModel
    {
        public FourStackOneTopTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class SplitStackedPipTemplateViewModel : BaseTemplateViewModel
    {
        public SplitStackedPipTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }

    public class ThreeStackedPipTemplateViewModel : BaseTemplateViewModel
    {
        public ThreeStackedPipTemplateViewModel(IEventAggregator events, bool isStretchAdjustable, Stretch videoStretch)
            : base(isStretchAdjustable, videoStretch)
        {
            EventAggregator = events;
        }
    }
}
