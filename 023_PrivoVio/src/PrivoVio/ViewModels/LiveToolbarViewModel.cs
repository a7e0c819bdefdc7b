/*
 * Drives the live viewer toolbar: recording start, pause and stop through the Dramevan service,
 * volume and mute kept in local storage and sent out on the event aggregator, camera layout
 * choice, and HTML full screen through page script. The constructor sets up the one-second timer,
 * registers the object for page script and restores the stored volume. ActivateModel must then be
 * called to subscribe to the live service streams, which set the session id, IsRecording and the
 * elapsed time and publish camera status messages. Starting creates a session first when none
 * exists. Stopping either pauses that session or closes it and navigates to its details page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Threading;
using PrivoVio.Controls;
using PrivoVio.Helpers;
using PrivoVio.Messages;
using PrivoVio.Model;
using PrivoVio.Services;
using PrivoVio.Utilities;
using Caliburn.Micro;
using Dramevan.Shared;
using Dramevan.Storage;
using Microsoft.CSharp.RuntimeBinder;
using Telerik.Windows.Controls;

namespace PrivoVio.ViewModels
{
    [Export(typeof(LiveToolbarViewModel))]
    public class LiveToolbarViewModel : Screen
    {
        private IEventAggregator _events;
        private IDramevanService _service;
        private ILiveServiceAgent _liveService;
        private bool _recordingOwner;
        private DispatcherTimer _recordingElapsedTimer;
        private Guid _sessionId;
        private List<Layout> _layouts;
        private Layout _selectedLayout;
        private bool _isRecording;
        private bool _canStartRecording;
        private bool _isRecordingStarted;
        private double _volumeMem;
        private double _volume;
        private bool _isMuted;
        private TimeSpan _recordingTimeElapsed;
        private bool _isFullScreen;
        private bool _isRecordingControlsAvailable;

        [ImportingConstructor]
        public LiveToolbarViewModel(IEventAggregator events, IDramevanService service, ILiveServiceAgent liveservice)
        {
            _service = service;
            _events = events;
            _liveService = liveservice;

            _recordingOwner = false;
            // Each tick adds one second to RecordingTimeElapsed; the IsRecording subscription
            // starts and stops the timer.
            _recordingElapsedTimer = new DispatcherTimer();
            _recordingElapsedTimer.Interval = TimeSpan.FromMilliseconds(1000);
            _recordingElapsedTimer.Tick += _recordingElapsedTimer_Tick;

            // Exposes this object to page JavaScript under the name "LiveViewerToolbar", so the
            // members marked ScriptableMember can be read or called from the page.
            HtmlPage.RegisterScriptableObject("LiveViewerToolbar", this);

            IsRecordingControlsAvailable = true;

            Application.Current.Host.Content.FullScreenChanged += Content_FullScreenChanged;

            // _volumeMem keeps the last level apart from the shown volume, so unmuting can restore
            // it. For example, stored 0.7 and muted gives Volume 0, and unmuting restores 0.7;
            // with nothing stored the level defaults to 0.5.
            _volumeMem = LocalStorageModel.GetVolume(0.5);
            _isMuted = LocalStorageModel.GetIsMuted();
            _volume = _isMuted ? 0 : _volumeMem;

            // The fields were set directly to skip the setters, which would write back to storage
            // and publish volume messages during construction.
            NotifyOfPropertyChange(() => Volume);
            NotifyOfPropertyChange(() => IsMuted);
        }

        public void ActivateModel()
        {
            // The session id stream feeds _sessionId, which the IsRecording handler below reads to
            // choose between Ready and Paused.
            _liveService.CurrentSimulationId.Subscribe(t => { _sessionId = t; });
            _liveService.IsRecording.Subscribe(t =>
            {
                IsRecording = t;
                if (IsRecording)
                {
                    IsRecordingStarted = true;
                    _recordingElapsedTimer.Start();
                }
                else
                {
                    IsRecordingStarted = false;
                    _recordingElapsedTimer.Stop();
                }

                // Recording maps to Recording; not recording with no session maps to Ready; not
                // recording while a session still exists maps to Paused.
                if (t)
                    _events.Publish(new CameraStatusMessage() {Status = CameraStates.Recording});
                else if (_sessionId == Guid.Empty)
                    _events.Publish(new CameraStatusMessage() {Status = CameraStates.Ready});
                else
                    _events.Publish(new CameraStatusMessage() {Status = CameraStates.Paused});
            });
            // Both this stream and the timer write RecordingTimeElapsed; each value from the
            // stream replaces the time counted by the ticks.
            _liveService.RecordingElapsed.Subscribe(t =>
            {
                RecordingTimeElapsed = RoundSeconds(t);
            });
        }
        private static System.TimeSpan RoundSeconds(System.TimeSpan t)
        {
            // Math.Round rounds halves to even by default, so 12.6 s becomes 13 s and 12.5 s
            // becomes 12 s.
            return System.TimeSpan.FromSeconds(System.Math.Round(t.TotalSeconds, 0));
        }

        public Visibility NotRunningElevated
        {
            get
            {
                // Shown (Visible) only when the application runs without elevated permissions.
                if (Application.Current.HasElevatedPermissions)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        public Guid SessionId
        {
            get { return _sessionId; }
        }

        public List<Layout> Layouts
        {
            get { return _layouts; }
            set
            {
                _layouts = value;
                NotifyOfPropertyChange(() => Layouts);
            }
        }

        public Layout SelectedLayout
        {
            get { return _selectedLayout; }
            set
            {
                _selectedLayout = value;
                NotifyOfPropertyChange(() => SelectedLayout);
                // Every assignment republishes the layout, even the same one again; ChangeLayout
                // ignores null.
                ChangeLayout(SelectedLayout);
            }
        }

        [ScriptableMember]
        public bool IsRecording
        {
            get { return _isRecording; }
            set
            {
                _isRecording = value;
                NotifyOfPropertyChange(() => IsRecording);
                UpdateCanStartRecording();
            }
        }

        [ScriptableMember]
        public bool IsRemoteRecording
        {
            // True whenever this toolbar has not created or taken over the current recording;
            // _recordingOwner starts false.
            get { return !_recordingOwner; }
        }

        public int _activeCameras { get; set; }

        public int ActiveCameras
        {
            get { return _activeCameras; }
            // Raises no notification for the count itself; it only recomputes CanStartRecording.
            set
            {
                _activeCameras = value;
                UpdateCanStartRecording();
            }
        }

        private void UpdateCanStartRecording()
        {
            // True only with at least one camera and no recording running. For example, 2 cameras
            // while idle gives true, and 0 cameras gives false.
            CanStartRecording = (ActiveCameras > 0) && (!IsRecording);
        }

        public bool CanStartRecording
        {
            get { return _canStartRecording; }
            set
            {
                _canStartRecording = value;
                NotifyOfPropertyChange(() => CanStartRecording);
            }
        }

        [ScriptableMember]
        public bool IsSimViewer
        {
            get { return App.IsSimViewer; }
        }

        public bool IsRecordingStarted
        {
            get { return _isRecordingStarted; }
            set
            {
                _isRecordingStarted = value;
                NotifyOfPropertyChange(() => IsRecordingStarted);
            }
        }

        public double Volume
        {
            get { return _volume; }
            set
            {
                // Setting any volume also unmutes, stores both values and publishes the unmute
                // before the new level.
                _volumeMem = _volume = value;
                _isMuted = false;

                LocalStorageModel.SetIsMuted(false);
                LocalStorageModel.SetVolume(_volume);

                _events.Publish(new SetVolumeMutedMessage() { IsMuted = false });
                _events.Publish(new SetVolumeMessage() { Volume = _volumeMem });

                NotifyOfPropertyChange(() => Volume);
                NotifyOfPropertyChange(() => IsMuted);
            }
        }

        public bool IsMuted
        {
            get { return _isMuted; }
            set
            {
                _isMuted = value;

                // Muting zeroes only the shown volume; _volumeMem is stored unchanged, and no
                // SetVolumeMessage is sent here.
                if (_isMuted)
                    _volume = 0;
                else
                    _volume = _volumeMem;

                LocalStorageModel.SetIsMuted(_isMuted);
                LocalStorageModel.SetVolume(_volumeMem);

                _events.Publish(new SetVolumeMutedMessage() { IsMuted = _isMuted });

                NotifyOfPropertyChange(() => Volume);
                NotifyOfPropertyChange(() => IsMuted);
            }
        }

        public TimeSpan RecordingTimeElapsed
        {
            get { return _recordingTimeElapsed; }
            set
            {
                _recordingTimeElapsed = value;
                NotifyOfPropertyChange(() => RecordingTimeElapsed);
            }
        }

        public bool IsFullScreen
        {
            get { return _isFullScreen; }
        }

        void Content_FullScreenChanged(object sender, EventArgs e)
        {
            NotifyOfPropertyChange(() => IsFullScreen);
        }

        void _recordingElapsedTimer_Tick(object sender, EventArgs e)
        {
            // Adds a fixed second per tick rather than measuring real time.
            RecordingTimeElapsed = _recordingTimeElapsed.Add(TimeSpan.FromMilliseconds(1000));
        }

        public bool IsRecordingControlsAvailable
        {
            get { return _isRecordingControlsAvailable; }
            set
            {
                _isRecordingControlsAvailable = value;
                NotifyOfPropertyChange(() => IsRecordingControlsAvailable);
            }
        }

        [ScriptableMember]
        public void UpdateIsOperatedRemotelyState(bool isOperatedRemotely)
        {
            // Recording controls are hidden only in the sim viewer while it is operated remotely;
            // every other case shows them.
            if (IsSimViewer && isOperatedRemotely)
            {
                IsRecordingControlsAvailable = false;
            }
            else
            {
                IsRecordingControlsAvailable = true;
            }
        }

        public void ToggleRecording()
        {
            // When a recording is running, this branch pauses it: StopRecordingSession(true) keeps
            // the session so a later start resumes it. If another player owns the recording, the
            // user must confirm, and OK takes over ownership.
            if (_isRecording)
            {
                //ask if the user wants to stop recording from another player
                if (!_recordingOwner)
                {
                    if (Globals.MessageBox(AppResources.PlayerChangeStateOnRecordingWarning, "",
                        MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                        return;
                    else
                    {
                        _recordingOwner = true;
                    }
                }
                IsRecording = false;
                StopRecordingSession(true);
            }
            else
            {
                //LicenseFile warning popup (only when starting a session)
                if (App.IsSimViewer && !App.IsLicensed && (Globals.MessageBox(AppResources.LicenseMissingOnRecording, AppResources.LicenseMissingOnRecordingTitle, MessageBoxButton.OK) == MessageBoxResult.OK))
                    return;

                // An unlicensed sim viewer returns above once its OK-only warning is dismissed.
                // The flags are set before the server answers; the failure callbacks in
                // StartRecordingSession clear them again.
                IsRecording = true;
                IsRecordingStarted = true;
                StartRecordingSession();
            }
        }

        public void StopRecording()
        {
            //ask if the user wants to stop recording from another player
            if (!_recordingOwner)
            {
                // Same ownership confirmation as in ToggleRecording; Cancel leaves the recording
                // untouched.
                if (Globals.MessageBox(AppResources.PlayerChangeStateOnRecordingWarning, "", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                    return;
                else
                {
                    _recordingOwner = true;
                }
            }
            
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                // The Yes action closes the session for good (pause false), which leads to the
                // redirect to its details page.
                Globals.WindowManager.ShowDialog(
                new DialogViewModel(
                    AppResources.StopRecordingMessageTitle,
                    AppResources.StopRecordingMessageText,
                    AppResources.DialogViewYesButtonText,
                    AppResources.DialogViewNoButtonText,
                    () =>
                    {
                        IsRecording = false;
                        StopRecordingSession(false);
                    }));
            });
        }

        private void StartRecordingSession()
        {
            // With no session, a session is created first. Its parsed id then sends the start
            // request through the else branch, so one call can issue two service requests.
            // Ownership is claimed before the create request is sent.
            if (_sessionId == Guid.Empty)
            {
                _recordingOwner = true;
                _service.SessionCreate(result =>
                {
                    if (result.ResponseCode == 200)
                    {
                        _sessionId = Guid.Empty;
                        // TryParse leaves Guid.Empty when the text is not a Guid, and the next
                        // check reports that as a creation error.
                        Guid.TryParse(result.Result, out _sessionId);
                        if (_sessionId != Guid.Empty)
                            StartRecordingSession();
                        else
                            Globals.ShowMessage(AppResources.SessionCreateErrorMessage);
                    }
                    else
                    {
                        // The server result is used as a resource key; when no resource matches,
                        // the generic creation message is shown.
                        Globals.ShowMessage(AppResources.ResourceManager.GetString(result.Result) ?? AppResources.SessionCreateErrorMessage);
                        IsRecording = false;
                        IsRecordingStarted = false;
                    }
                });
            }
            else
            {
                _service.SessionRecord(_sessionId, "start", result =>
                {
                    if (result.ResponseCode != 200)
                    {
                        Globals.ShowMessage(AppResources.ResourceManager.GetString(result.Result) ?? AppResources.SessionStartErrorMessage);
                        IsRecording = false;
                        IsRecordingStarted = false;
                    }
                });
            }
        }

        private void StopRecordingSession(bool pause)
        {
            // Without a session there is nothing to pause or close on the server.
            if (_sessionId == Guid.Empty)
                return;

            if (pause)
            {
                // Pausing keeps _sessionId, so the next start sends "start" again for the same
                // session instead of creating a new one.
                _service.SessionRecord(_sessionId, "stop", result =>
                {
                    if (result.ResponseCode != 200)
                    {
                        Globals.ShowMessage(AppResources.SessionStopErrorMessage);
                        return;
                    }
                    _events.Publish(new CameraStatusMessage() {Status = CameraStates.Paused});
                });
            }
            else
            {
                // The id is copied before the asynchronous close so that the redirect uses the
                // closed session's id, whatever happens to _sessionId before the callback runs.
                var sessionIdtemp = _sessionId.ToString();
                _service.SessionClose(_sessionId, true, sessioncloseresult =>
                {
                    if (sessioncloseresult.ResponseCode != 200)
                    {
                        Globals.ShowMessage(AppResources.SessionCloseErrorMessage);
                        return;
                    }

                    _events.Publish(new CameraStatusMessage() {Status = CameraStates.Ready});

                    Deployment.Current.Dispatcher.BeginInvoke(() => {
                        RedirectToDetails(sessionIdtemp);
                    });

                    // These fields are written directly, so no IsRecording notification or
                    // CanStartRecording update follows.
                    _isRecording = false;
                    _recordingOwner = false;
                });
            }
        }

        private void RedirectToDetails(string guid)
        {
            // Builds the target URL as the root URI plus "Simulation/Details/" plus the id, then
            // clears the session so that a later start creates a new one.
            HtmlPage.Window.Navigate(new Uri(App.SilverlightRootURI + "Simulation/Details/" + guid));
            _sessionId = Guid.Empty;
        }

        public void ToggleFullScreen()
        {
            // The page script does the actual switch, and the state is then read back. If reading
            // it fails, IsFullScreen stays false. Content_FullScreenChanged only re-notifies and
            // does not update this field.
            HtmlPage.Window.Invoke("toggleHtmlFullscreen");
            _isFullScreen = false;
            try
            {
                _isFullScreen = (bool)HtmlPage.Window.Invoke("getHtmlFullscreen");
            }
            catch { }
            NotifyOfPropertyChange(() => IsFullScreen);
        }

        public void LoadLayouts(int activecameras)
        {
            // Keeps only the layouts made for exactly this camera count. The notification that
            // follows re-reads CanStartRecording without recomputing it.
            Layouts = ViewerLayouts.GetAvailableLiveLayouts().Where(x => x.CameraAmount == activecameras).ToList();
            NotifyOfPropertyChange(() => CanStartRecording);
        }

        public void AutoSelectLayout(int activecameras)
        {
            // With zero cameras no layout is chosen and the service is not asked.
            if (activecameras == 0)
                return;

            _service.GetSelectedLayout(result =>
            {
                var layoutId = result.Result;
                // The saved layout id is compared with the layout ids as lowercase strings, so
                // case differences still match; an empty id means no saved layout.
                var layout = string.IsNullOrEmpty(layoutId) ? null : Layouts.Where(x => x.CameraAmount == activecameras && x.Id.ToString().ToLowerInvariant() == layoutId.ToLowerInvariant()).FirstOrDefault();
                // With no current layout or one for another camera count, the saved layout is
                // used, else the first one that fits. Otherwise the saved layout wins and the
                // current one is kept as a fallback. For example, a current 2-camera layout with 2
                // cameras and no saved id stays selected.
                if (SelectedLayout == null || (SelectedLayout.CameraAmount != activecameras))
                {
                    if (layout == null)
                        layout = Layouts.Where(x => x.CameraAmount == activecameras).FirstOrDefault();
                }
                else if (layout == null)
                    layout = SelectedLayout;
                SelectedLayout = layout;
            }, ViewerType.Viewer);
        }

        public void ChangeLayout(Layout layout)
        {
            if (layout != null)
                _events.Publish(new ChangeViewerLayoutMessage() { Layout = layout });
        }

        public void SaveSelectedLayout()
        {
            if (SelectedLayout != null)
            {
                // The save result is ignored, and nothing is saved while no layout is selected.
                _service.PutSelectedLayout(result => { }, SelectedLayout.Id, ViewerType.Viewer);
            }
        }

    }
}
