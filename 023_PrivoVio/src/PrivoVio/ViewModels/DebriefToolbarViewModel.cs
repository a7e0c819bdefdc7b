/*
 * Backs the debrief toolbar. It turns toolbar actions into messages on the shared event aggregator
 * and holds the volume, mute, playing, layout and full-screen state that the view binds to. Save,
 * save-as, upload and delete first publish a player instruction (pause or stop). The callback of
 * that instruction then publishes the actual save or delete message, so the operation follows the
 * playback change. TogglePlay sets a one-shot flag so that Handle skips the next player
 * instruction it receives instead of overwriting IsPlaying. AutoSelectLayout filters the list that
 * LoadLayouts filled, so LoadLayouts has to run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using AssessmentEngineCoreSL;
using PrivoVio.Helpers;
using PrivoVio.Messages;
using PrivoVio.Model;
using PrivoVio.Services;
using PrivoVio.Utilities;
using Caliburn.Micro;
using System.Diagnostics.CodeAnalysis;

namespace PrivoVio.ViewModels
{
    /// <summary>
    /// Exported under its concrete type for MEF composition. The constructor subscribes the
    /// instance to both message types it handles.
    /// </summary>
    [Export(typeof(DebriefToolbarViewModel))]
    public class DebriefToolbarViewModel : Screen , IHandle<PlayerInstructionMessage>, IHandle<ScxDetectedMessage>
    {
        #region Variables

        IEventAggregator _events;
        IDiagnosticsTracer _tracer;
        IDramevanService _service;
        /// <summary>
        /// Set by TogglePlay. The next PlayerInstructionMessage handled clears it and is otherwise
        /// ignored.
        /// </summary>
        private bool _supressPlayerInstructionOnce;
        DebriefViewModel _parentModel;
        bool _scxDetected;
        /// <summary>
        /// Last volume set while unmuted. IsMuted copies it back into _volume when unmuting.
        /// </summary>
        double _volumeMem;
        double _volume;
        bool _isMuted;

        List<Layout> _layouts;
        bool _isPlaying;
        bool _videoPartsVisible;
        Layout _selectedLayout;
        bool _layoutsAvailable;
        bool _isFullScreen;
        bool _isEcoHubUploadEnabled;
        bool _isPrintable;

        #endregion

        /// <summary>
        /// Setting Volume at the end already publishes an unmute message and a 0.5 volume message
        /// during construction.
        /// </summary>
        [ImportingConstructor]
        public DebriefToolbarViewModel(IEventAggregator events, IDiagnosticsTracer tracer, IDramevanService service, DebriefViewModel parentModel = null)
        {
            this._events = events;
            this._tracer = tracer;
            this._service = service;
            events.Subscribe(this);

            _parentModel = parentModel;
            Application.Current.Host.Content.FullScreenChanged += Content_FullScreenChanged;
            Volume = 0.5;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Version.ToString", Justification = "No need to specify this as we are only logging for the build version.")]
        private static Version ParseVersionNumber(System.Reflection.Assembly assembly)
        {
            // The version is taken from the parsed full display name of the assembly.
            return new System.Reflection.AssemblyName(assembly.FullName).Version;
        }


        #region Public Properties

        public DebriefViewModel ParentModel { get { return _parentModel; } }


        public string BuildVersion
        {
            get
            {
                String buildversion = "Build Version : ";
                // If reading the version throws, the exception is logged and only the "Build
                // Version : " prefix is returned.
                try
                {
                    var version = ParseVersionNumber(System.Reflection.Assembly.GetExecutingAssembly());
                    buildversion += version.ToString();
                }
                catch (Exception ex)
                {
                    LoggerManager.LogException(ex);
                }
                return buildversion;
            }
        }

        public Visibility NotRunningElevated
        {
            get
            {
                // Visible only when the application lacks elevated permissions.
                return Application.Current.HasElevatedPermissions ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public double Volume
        {
            get { return _volume; }
            // Every set stores the value as both current and remembered volume and clears mute. It
            // publishes an unmute message before the volume message, so changing the volume always
            // unmutes. For example, if the toolbar is muted with 0.7 remembered, setting 0.3 gives
            // Volume 0.3, memory 0.3 and IsMuted false.
            set
            {
                _volumeMem = _volume = value;
                _isMuted = false;

                _events.Publish(new SetVolumeMutedMessage { IsMuted = false });
                _events.Publish(new SetVolumeMessage { Volume = _volumeMem });

                NotifyOfPropertyChange(() => Volume);
                NotifyOfPropertyChange(() => IsMuted);
            }
        }

        public bool IsMuted
        {
            get
            {
                return _isMuted;
            }
            // Muting zeroes the visible volume but keeps _volumeMem, and unmuting restores it. For
            // example, volume 0.6 gives 0 when muted and 0.6 again when unmuted. Only the mute
            // message is published here, not a volume message.
            set
            {
                _isMuted = value;
                if (_isMuted)
                {
                    _volume = 0;
                }
                else
                {
                    _volume = _volumeMem;
                }

                _events.Publish(new SetVolumeMutedMessage { IsMuted = _isMuted });
                NotifyOfPropertyChange(() => Volume);
                NotifyOfPropertyChange(() => IsMuted);
            }
        }

        public List<Layout> Layouts { get { return _layouts; } set { _layouts = value; NotifyOfPropertyChange(() => Layouts); } }
        public bool ShowDiagnostics { get { return App.ShowDiagnostics; } }
        public bool IsPlaying { get { return _isPlaying; } set { _isPlaying = value; NotifyOfPropertyChange(() => IsPlaying); } }
        public bool VideoPartsVisible { get { return _videoPartsVisible; } set { _videoPartsVisible = value; NotifyOfPropertyChange(() => VideoPartsVisible); } }

        public Layout SelectedLayout
        {
            get { return _selectedLayout; }
            // Besides notifying, the setter publishes the layout through ChangeLayout. A null
            // value is stored, but nothing is published for it.
            set
            {
                _selectedLayout = value;
                NotifyOfPropertyChange(() => SelectedLayout);

                ChangeLayout(SelectedLayout);
            }
        }

        public bool LayoutsAvailable { get { return _layoutsAvailable; } set { _layoutsAvailable = value; NotifyOfPropertyChange(() => LayoutsAvailable); } }

        public bool IsFullScreen
        {
            get { return _isFullScreen; }
        }

        public bool IsSaveEnabled
        {
            // Saving needs a licence plus either viewer mode or admin rights. Save-as below needs
            // viewer mode and a licence.
            get { return (App.IsSimViewer || App.IsUserAdmin) && App.IsLicensed; }
        }

        public bool IsSaveAsEnabled
        {
            get { return App.IsSimViewer && App.IsLicensed; }
        }

        public bool IsSimManUploadEnabled
        {
            get { return App.IsSimManUploadEnabled; }
        }

        public bool IsEcoHubUploadEnabled { get { return _isEcoHubUploadEnabled; } set { _isEcoHubUploadEnabled = value; NotifyOfPropertyChange(() => IsEcoHubUploadEnabled); } }

        /// <summary>
        /// Only re-raises the IsFullScreen notification. The value comes from _isFullScreen as
        /// ToggleFullScreen last set it.
        /// </summary>
        private void Content_FullScreenChanged(object sender, EventArgs e)
        {
            NotifyOfPropertyChange(() => IsFullScreen);
        }

        public bool IsSimViewer { get { return App.IsSimViewer; } }
        public bool EnableDelete { get { return App.EnableDelete; } }
        public bool ShowVersion { get { return App.ShowVersion; } }

        public bool IsPrintable
        {
            get
            {
                return _isPrintable;
            }
            set
            {
                _isPrintable = value;
                NotifyOfPropertyChange(() => IsPrintable);
            }
        }
        #endregion

        public void LoadLayouts(int cameraamount, bool isHPCPRScenario)
        {
            // Keeps only the layouts with exactly cameraamount cameras. If more than one matches,
            // LayoutsAvailable becomes true; it is never set back to false here. For example,
            // three 4-camera layouts and cameraamount 4 set it true, while a single match leaves
            // it unchanged.
            Layouts = ViewerLayouts.GetAvailableDebriefLayouts(isHPCPRScenario).Where(x => x.CameraAmount == cameraamount).ToList();
            if (Layouts.Count > 1)
                LayoutsAvailable = true;
        }

        public void ChangeLayout(Layout layout)
        {
            if (layout != null)
            {
                try
                {
                    _events.Publish(new ChangeViewerLayoutMessage { Layout = layout });
                }
                catch (Exception e)
                {
                    LoggerManager.LogException(e);
                }
            }
        }

        public void AutoSelectLayout(int activecameras)
        {
            // With no active cameras, no selection is attempted.
            if (activecameras == 0)
                return;

            _service.GetSelectedLayout((result) =>
            {
                var layoutId = result.Result;

                Layout layout = null;

                // The stored id from the service is matched case-insensitively, and only among
                // layouts with the active camera count.
                if (!string.IsNullOrEmpty(layoutId))
                {
                    // pickup the layout specified by the user
                    layout = Layouts.Where(x => x.CameraAmount == activecameras && x.Id.ToString().ToLowerInvariant() == layoutId.ToLowerInvariant()).FirstOrDefault();
                }


                // A new pick is needed when there is no selection or the selection has a different
                // camera count. For example, a 2-camera selection with 4 active cameras and no
                // stored match takes the first 4-camera layout. A matching selection is kept
                // unless a stored layout was found.
                if (SelectedLayout == null || SelectedLayout.CameraAmount != activecameras)
                {
                    if (layout == null)
                    {
                        layout = Layouts.Where(x => x.CameraAmount == activecameras).FirstOrDefault();
                    }

                }
                else if (layout == null)
                {
                    layout = SelectedLayout;
                }

                // Assigning through the property also publishes the layout change, even when the
                // layout is unchanged.
                SelectedLayout = layout;

            }, ViewerType.Debrief);

        }

        /// <summary>
        /// Stores the selected layout id for the debrief viewer type. The response code is read but
        /// not acted on.
        /// </summary>
        public void SaveSelectedLayout()
        { 
            if (SelectedLayout != null)
                _service.PutSelectedLayout((result) => { var response = result.ResponseCode; }, SelectedLayout.Id, ViewerType.Debrief);


        }

        public void Save()
        {
            try
            {
                // Pauses playback first. The pause callback then publishes a plain save, with
                // neither save-as nor upload.
                _events.Publish(new PlayerInstructionMessage { Command = PlayerCommand.Pause, Callback = () => _events.Publish(new SaveFileMessage { SaveAs = false, Upload = false }) });
                
            }
            catch (Exception)
            {
            }
        }

        public void SaveAs()
        {
            _events.Publish(new PlayerInstructionMessage { Command = PlayerCommand.Pause,Callback=()=>_events.Publish(new SaveFileMessage { SaveAs = true, Upload = false }) });
        }

        public void SaveAndUpload()
        {
            // In viewer mode, without a licence and without the detected flag from
            // ScxDetectedMessage, a licence-missing box is shown. An OK answer ends the method
            // before anything is paused or saved.
            if (App.IsSimViewer && !App.IsLicensed && !_scxDetected)
            {
                var result = Globals.MessageBox(Dramevan.Shared.AppResources.LicenseMissingOnSave, Dramevan.Shared.AppResources.LicenseMissingOnSaveTitle, MessageBoxButton.OK);
                if (result == MessageBoxResult.OK)
                    return;
            }

            _events.Publish(new PlayerInstructionMessage { Command = PlayerCommand.Pause,Callback=()=>_events.Publish(new SaveFileMessage { SaveAs = false, Upload = true }) });
        }

        public void EcoHubUpload()
        {

            // The published upload message carries a callback that publishes a further upload
            // message without a callback.
            _events.Publish(new UploadToEcoHubMessage()
            {
                Callback = () => { _events.Publish(new UploadToEcoHubMessage()); }
            });
        }

        public void Delete()
        {
            // Stops playback rather than pausing it. Deletion is published from the stop callback.
            _events.Publish(new PlayerInstructionMessage { Command = PlayerCommand.Stop, Callback = () =>{ _events.Publish(new DeleteSimulationMessage()); }  });
            
        }

        public void Print()
        {
            try
            {
                _events.Publish(new PrintMessage());
            }
            catch (Exception e)
            {
                LoggerManager.LogException(e);
            }
        }

        public void TogglePlay()
        {
            // The local state is flipped before publishing, and the suppress flag keeps Handle
            // from applying the next instruction it receives. Play or Pause is chosen to match the
            // new state.
            IsPlaying = !IsPlaying;
            _supressPlayerInstructionOnce = true;
            if (IsPlaying)
                _events.Publish(new PlayerInstructionMessage { Command = PlayerCommand.Play });
            else
                _events.Publish(new PlayerInstructionMessage { Command = PlayerCommand.Pause });

        }


        public void ToggleFullScreen()
        {
            // First tries page script functions to toggle browser full-screen and read the state
            // back. If either script call throws, it falls back to toggling the plugin host's
            // full-screen and reading that.
            _isFullScreen = false;
            try
            {
                HtmlPage.Window.Invoke("toggleHtmlFullscreen");
                _isFullScreen = (bool)HtmlPage.Window.Invoke("getHtmlFullscreen");
            }
            catch
            {
                Application.Current.Host.Content.IsFullScreen = !Application.Current.Host.Content.IsFullScreen;
                _isFullScreen = Application.Current.Host.Content.IsFullScreen;
            }

            NotifyOfPropertyChange(() => IsFullScreen);
        }

        public void Handle(PlayerInstructionMessage message)
        {
            // Consumes the one-shot flag set by TogglePlay, skipping exactly one message.
            if (_supressPlayerInstructionOnce)
            {
                _supressPlayerInstructionOnce = false;
                return;
            }

            if (message.Command == PlayerCommand.Seek)
            {
                // After a seek, IsPlaying becomes false when PauseAfterSeek is set and true
                // otherwise. The change is queued on the UI dispatcher, so bindings update on that
                // thread. Commands other than Seek and Pause leave IsPlaying untouched.
                Deployment.Current.Dispatcher.BeginInvoke(new Action(()=>{ if (message.PauseAfterSeek) IsPlaying = false; else IsPlaying = true; }));
            }

            if (message.Command == PlayerCommand.Pause)
            {
                Deployment.Current.Dispatcher.BeginInvoke(new Action(() => { IsPlaying = false; }));
            }
        }

        public void Handle(ScxDetectedMessage message)
        {
            // Read by SaveAndUpload to bypass the licence-missing prompt.
            _scxDetected = message.ScxDetected;
        }

        public void DumpTraceData()
        {
            // Shows the tracer's text in a modal dialog, then pushes the trace data to the client.
            Globals.WindowManager.ShowDialog(new ErrorDialogViewModel("Trace", _tracer.ToString()));
            _tracer.PushToClient();
        }

        public void ClearTraceData()
        {
            _tracer.Clear();
        }

        public void ThrowTestException()
        {
            _tracer.Trace("Throwing test exception");
            // Writes a trace line and then throws a plain Exception that this method does not
            // catch.
            throw new Exception("Test Exception");
        }
    }
}
