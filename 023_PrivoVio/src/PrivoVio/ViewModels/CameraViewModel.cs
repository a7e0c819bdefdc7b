/*
 * Drives one camera tile: it holds the Camera model and a player view model, and sends pan, tilt,
 * zoom and preset commands to the service. The first constructor builds a live player; once that
 * player loads, it fetches the preset list and marks the tile connected. The second constructor
 * builds a debrief player for recorded files. Each movement command sets PTZIsMoving, calls the
 * service, and clears the flag later through DelayExecution. Preset changes are followed by a
 * delayed re-fetch. Event aggregator messages update the camera status and error text.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Dramevan.Shared;
using PrivoVio.Feed;
using PrivoVio.Feed.Sync;
using PrivoVio.Helpers;
using PrivoVio.Messages;
using PrivoVio.Model;
using Zalrevel.SimulationLib;
using PrivoVio.Services;
using PrivoVio.Utilities;
using PrivoVio.ViewModels.Interfaces;

namespace PrivoVio.ViewModels
{
    [Export(typeof(CameraViewModel))]
    public class CameraViewModel : Screen, IHandle<CameraStatusMessage>, IHandle<DeviceErrorMessage>
    {
        private readonly IEventAggregator _events;
        private IDramevanService _service;
        /// <summary>
        /// Only the first constructor sets this, so in the debrief case ResetPTZIsMoving schedules
        /// nothing.
        /// </summary>
        private Action _changeMovingMessageBoolAction;
        private const int MOVING_MESSAGE_DELAY_MILLISECONDS = 2000;
        /// <summary>
        /// Caps both adding presets in PTZSetPreset and the number of fetched positions kept in
        /// GetPTZPositions.
        /// </summary>
        private const int MAXIMUM_AMOUNT_OF_CAMERA_POSITIONS_SUPPORTED = 5;
        /// <summary>
        /// Gives the camera time to apply a preset change before the list is fetched again.
        /// </summary>
        private const int CAMERA_POSITIONS_REFRESH_DELAY_MILLISECONDS = 3000;
        private string[] ptzBlackList;
        private Camera _camera;
        private bool _isConnected;
        private List<String> _cameraPositions;
        private string _cameraErrorMessage;
        private IPlayerViewModel _player;
        private bool _isVisible;
        private bool _ptzIsMoving;

        [ImportingConstructor]
        public CameraViewModel(Camera camera, IEventAggregator events, IDramevanService service, ILive liveSync, PlayerType type)
        {
            _service = service;
            _events = events;

            Camera = camera;
            IsConnected = false;
            ptzBlackList = GetBlackList();
            Player = new PlayerViewModel(Camera.Source, events, liveSync, type, _service, camera.BrandName);

            // The preset fetch and IsConnected wait for this event, so until the player loads,
            // CameraPositions stays null.
            Player.OnPlayerLoaded += (a, b) =>
                {
                    GetPTZPositions();
                    IsConnected = true;
                };

            _events.Subscribe(this);

            _changeMovingMessageBoolAction = () =>
                {
                    // DelayExecution's completion may not run on the UI thread, so the flag is set
                    // through the dispatcher.
                    Deployment.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            PTZIsMoving = false;
                        }));
                };
        }

        private string[] GetBlackList()
        {
            if (App.InitParams != null && App.InitParams.ContainsKey("PTZBlackList"))
            {
                // The init parameter is split on the character with code 11 into brand names,
                // which IsOnPTZBlackList then matches.
                return App.InitParams["PTZBlackList"].ToString().Split((char)11);
            }
            return null;
        }

        [ImportingConstructor]
        public CameraViewModel(IEnumerable<File> files, string ssxPath, Uri source, IEventAggregator events, IDramevanService service, IVideoSyncManager videosyncmanager, IDiagnosticsTracer tracer, PlayerType type, Func<int, int> unconnectedPlayerHandler, int playerId, string deviceName)
        {
            this._service = service;
            _events = events;

            // A blank Camera keeps the members that read Camera from meeting a null when recorded
            // files are shown.
            Camera = new Camera();
            Player = new DebriefPlayerViewModel(files, ssxPath, source, events, videosyncmanager, tracer, type, _service, deviceName, unconnectedPlayerHandler, playerId);

            _events.Subscribe(this);
        }

        protected override void OnDeactivate(bool close)
        {
            if (_events != null)
            {
                _events.Unsubscribe(this);
            }    

            if (Player != null)
            {
                Player.OnPlayerLoaded -= (a, b) =>
                {
                    GetPTZPositions();
                };
            }
            // Dropping the player after unsubscribing stops this screen from holding it once
            // deactivated.
            Player = null;

            base.OnDeactivate(close);
        }

        public string[] PTZBlackList
        {
            get
            {
                return ptzBlackList;
            }
            set
            {
                ptzBlackList = value;
            }
        }

        public Camera Camera
        {
            get
            {
                return _camera;
            }
            set
            {
                _camera = value;
                NotifyOfPropertyChange(() => Camera);
                NotifyOfPropertyChange(() => PreloaderImage);
            }
        }

        public bool IsConnected
        {
            get
            {
                return _isConnected;
            }

            set
            {
                _isConnected = value;
                NotifyOfPropertyChange(() => IsConnected);
            }
        }

        public bool IsManagementEnabled
        {
            get
            {
                // Management needs both the camera's own flag and the admin init parameter.
                return Camera.IsManagementEnabled && CameraPropertiesActive;
            }
        }

        public string Title
        {
            get
            {
                if (Camera != null)
                {
                    return Camera.Name;
                }

                return string.Empty;
            }
        }

        public List<String> CameraPositions
        {
            get
            {
                return _cameraPositions;
            }

            set
            {
                _cameraPositions = value;
                NotifyOfPropertyChange(() => CameraPositions);
            }
        }

        public string CameraErrorMessage
        {
            get
            {
                return _cameraErrorMessage;
            }

            set
            {
                _cameraErrorMessage = value;
                NotifyOfPropertyChange(() => CameraErrorMessage);
            }
        }

        public IPlayerViewModel Player
        {
            get
            {
                return _player;
            }
            set
            {
                _player = value;
                NotifyOfPropertyChange(() => Player);
            }
        }

        public bool CameraPropertiesActive
        {
            get
            {
                // True only when "isUserAdmin" is present, is not null, and parses as true.
                return (App.InitParams.ContainsKey("isUserAdmin") && App.InitParams["isUserAdmin"] != null) && bool.Parse(App.InitParams["isUserAdmin"]);
            }
        }

        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                NotifyOfPropertyChange(() => IsVisible);
            }
        }

        public ImageSource PreloaderImage
        {
            get
            {
                if (Camera != null && (Camera.CameraType != null))
                {
                    // The comparison ignores case, so "PM" and "pm" both pick the loading image;
                    // any other type gives no image.
                    if (Camera.CameraType.ToLowerInvariant() == "pm")
                    {
                        return new BitmapImage(new Uri("/PrivoVio;component/Images/PMLoading.png", UriKind.Relative));
                    }
                    return null;
                }
                return null;
            }
        }

        public void PanLeft()
        {
            PTZIsMoving = true;
            _service.PanLeft(Camera.Id);
            // The service call and this scheduling return at once, so the moving flag lasts about
            // MOVING_MESSAGE_DELAY_MILLISECONDS, not the actual movement.
            ResetPTZIsMoving();
        }

        public void PanRight()
        {
            PTZIsMoving = true;
            _service.PanRight(Camera.Id);
            ResetPTZIsMoving();
        }

        public void TiltUp()
        {
            PTZIsMoving = true;
            _service.TiltUp(Camera.Id);
            ResetPTZIsMoving();
        }

        public void TiltDown()
        {
            PTZIsMoving = true;
            _service.TiltDown(Camera.Id);
            ResetPTZIsMoving();
        }

        public void ZoomIn()
        {
            PTZIsMoving = true;
            _service.ZoomIn(Camera.Id);
            ResetPTZIsMoving();
        }

        public void ZoomOut()
        {
            PTZIsMoving = true;
            _service.ZoomOut(Camera.Id);
            ResetPTZIsMoving();
        }

        public void PTZGotoPosition(string presetname)
        {
            PTZIsMoving = true;
            _service.PTZGotoPosition(Camera.Id, presetname);
            ResetPTZIsMoving();
        }

        public void OpenAdminPage()
        {
            // Calls the host page's JavaScript function openNewWindow with the camera's management
            // URL.
            HtmlPage.Window.Invoke("openNewWindow", Camera.CameraManagementUrl);
        }

        public void PTZSetPreset()
        {
            // A null list means positions were never fetched, so nothing can be added yet.
            if (CameraPositions == null)
            {
                return;
            }

            // With 5 presets already stored, an info dialog is shown instead of the naming dialog.
            if (CameraPositions.Count >= MAXIMUM_AMOUNT_OF_CAMERA_POSITIONS_SUPPORTED)
            {
                var cameraPositionsMaximumAmountViewModel = new DialogViewModel(AppResources.CameraPositionsMaximumAmountMessageTitle, string.Format(AppResources.CameraPositionsMaximumAmountMessageText, MAXIMUM_AMOUNT_OF_CAMERA_POSITIONS_SUPPORTED.ToString()), AppResources.DialogViewOKButtonText, string.Empty, null);
                PrivoVio.Utilities.Globals.WindowManager.ShowDialog(cameraPositionsMaximumAmountViewModel);
                return;
            }

            // The preset is created only if the user saves a name; the list refresh follows 3000
            // ms after that.
            var cameraPositionDialogVM = new CameraPositionDialogViewModel(name => {
                                                                               _service.PTZCameraSetPreset(Camera.Id, name);
                                                                               DelayExecution(()=>
                                                                                                  GetPTZPositions(), CAMERA_POSITIONS_REFRESH_DELAY_MILLISECONDS);
            });
            PrivoVio.Utilities.Globals.WindowManager.ShowDialog(cameraPositionDialogVM);
        }

        public void PTZRemovePreset(string presetname)
        {
            _service.PTZCameraRemovePreset(Camera.Id, presetname);
            DelayExecution(()=>
                               GetPTZPositions(), CAMERA_POSITIONS_REFRESH_DELAY_MILLISECONDS);
        }

        public void GetPTZPositions()
        {
            // Cameras without PTZ support make no request, and CameraPositions keeps its current
            // value.
            if (Camera.IsPTZSupported)
            {
                Action<List<string>> handlePositions = positions =>
                {
                    // Only the first five returned names are kept; for example, seven presets show
                    // as five.
                    CameraPositions = positions.Take(MAXIMUM_AMOUNT_OF_CAMERA_POSITIONS_SUPPORTED).ToList();
                };
                _service.PTZFetchCameraPositions(Camera.Id, handlePositions);
            }
        }

        private static void DelayExecution(Action myMethod, int delayInMilliseconds)
        {
            // The sleep runs on a worker thread so the caller is not blocked. RunWorkerCompleted
            // then runs myMethod, on the thread whose context started the worker.
            var afterDelayThenDoWork = new BackgroundWorker();
            afterDelayThenDoWork.DoWork += (s, e) => System.Threading.Thread.Sleep(delayInMilliseconds);
            afterDelayThenDoWork.RunWorkerCompleted += (s, e) => myMethod();
            afterDelayThenDoWork.RunWorkerAsync();
        }

        public bool IsPTZSupported
        {
            get
            {
                // The PTZ controls need camera support, admin rights, and a brand not on the
                // blacklist; a null blacklist blocks no brand.
                return Camera != null && (Camera.IsPTZSupported && CameraPropertiesActive && !IsOnPTZBlackList());
            }
        }

        private bool IsOnPTZBlackList()
        {
            bool onTheList = false;
            if (Camera != null && PTZBlackList != null)
            {
                onTheList = PTZBlackList.Contains(Camera.BrandName);
            }
            return onTheList;
        }

        public bool PTZIsMoving
        {
            get
            {
                return _ptzIsMoving;
            }

            set
            {
                _ptzIsMoving = value;
                NotifyOfPropertyChange(() => PTZIsMoving);
            }
        }

        private void ResetPTZIsMoving()
        {
            if (_changeMovingMessageBoolAction != null)
            {
                DelayExecution(_changeMovingMessageBoolAction, MOVING_MESSAGE_DELAY_MILLISECONDS);
            }
        }

        public void Handle(CameraStatusMessage message)
        {
            // Copies the status from each received message onto Camera.
            Camera.Status = message.Status;
        }

        public void Handle(DeviceErrorMessage message)
        {
            // Only errors for this camera's id are shown; others are ignored.
            if (message.DeviceId == Camera.Id)
            {
                CameraErrorMessage = message.Message;
            }
        }

        public void RefreshStream()
        {
            // The service's reply is not used; the player restarts straight after the request,
            // without waiting for it.
            Hammock.RestCallback restCallback = (restRequest, restResponse, userState) =>
             {
             };

            _service.RefreshStream(Camera.Id, restCallback);            
            Player.RestartStream();
        }
    }
}
