/*
 * Turns the device list from the live service agent into camera and audio view models, lays the
 * cameras out in the layout template the user picks, and keeps the host web page in step with the
 * device state. ActivateModel wires the subscriptions: each camera list that arrives goes through
 * UpdateCameras and ParseCameraData, which rebuild CameraViews and SoundPlayer, then refresh the
 * page. ChangeViewerLayoutMessage picks a template, and SetupTemplate gives it the current
 * CameraViews and makes it the active screen. Volume and mute messages go only to the audio
 * player. Recording changes and camera status messages call the page's loadDevices script.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PrivoVio.Feed;
using PrivoVio.Feed.Sync;
using PrivoVio.Helpers;
using PrivoVio.LiveDataService;
using PrivoVio.Messages;
using PrivoVio.Model;
using PrivoVio.Services;
using static PrivoVio.Utilities.Globals;
using PrivoVio.Views;
using Dramevan.Shared;
using Caliburn.Micro;
using Telerik.Windows.Controls;
using Key = System.Windows.Input.Key;

namespace PrivoVio.ViewModels
{
    /// <summary>
    /// Exported as the application shell; it conducts one active screen at a time, either an info
    /// message or the current layout template.
    /// </summary>
    [Export(typeof (IShell))]
    public class ViewerViewModel : Conductor<Screen>, IShell, IHandle<ChangeViewerLayoutMessage>,
        IHandle<SetVolumeMessage>,
        IHandle<SetVolumeMutedMessage>, IHandle<CameraStatusMessage>
    {
        private readonly ILiveServiceAgent _liveServiceAgent;
        private readonly IDramevanService _service;
        private readonly IEventAggregator _events;
        private readonly IVideoSyncManager _syncManager;
        private readonly ILive _liveSync;
        /// <summary>
        /// Holds the last device whose mediatype is Audio, so SetupTemplate can build a new audio
        /// player on every layout change.
        /// </summary>
        private Device _mic;
        /// <summary>
        /// Starts true so that the first IsRecording value does not refresh the page; every later
        /// value does.
        /// </summary>
        private bool skipIsRecording = true;

        private ObservableCollection<CameraViewModel> _cameras;
        private CameraViewModel _fullScreenCamera;
        private CameraViewModel _soundPlayer;
        private BaseTemplateViewModel _choosenTemplate;

        [ImportingConstructor]
        public ViewerViewModel(IEventAggregator events, ILiveServiceAgent liveserviceagent, IDramevanService service, IVideoSyncManager syncManager, ILive liveSync)
        {
            _service = service;
            _events = events;           
            _liveServiceAgent = liveserviceagent;
            _syncManager = syncManager;
            _liveSync = liveSync;
            // The collection is created once and then cleared and refilled in place, so bindings
            // to CameraViews keep the same instance.
            CameraViews = new ObservableCollection<CameraViewModel>();

            // The toolbar gets the same aggregator and services, so the layout and volume messages
            // it publishes come back to this shell's handlers.
            LiveToolbar = new LiveToolbarViewModel(_events, _service, _liveServiceAgent);

            // add setup info
            ChangeActiveItem(new InfoViewModel(AppResources.CamerasInitializingInfoMessage, true), true);
        }

        protected override void OnViewAttached(object view, object context)
        {
            // The subscriptions are set up before the base attach runs, so camera updates can
            // arrive as soon as the view exists.
            ActivateModel();
            LiveToolbar.ActivateModel();
            base.OnViewAttached(view, context);
            if (App.NavigateToConfiguration)
            {
                // The configuration dialog is queued on the dispatcher, so it opens only after the
                // attach call has finished.
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    var viewModel = new AdjustCameraDialogViewModel(this);
                    viewModel.ShowDialog();
                });
            }
        }

        public void ActivateModel()
        {
            // Subscribing registers the Handle methods for layout, volume, mute and camera status
            // messages.
            _events.Subscribe(this);
            _liveServiceAgent.Connect();

            // Each camera list first rebuilds the view models and then asks the page to reload its
            // devices, so the page sees the new state.
            _liveServiceAgent.Cameras.Subscribe(t => { UpdateCameras(t); UpdateHtml(); });
            _liveServiceAgent.ErrorMessage.Subscribe(t =>

                                                         {
                                                             // Empty or null messages are ignored; any other text
                                                             // shows as a toast for five seconds.
                                                             if (!string.IsNullOrEmpty(t))
                                                             {
                                                                ToastNotification.ShowMessage(t,
                                                           duration: 5.0);    
                                                             }
                                                             
                                                         });
            // Sequence: the first value only clears skipIsRecording, and each value after it calls
            // UpdateHtml.
            _liveServiceAgent.IsRecording.Subscribe(t =>
                {
                    if (!skipIsRecording)
                        UpdateHtml();
                    else
                        skipIsRecording = false;
                });

            // The agent can also ask for a page refresh directly through this event, apart from
            // the camera list.
            _liveServiceAgent.UpdateHtml += ((s, e) => UpdateHtml());
        }

        public LiveToolbarViewModel LiveToolbar { get; set; }

        public ObservableCollection<CameraViewModel> CameraViews
        {
            get { return _cameras; }
            set
            {
                _cameras = value;
                NotifyOfPropertyChange(() => CameraViews);
            }
        }

        public CameraViewModel FullScreenCamera
        {
            get { return _fullScreenCamera; }
            set
            {
                _fullScreenCamera = value;
                NotifyOfPropertyChange(() => FullScreenCamera);
            }
        }


        public CameraViewModel SoundPlayer
        {
            get { return _soundPlayer; }
            set
            {
                _soundPlayer = value;
                NotifyOfPropertyChange(() => SoundPlayer);
            }
        }

        public BaseTemplateViewModel ChoosenTemplate
        {
            get { return _choosenTemplate; }
            set
            {
                _choosenTemplate = value;
                NotifyOfPropertyChange(() => ChoosenTemplate);
            }
        }

        private void UpdateCameras(List<Device> cameras)
        {
            // clear current
            CameraViews.Clear();

            // parse camera data
            ParseCameraData(cameras);

            if (CameraViews.Count() > 0)
            {
                // The active count starts with the cameras already connected. Example: 3 cameras
                // with 1 connected gives ActiveCameras = 1.
                LiveToolbar.ActiveCameras = CameraViews.Where(x => x.IsConnected == true).Count();
                if (CameraViews.Count() > 0)
                {
                    // The layouts offered and the layout chosen by default both depend on the
                    // total number of cameras, connected or not.
                    LiveToolbar.LoadLayouts(CameraViews.Count);
                    LiveToolbar.AutoSelectLayout(CameraViews.Count);
                }

                // If some cameras are still starting, each one's player-loaded event adds one to
                // the count. In the 3-camera example, two handlers are attached, and after both
                // players load the count reaches 3.
                if (LiveToolbar.ActiveCameras < CameraViews.Count())
                {
                    // need to check for 'starting' cameras
                    foreach (var v in CameraViews.Where(x => x.IsConnected == false))
                    {
                        v.Player.OnPlayerLoaded += (a, b) => LiveToolbar.ActiveCameras += 1;
                    }
                }
            }
            else
            {
                // add error message
                ChangeActiveItem(new InfoViewModel(AppResources.NoCamerasActiveInfoMessage, false), true);
                // With no cameras, the info screen replaces any template and the toolbar count is
                // reset.
                LiveToolbar.ActiveCameras = 0;
            }
        }

        private void UpdateHtml()
        {
            try
            {
                // The script function is called only if the page defines loadDevices, so a page
                // without it is left alone.
                if (HtmlPage.Window.GetProperty("loadDevices") != null)
                {
                    HtmlPage.Window.Invoke("loadDevices");
                }
            }
            catch (InvalidOperationException ieo)
            {
                // An InvalidOperationException from the page bridge is logged and not rethrown, so
                // camera updates and message handling go on.
                LoggerManager.LogException(ieo);

            }
        }

        /// <summary>
        /// Builds one CameraViewModel for each Video device and one audio player from the Audio
        /// devices. Devices of any other mediatype are skipped.
        /// </summary>
        private void ParseCameraData(List<Device> cameras)
        {
            // initialize live sync
            _liveSync.Initialize(cameras.Count);

            cameras.Where(x => TryGetDeviceProperty(x, "mediatype") == "Video")
                    .ToList().ForEach(c =>
                    {
                        string source = "";
                        if (!string.IsNullOrEmpty(TryGetDeviceProperty(c, "url")))
                        {
                            source = TryGetDeviceProperty(c, "url");
                            source = source.Replace("{ip}", TryGetDeviceProperty(c, "ip"));
                        }
                        else if (!string.IsNullOrEmpty(TryGetDeviceProperty(c, "video_path")))
                        {
                            source = string.Format("file://{0}", TryGetDeviceProperty(c, "video_path")).Replace("\\", "/");
                        }
                        IPAddress a;
                        var ipstr = TryGetDeviceProperty(c, "ip");
                        // A missing ip gives an all-zero IPv4 address. A present ip goes through
                        // TryParse, which leaves the value null if parsing fails.
                        if (!string.IsNullOrEmpty(ipstr))
                        {
                            IPAddress.TryParse(ipstr, out a);
                        }
                        else
                        {
                            a = new IPAddress(new byte[4]);
                        }
                        
                        
                        // Hardcode the patient monitor camera for demo purposes
                        PlayerType p = PlayerType.Video;
                        // Only an exact match on the brand name switches the player type; any
                        // other brand gets the normal video player.
                        if (TryGetDeviceProperty(c, "brand_name").Equals("Patient Monitor"))
                            p = PlayerType.PatientMonitor;
                        
                        Debug.WriteLine("Camera ID: " + c.Id);
                        Debug.WriteLine(Environment.NewLine);
                        // A non-empty ptz value must parse as a boolean, or bool.Parse throws. The
                        // Source is always the server's LiveSource handler with the raw source
                        // escaped into its query. In sim-viewer mode, devicetype and usb_device_id
                        // are added too. Otherwise the format string has only three placeholders,
                        // so those two arguments do not appear.
                        CameraViews.Add(new CameraViewModel(new Camera()
                                                                {
                                                                    Id = c.Id,
                                                                    Name = c.Name,
                                                                    CameraIP = a,
                                                                    BrandName = TryGetDeviceProperty(c, "brand_name"),
                                                                    CameraManagementUrl = TryGetDeviceProperty(c, "cameramanagement_url"),
                                                                    CameraUserName = TryGetDeviceProperty(c, "user_name"),
                                                                    CameraPassword = TryGetDeviceProperty(c, "user_password"),
                                                                    CameraType = TryGetDeviceProperty(c, "type"),
                                                                    IsPTZSupported = (TryGetDeviceProperty(c, "ptz") == string.Empty) ? false : bool.Parse(TryGetDeviceProperty(c, "ptz")),
                                                                    Source = (App.IsSimViewer) ? new Uri(string.Format("{0}Feed/LiveSource.ashx?source={1}&cameraid={2}&devicetype={3}&usb_device_id={4}",
                                                                                       App.SilverlightRootURI,
                                                                                       Uri.EscapeDataString(source), 
                                                                                       c.Id,
                                                                                       TryGetDeviceProperty(c, "devicetype"),
                                                                                       TryGetDeviceProperty(c, "usb_device_id"), UriKind.Absolute))
                                                                                                   : new Uri(String.Format("{0}Feed/LiveSource.ashx?source={1}&cameraid={2}",
                                                                                      App.SilverlightRootURI,
                                                                                       Uri.EscapeDataString(source),
                                                                                       c.Id,
                                                                                       TryGetDeviceProperty(c, "devicetype"),
                                                                                       TryGetDeviceProperty(c, "usb_device_id"), UriKind.Absolute))
                                                                }, _events, _service, _liveSync,p));
                    });

            // reset audio
            _mic = null;
            // The audio player is cleared before the audio devices are scanned, so it stays null
            // if the new list has no Audio device.
            SoundPlayer = null;

            // Each Audio device overwrites _mic and the player in turn, so with more than one, the
            // last in list order wins.
            cameras.Where(x => TryGetDeviceProperty(x, "mediatype") == "Audio")
                    .ToList().ForEach(c =>
                    {
                        _mic = c;
                        ParseMicData(_mic);
                    });
        }

        /// <summary>
        /// Builds the audio player's source URL from the device. In sim-viewer mode, an
        /// audiocapture device adds its audio_capture_device id, and any other audio device adds
        /// its usb_device_id. Outside sim-viewer mode, only cameraid and devicetype are sent.
        /// </summary>
        private void ParseMicData(Device mic)
        {
            var audio = (CameraViewModel)null;
            if (App.IsSimViewer)
            {
                Camera _a;
                if (TryGetDeviceProperty(mic, "type") == "audiocapture")
                {
                    _a = new Camera()
                    {
                        Id = mic.Id,
                        Name = mic.Name,
                        BrandName = TryGetDeviceProperty(mic, "brand_name"),
                        Source = new Uri(String.Format("{0}Feed/LiveSource.ashx?cameraid={1}&devicetype={2}&audio_capture_id={3}",
                                                       App.SilverlightRootURI,
                                                       mic.Id,
                                                       TryGetDeviceProperty(mic, "devicetype"),
                                                       TryGetDeviceProperty(mic, "audio_capture_device"))),
                        IsAudio = true
                    };
                    audio = new CameraViewModel(_a, _events, _service, _liveSync, PlayerType.Audio);
                }
                else
                {
                    _a = new Camera()
                    {
                        Id = mic.Id,
                        Name = mic.Name,
                        BrandName = TryGetDeviceProperty(mic, "brand_name"),
                        Source = new Uri(String.Format("{0}Feed/LiveSource.ashx?cameraid={1}&devicetype={2}&usb_device_id={3}",
                                                       App.SilverlightRootURI,
                                                       mic.Id,
                                                       TryGetDeviceProperty(mic, "devicetype"),
                                                       TryGetDeviceProperty(mic, "usb_device_id"))),
                        IsAudio = true
                    };
                    audio = new CameraViewModel(_a, _events, _service, _liveSync, PlayerType.Audio);
                }

            }
            else
            {
                audio = new CameraViewModel(new Camera()
                {
                    Id = mic.Id,
                    Name = mic.Name,
                    BrandName = TryGetDeviceProperty(mic, "brand_name"),
                    Source = new Uri(String.Format("{0}Feed/LiveSource.ashx?cameraid={1}&devicetype={2}",
                                                   App.SilverlightRootURI,
                                                   mic.Id,
                                                   TryGetDeviceProperty(mic, "devicetype"))),
                    IsAudio = true
                }, _events, _service, _liveSync, PlayerType.Audio);

            }
            SoundPlayer = audio;
            // The new player is made visible right away. SetupTemplate relies on this method to
            // show audio again after it clears SoundPlayer.
            SoundPlayer.IsVisible = true;
        }

        private string TryGetDeviceProperty(Device camera, string propertyName)
        {
            // SingleOrDefault requires each tag to appear at most once per device; a repeated tag
            // throws. A missing tag returns an empty string, never null, so callers can compare or
            // test for emptiness safely.
            var response = camera.DeviceProperties.Where(x => x.Tag == propertyName).SingleOrDefault();

            if (response != null)
                return response.Value;

            return string.Empty;
        }

        /// <summary>
        /// Sets up the template that the viewer will be using (ie. ThreeStackedPipTemplate)
        /// and sets the cameras in the view based on this template
        /// </summary>
        /// <param name="chosentemplate"></param>
        private void SetupTemplate(BaseTemplateViewModel chosentemplate)
        {
            // The audio player is rebuilt from the saved device on each layout change, so the new
            // template starts with a fresh audio view model.
            SoundPlayer = null;
            if (_mic != null)  ParseMicData(_mic); 
            // Full-screen mode is cleared, so no camera from the old layout stays enlarged.
            FullScreenCamera = null;

            // Set up template
            ChoosenTemplate = chosentemplate;
            // The template must get its cameras before it becomes the active item, so the view it
            // shows already has its cameras assigned.
            ChoosenTemplate.PrepareCameras(CameraViews);

            ChangeActiveItem(ChoosenTemplate, true);
        }

        #region Implementation of IHandle<ChangeViewerLayoutMessage>

        public void Handle(ChangeViewerLayoutMessage message)
        {
            // Every template is built the same way, with UniformToFill stretching. An unknown
            // layout name falls back to the single live view, so any message still produces a
            // layout.
            switch (message.Layout.Name)
            {
                case "SingleLiveView":
                    SetupTemplate(new SingleLiveTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "SplitStackedPipView":
                    SetupTemplate(new SplitStackedPipTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "SplitView":
                    SetupTemplate(new SplitTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "SplitHorizontalView":
                    SetupTemplate(new SplitHorizontalTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "ThreeStackedPipView":
                    SetupTemplate(new ThreeStackedPipTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "TripleTwoRightView":
                    SetupTemplate(new TripleTwoRightTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "TripleTwoLeftView":
                    SetupTemplate(new TripleTwoLeftTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "ThreeView":
                    SetupTemplate(new ThreeTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "ThreeOneTopView":
                    SetupTemplate(new ThreeOneTopTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "FourView":
                    SetupTemplate(new FourTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "FourThreeRightView":
                    SetupTemplate(new FourThreeRightTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "SingleStackedView":
                    SetupTemplate(new SingleStackedTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                case "FourStackedPipView":
                    SetupTemplate(new FourStackedPipTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;

                default:
                    SetupTemplate(new SingleLiveTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;
            }
        }

        #endregion

        public void Handle(SetVolumeMessage message)
        {
            // Each link in the chain is checked, so the volume message does nothing when there is
            // no audio device or its media element has not been created yet.
            if (SoundPlayer != null && SoundPlayer.Player != null && SoundPlayer.Player.Media != null)
            {
                SoundPlayer.Player.Media.Volume = message.Volume;
            }
        }

        public void Handle(SetVolumeMutedMessage message)
        {
            // Same guard as for volume: muting applies only once an audio player with a media
            // element exists.
            if (SoundPlayer != null && SoundPlayer.Player != null && SoundPlayer.Player.Media != null)
            {
                SoundPlayer.Player.Media.IsMuted = message.IsMuted;                
            }
        }

        #region Implementation of IHandle<CameraStatusMessage>

        public void Handle(CameraStatusMessage message)
        {
            // Only the Recording and Idle states trigger a page refresh; all other camera states
            // are ignored here.
            if (message.Status == CameraStates.Recording || message.Status == CameraStates.Idle)
                UpdateHtml();
        }

        #endregion
    }
}
