/*
 * Backs the debrief toolbar: it turns button presses into messages on the event aggregator and
 * holds volume, playback, layout and permission state for binding. Save, save-as, upload and
 * delete each first send a player instruction (pause, or stop for delete), and the real request is
 * published from that instruction's callback. Play state follows PlayerInstructionMessage traffic,
 * and a one-shot flag makes the toolbar skip the next such message after its own toggle. Layouts
 * are filtered by camera count in LoadLayouts, AutoSelectLayout then picks one using the
 * preference stored through the service, and each selection is broadcast as a layout change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Dramevan.Shared;
using Caliburn.Micro;
using BelreNix.Helpers;
using BelreNix.Messages;
using BelreNix.Model;
using BelreNix.Services;
using BelreNix.Utilities;
using BelreNix.Views;

namespace BelreNix.ViewModels
{
    [System.ComponentModel.Composition.Export(typeof(DebriefToolbarViewModel))]
    public class DebriefToolbarViewModel : Screen, IHandle<PlayerInstructionMessage>, IHandle<ScxDetectedMessage>
    {

        private IEventAggregator _events;
        private IDiagnosticsTracer _tracer;
        private IDramevanService _service;
        /// <summary>
        /// Set by TogglePlay so that HandleAsync skips the next PlayerInstructionMessage it
        /// receives. Because this instance subscribes itself, the aggregator also hands the toolbar
        /// its own Play or Pause back.
        /// </summary>
        private bool _supressPlayerInstructionOnce = false;
        private DebriefViewParser _parentModel;
        /// <summary>
        /// Last value from ScxDetectedMessage; when true, SaveAndUpload skips the missing-license
        /// prompt.
        /// </summary>
        private bool _scxDetected;

        /// <summary>
        /// Volume level to return to after unmuting; _volume holds the shown value, which drops to
        /// 0 while muted.
        /// </summary>
        double _volumeMem;
        private double _volume;

        private bool _isMuted;
        private List<Layout> _layouts;
        private bool _isPlaying;
        private bool _videoPartsVisible;
        private Layout _selectedLayout;
        private bool _layoutsAvailable;
        private bool _isFullScreen;
        private bool _isEcoHubUploadEnabled;
        private bool _isPrintable;

        [System.ComponentModel.Composition.ImportingConstructor]
        public DebriefToolbarViewModel(IEventAggregator events, IDiagnosticsTracer tracer, IDramevanService service, DebriefViewParser parentModel = null)
        {
            _events = events;
            _tracer = tracer;
            _service = service;
            // Subscribing registers both IHandle implementations, PlayerInstructionMessage and
            // ScxDetectedMessage.
            _events.Subscribe(this);
            _parentModel = parentModel;
            // Going through the property rather than the field means construction already
            // publishes an unmute and a volume of 0.5.
            Volume = 0.5d;
        }

        /// <summary>
        /// The version comes from the assembly's full display name.
        /// </summary>
        private static Version ParseVersionNumber(Assembly assembly)
        {
            var name = new AssemblyName(assembly.FullName);
            return name.Version;
        }

        public DebriefViewParser ParentModel
        {
            get
            {
                return _parentModel;
            }
        }

        /// <summary>
        /// If reading the version throws, the exception is logged and only the label prefix is
        /// returned.
        /// </summary>
        public string BuildVersion
        {
            get
            {
                string res = "Build Version : ";
                try
                {
                    Version buildVersion = ParseVersionNumber(Assembly.GetExecutingAssembly());
                    res += buildVersion.ToString();
                }
                catch (Exception ex)
                {
                    LoggerManager.LogException(ex);
                }
                return res;
            }
        }

        public Visibility NotRunningElevated
        {
            get
            {
                return Visibility.Visible;
            }
        }
        /// <summary>
        /// Any volume change also unmutes. Both fields take the new value, an unmute message goes
        /// out before the volume message, and both Volume and IsMuted are notified. Example: muted
        /// with 0.8 remembered, user drags to 0.3, so _volume and _volumeMem become 0.3 and IsMuted
        /// becomes false.
        /// </summary>
        public double Volume
        {
            get
            {
                return this._volume;
            }
            set
            {
                _volumeMem = this._volume = value;

                this._isMuted = false;

                _events.PublishOnCurrentThreadAsync(new SetVolumeMutedMessage
                {
                    IsMuted = false
                });

                _events.PublishOnCurrentThreadAsync(new SetVolumeMessage
                {
                    Volume = _volumeMem
                });
                this.NotifyOfPropertyChange(() => this.Volume);
                this.NotifyOfPropertyChange(() => IsMuted);
            }
        }

        public bool IsMuted
        {
            get
            {
                return _isMuted;
            }
            set
            {
                _isMuted = value;
                // Muting zeroes only the shown _volume, and _volumeMem keeps the level: 0.7 shows
                // 0 when muted and 0.7 again when unmuted. Only the muted flag is published here,
                // never a SetVolumeMessage.
                if (_isMuted)
                {
                    _volume = 0.0d;
                }
                else
                {
                    _volume = _volumeMem;
                }

                _events.PublishOnCurrentThreadAsync(new SetVolumeMutedMessage
                {
                    IsMuted = this._isMuted
                });
                this.NotifyOfPropertyChange(() => this.Volume);
                this.NotifyOfPropertyChange(() => IsMuted);
            }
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

        public bool ShowDiagnostics
        {
            get
            {
                return App.ShowDiagnostics;
            }
        }


        public bool IsPlaying
        {
            get
            {
                return _isPlaying;
            }
            set
            {
                _isPlaying = value;
                NotifyOfPropertyChange(() => IsPlaying);
            }
        }

        public bool VideoPartsVisible
        {
            get { return _videoPartsVisible; }
            set
            {
                _videoPartsVisible = value;
                NotifyOfPropertyChange(() => VideoPartsVisible);
            }
        }

        public Layout SelectedLayout
        {
            get { return _selectedLayout; }
            set
            {
                _selectedLayout = value;
                NotifyOfPropertyChange(() => SelectedLayout);
                // Every assignment, including null or the same layout again, is passed to
                // ChangeLayout, which ignores null.
                ChangeLayout(SelectedLayout);
            }
        }

        public bool LayoutsAvailable
        {
            get
            {
                return _layoutsAvailable;
            }
            set
            {
                _layoutsAvailable = value;
                NotifyOfPropertyChange(() => LayoutsAvailable);
            }
        }


        public bool IsFullScreen
        {
            get { return _isFullScreen; }
        }

         /// <summary>
         /// Save needs a license plus either the sim viewer or an admin user; save-as below needs
         /// both the sim viewer and a license.
         /// </summary>
         public bool IsSaveEnabled
        {
            get
            {
                 return (App.IsSimViewer || App.IsUserAdmin) && App.IsLicensed;
            }
        }

        public bool IsSaveAsEnabled
        {
            get
            {
                return App.IsSimViewer && App.IsLicensed;
            }
        }

        public bool IsSimManUploadEnabled
        {
            get
            {
                return App.IsSimManUploadEnabled;
            }
        }
        public bool IsEcoHubUploadEnabled
        {
            get
            {
                return _isEcoHubUploadEnabled;
            }
            set
            {
                _isEcoHubUploadEnabled = value;
                this.NotifyOfPropertyChange(() => IsEcoHubUploadEnabled);
            }
        }

        private void Content_FullScreenChanged(object sender, EventArgs e)
        {
            NotifyOfPropertyChange(() => IsFullScreen);
        }

        public bool IsSimViewer
        {
            get
            {
                return App.IsSimViewer;
            }
        }

        public bool EnableDelete
        {
            get
            {
                return App.EnableDelete;
            }
        }

        public bool ShowVersion
        {
            get
            {
                return App.ShowVersion;
            }
        }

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

        /// <summary>
        /// Replaces Layouts with the debrief layouts whose camera count equals cameraamount
        /// exactly, for example only 4-camera layouts when 4 is passed.
        /// </summary>
        public void LoadLayouts(int cameraamount, bool isHPCPRScenario)
        {
            Layouts = ViewerLayouts.GetAvailableDebriefLayouts(isHPCPRScenario).Where(x => x.CameraAmount == cameraamount).ToList();
            // Layouts is set true when more than one layout matches; this method never sets it
            // back to false.
            if (Layouts.Count > 1)
            {
                LayoutsAvailable = true;
            }
        }

        public void ChangeLayout(Layout layout)
        {
            if (layout != null)
            {
                // Exceptions thrown while publishing the layout change are logged and not passed
                // to the caller.
                try
                {
                    _events.PublishOnCurrentThreadAsync(new ChangeViewerLayoutMessage
                    {
                        Layout = layout
                    });
                }
                catch (Exception ex)
                {
                    LoggerManager.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Does nothing for zero active cameras. Otherwise the stored debrief layout id is fetched
        /// asynchronously and the callback chooses from Layouts, so LoadLayouts must have filled
        /// Layouts before that callback runs.
        /// </summary>
        public void AutoSelectLayout(int activecameras)
        {
            if (activecameras == 0) return;
            _service.GetSelectedLayout(result =>
            {
                var layoutId = result.Result;
                Layout newlayout = null;
                if (!string.IsNullOrEmpty(layoutId))
                {
                    // The stored id is compared case-insensitively with each layout id among
                    // layouts for the active camera count; an unknown or empty id leaves newlayout
                    // null.
                    newlayout =
                       Layouts.Where(x => x.CameraAmount == activecameras &&
                                          x.Id.ToString().ToLowerInvariant() == layoutId.ToLowerInvariant())
                           .FirstOrDefault();
                }
                // The first layout for the camera count is used as a fallback only when nothing is
                // selected or the selection is for a different camera count.
                if (SelectedLayout == null || (SelectedLayout.CameraAmount != activecameras))
                {
                    //no layout is selected or the camera amount doesn't match
                    // => set a default selection
                    if (newlayout == null)
                    {
                        newlayout = Layouts.Where(x => x.CameraAmount == activecameras).FirstOrDefault();
                    }
                }
                // Assigns when a stored layout was found, or when the current selection is
                // unusable, which may assign null if nothing matched. Example: a 2-camera layout
                // is selected, activecameras is 2 and no id is stored, so newlayout stays null,
                // the condition is false and the selection is kept.
                if (newlayout != null || SelectedLayout == null || SelectedLayout.CameraAmount != activecameras)
                    SelectedLayout = newlayout;
            }, ViewerType.Debrief);
        }

        /// <summary>
        /// Stores the selected layout id as the debrief preference that AutoSelectLayout reads
        /// back; the result callback is empty, so the outcome is not checked.
        /// </summary>
        public void SaveSelectedLayout()
        {
            if (SelectedLayout != null)
            {
                _service.PutSelectedLayout(result =>
                                               {
                                               }, SelectedLayout.Id, ViewerType.Debrief);
            }
        }

        public void Save()
        {
            try
            {
                // SaveAs false and Upload false ask for a plain save once the pause callback runs;
                // any exception from publishing is swallowed without logging.
                _events
                .PublishOnCurrentThreadAsync(new PlayerInstructionMessage
                {
                    Command = PlayerCommand.Pause,
                    Callback = () =>
                    {
                        this._events.PublishOnCurrentThreadAsync(new SaveFileMessage
                        {
                            SaveAs = false,
                            Upload = false
                        });
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        public void SaveAs()
        {
            _events.PublishOnCurrentThreadAsync(new PlayerInstructionMessage
            {
                Command = PlayerCommand.Pause,
                Callback = () =>
                    {
                        this._events.PublishOnCurrentThreadAsync(new SaveFileMessage
                        {
                            SaveAs = true,
                            Upload = false
                        });
                }
            });
        }

        public void SaveAndUpload()
        {
            // For an unlicensed sim viewer with no SCX detected, a license notice is shown and the
            // method returns when the box reports OK; any other result goes on to the upload.
            if (App.IsSimViewer == true && !App.IsLicensed && _scxDetected == false)
            {
                if (Globals.MessageBox(Dramevan.Shared.AppResources.LicenseMissingOnSave, Dramevan.Shared.AppResources.LicenseMissingOnSaveTitle, MessageBoxButton.OK) == MessageBoxResult.OK)
                {
                    return;
                }
            }
            _events.PublishOnCurrentThreadAsync(new PlayerInstructionMessage
            {
                Command = PlayerCommand.Pause,
                Callback = () =>
                {
                    this._events.PublishOnCurrentThreadAsync(new SaveFileMessage
                    {
                        SaveAs = false,
                        Upload = true
                    });
                }
            });
        }
        public void EcoHubUpload()
        {
            // The outer upload message carries a callback that publishes a second upload message
            // without a callback.
            _events.PublishOnCurrentThreadAsync(new UploadToEcoHubMessage
            {
                Callback = () =>
                {
                    this._events.PublishOnCurrentThreadAsync(new UploadToEcoHubMessage());
                },
            });
        }
        public void Delete()
        {
            // Delete stops the player instead of pausing it before asking for deletion.
            _events.PublishOnCurrentThreadAsync(new PlayerInstructionMessage
            {
                Command = PlayerCommand.Stop,
                Callback = () =>
                {
                    this._events.PublishOnCurrentThreadAsync(new DeleteSimulationMessage());
                }
            });
        }

        public void Print()
        {
            try
            {
                this._events.PublishOnCurrentThreadAsync(new PrintMessage());
            }
            catch (Exception ex)
            {
                LoggerManager.LogException(ex);
            }
        }
        /// <summary>
        /// The play state flips locally before the instruction is published; the suppress flag
        /// keeps HandleAsync from acting on the next player instruction it receives.
        /// </summary>
        public void TogglePlay()
        {
            IsPlaying = !IsPlaying;
            _supressPlayerInstructionOnce = true;
            if (IsPlaying)
            {
                _events.PublishOnCurrentThreadAsync(new PlayerInstructionMessage
                {
                    Command = PlayerCommand.Play
                });

            }
            else
            {
                _events.PublishOnCurrentThreadAsync(new PlayerInstructionMessage
                {
                    Command = PlayerCommand.Pause
                });
            }
        }

        public void ToggleFullScreen()
        {
            _isFullScreen = !_isFullScreen;
            NotifyOfPropertyChange(() => IsFullScreen);
        }

        /// <summary>
        /// Contains no await, so it completes synchronously. After the one skipped message, Seek
        /// sets playing from PauseAfterSeek (true pauses, any other value plays) and Pause sets not
        /// playing; Play and other commands sent by others leave IsPlaying unchanged.
        /// </summary>
        public async Task HandleAsync(PlayerInstructionMessage message, CancellationToken cancellationToken)
        {
            if (_supressPlayerInstructionOnce)
            {
                _supressPlayerInstructionOnce = false;
                return;
            }
            if (message.Command == PlayerCommand.Seek)
            {
                if (message.PauseAfterSeek == true)
                {
                    IsPlaying = false;
                }
                else
                {
                    IsPlaying = true;
                }
            }
            if (message.Command == PlayerCommand.Pause)
            {
                IsPlaying = false;
            }
        }

        /// <summary>
        /// Keeps only the latest detection state, which SaveAndUpload reads.
        /// </summary>
        public async Task HandleAsync(ScxDetectedMessage message, CancellationToken cancellationToken)
        {
            _scxDetected = message.ScxDetected;
        }

        /// <summary>
        /// Sends the tracer's collected data to its client, and ClearTraceData below discards it.
        /// </summary>
        public void DumpTraceData()
        {
            _tracer.PushToClient();
        }

        public void ClearTraceData()
        {
            _tracer.Clear();
        }

        /// <summary>
        /// Writes a trace entry before throwing, so the trace shows what came right before the
        /// exception.
        /// </summary>
        public void ThrowTestException()
        {
            _tracer.Trace("Throwing test exception");
            throw new Exception("Test Exception");
        }
    }
}
