/*
 * Drives a directory device through activation, recording and deactivation, wrapping each
 * operation in an AutoComplete that holds the shared one-slot semaphore. Wait blocks for up to 10
 * seconds to take that semaphore, so operations run one at a time. The begin call's callback
 * attaches to the same state, and its dispose brings the count to zero, which runs the completion
 * delegate and releases the semaphore. Detaching the outer AutoComplete after a successful begin
 * keeps the count at one until that callback runs. Callers see success only when the semaphore was
 * acquired and the device step set Result to true.
 */
using System;
using System.Threading;
using Interop.Core;
using jalderia.concurrency;

using AudioCapture;
using AudioCapture.Core;
using AudioCapture.Media;
using DirectoryLib;
using DirectoryLib.Model;
using System.Linq;
using System.IO;

namespace dramevan
{
	internal class DirectoryGraph : IGraph, IDisposable
	{
		protected event FnCreationComplete m_eCreationComplete;

        protected IDirectoryDevice _directoryDevice;
        /// <summary>
        /// Both the initial and maximum counts are one. Each operation's AutoComplete holds the
        /// semaphore from Wait until its completion runs, so a second operation waits for the
        /// first.
        /// </summary>
        private Semaphore _apartment = new Semaphore(1, 1);
        protected object _directoryDeviceLock = new object();
		
		protected ixroTor.Core.FnOnResult m_fnCoCreateComplete;

        protected Camera _camera;

	    internal DirectoryGraph(Camera camera, FnCreationComplete pCreationComplete, IDirectoryDevice directoryDevice)
		{
            // Creation counts as successful only when the semaphore was taken within 10 seconds
            // and activation ended without an exception.
            AutoComplete<bool>.FnComplete fnComplete = (success,result)=>
            {
                if(pCreationComplete!=null)
                {
                    pCreationComplete(this, success&result);
                }
            };
            using(var ac = AutoComplete<bool>.Wait(_apartment, fnComplete))
            {
                ac.Result = false;
                // With no device, the using block disposes ac, dropping the count to zero and
                // reporting false at once.
                if (directoryDevice == null)
                {
                    return;
                }
                
                this._camera = camera;

                this._directoryDevice = directoryDevice;

                // bind the the complete callback to the autocomplete object
                JalderiaAsyncCallback.tFnOnComplete _beginActivateComplete = (result) =>
                {
                    // Attach shares the count without adding to it, so disposing local here brings
                    // the count from one to zero and runs fnComplete. An exception from the end
                    // call leaves Result false.
                    using(var local = AutoComplete<bool>.Attach(ac))
                    {
                        try
                        {
                            this._directoryDevice._EndActivate(result);
                            local.Result = true;
                        }
                        catch
                        {
						}
                        return 0;
                    }
                };

                // bind the the complete callback to the autocomplete object
                JalderiaAsyncCallback.tFnOnComplete _selectFormatComplete = (result) =>
                {
                    // Once format selection ends and activation begins, local is detached so the
                    // count stays at one for _beginActivateComplete. If either call throws,
                    // disposing local completes the creation with false.
                    using (var local = AutoComplete<bool>.Attach(ac))
                    {
                        try
                        {
                            this._directoryDevice._EndSelectFormat(result);

                            this._directoryDevice._BeginActivate(_beginActivateComplete);

                            local.Detach();
                        }
                        catch
                        {
						}
                        return 0;
                    }
                };

                // Without a "qualitysetting" property, or when no quality range matches its name
                // case-insensitively, the device is activated directly. A match first selects that
                // range's minimum and maximum.
                string qualityName = camera.getCSharpProperty("qualitysetting");
                if (string.IsNullOrEmpty(qualityName))
                {
                    this._directoryDevice._BeginActivate(_beginActivateComplete);
                }
                else
                {

                    var qualityRange = this._directoryDevice.GetQualityRanges().Where(x => x.Name.ToLowerInvariant() == qualityName.ToLowerInvariant()).FirstOrDefault();
                    if (qualityRange == null)
                    {
                        this._directoryDevice._BeginActivate(_beginActivateComplete);
                    }
                    else
                    {
                        this._directoryDevice._BeginSelectFormat(qualityRange.Minimum, qualityRange.Maximum, _selectFormatComplete);
                    }
                }

                // Reached only if the begin call did not throw; detaching leaves the count at one
                // for the callback. If a begin call throws, ac is disposed while still attached,
                // so creation reports false before the exception leaves the constructor.
                ac.Detach();
            }
		}

        /// <summary>
        /// An error here means only that no device is held, either because none was given or
        /// because Shutdown has taken it.
        /// </summary>
        public bool getError()
        {
            if (_directoryDevice == null) { return true; }
            return false;
        }

        public void getStatusMessage(out string message)
        {
            message = string.Empty;
            if (_directoryDevice == null) { message = "Device not connected"; return; }
        }

        // -- recording supporting methods ------------------------------------------------
        public void setRecording(bool start, Guid sessionGuid, string pathAndFile, FnRecording cbComplete)
        {
            if (start)
            {
                StartRecording(sessionGuid, pathAndFile, cbComplete);
            }
            else
            {
                StopRecording(sessionGuid, pathAndFile, cbComplete);
            }

            return;
        }

        private void StartRecording(Guid sessionGuid, string pathAndFile, FnRecording cbComplete)
        {

            // cbComplete receives true only when the semaphore was taken and _EndStartRecording
            // did not throw.
            AutoComplete<bool>.FnComplete fnComplete = (success, result) =>
            {
                if (cbComplete != null)
                {
                    cbComplete.Invoke(null, success&result);
                }							
            };

            using (var ac = AutoComplete<bool>.Wait(_apartment, fnComplete))
            {
                ac.Result = false;
                if (_directoryDevice == null) { return; }
                // If directory creation throws, ac is disposed while still attached, which reports
                // false to cbComplete, and the exception then propagates.
                System.IO.FileInfo file = new System.IO.FileInfo(pathAndFile);
                file.Directory.Create();

                this._directoryDevice._BeginStartRecording(pathAndFile, (result) =>
                {
                    using (var local = AutoComplete<bool>.Attach(ac))
                    {
                        try
                        {
                            this._directoryDevice._EndStartRecording(result);
                            local.Result = true;
                        }
                        catch
                        {
						}
					}
                    return 0;
                }
                );
                ac.Detach();
            }
        }

        private void StopRecording(Guid sessionGuid, string pathAndFile, FnRecording cbComplete)
        {
            AutoComplete<bool>.FnComplete fnComplete = (success, result) =>
            {
                if (cbComplete != null)
                {
                    cbComplete.Invoke(null,success&result);
                }
            };

            // Follows the same pattern as StartRecording, without the directory step.
            using (var ac = AutoComplete<bool>.Wait(_apartment, fnComplete))
            {
                ac.Result = false;
                if (_directoryDevice == null) { return; }

                this._directoryDevice._BeginStopRecording((result) =>
                {
                    using (var local = AutoComplete<bool>.Attach(ac))
                    {
                        try
                        {
                            this._directoryDevice._EndStopRecording(result);
                            local.Result = true;
                        }
                        catch
                        {
						}
					}
                    return 0;
                });

                ac.Detach();
            }
            return;
        }

        // ------------------------------------------------------------------

        public void Synchronize(FnComplete fnCallback)
        {
            // No device call is made here. Wait blocks until earlier operations release the
            // semaphore, and the immediate dispose runs fnCallback and releases it again, so the
            // callback marks the point where earlier operations finished or the 10-second wait
            // expired.
            AutoComplete<bool>.FnComplete fnComplete = (success, result) =>
            {
                if (fnCallback != null)
                {
                    fnCallback();
                }
            };

            using (var ac = AutoComplete<bool>.Wait(_apartment, fnComplete))
            {
                ac.Result = true;
            }
            return;
        }

        public void Shutdown(FnComplete fnCloseComplete)
        {
            DoShutdown(fnCloseComplete);
        }

        private void DoShutdown(FnComplete fnCloseComplete)
        {
            // fnCloseComplete runs whether or not each step succeeded, because the success and
            // result flags are ignored here.
            AutoComplete<bool>.FnComplete fnComplete = (success, result) =>
            {
                if (fnCloseComplete != null)
                {
					fnCloseComplete();
                }
            };

            using (var ac = AutoComplete<bool>.Wait(_apartment, fnComplete))
            {
                IDirectoryDevice device = null;
                // The device is taken out under the lock, so later calls see null and only one
                // shutdown works on it.
                lock (_directoryDeviceLock)
                {
                    device = _directoryDevice;
                    _directoryDevice = null;
                }

                // With no device, disposing ac still runs fnCloseComplete.
                if (device == null) { return; }

                JalderiaAsyncCallback.tFnOnComplete fnDeactivateComplete = (result) =>
                {
                    using (var local = AutoComplete<bool>.Attach(ac))
                    {
                        try
                        {
                            device._EndDeactivate(result);
                        }
						catch {;}

						local.Result = true;
                    }
                    return 0;
                };

                // Ends stop recording, ignoring any error, and then begins deactivation. local is
                // detached only when that begin succeeded, so the count stays at one for
                // fnDeactivateComplete; otherwise its dispose completes the shutdown here.
                JalderiaAsyncCallback.tFnOnComplete fnCloseStopRecordingComplete = (result) =>
                    {
                        using (var local = AutoComplete<bool>.Attach(ac))
                        {
                            try
                            {
                                device._EndStopRecording(result);
                            }
							catch {; }

							bool fOk = false;
							try
							{
								device._BeginDeactivate(fnDeactivateComplete);
								fOk = true;
							}
							catch {; }

							if(fOk) local.Detach();
                        }
                        return 0;
                    };

                bool fOk2 = false;
                try
                {
                    // If this begin throws, ac stays attached, and its dispose runs
                    // fnCloseComplete before the exception leaves the method.
                    device._BeginStopRecording(fnCloseStopRecordingComplete);
                    fOk2 = true;
                }

                catch ( Exception e)
                {
                    throw e;
                }
                finally
                {
                    if(fOk2)
                        try{ac.Detach();} catch { }
                }
            }
            return;
        }

        /// <summary>
        /// Ssubscribes the specified CB frame and CB status to the graph 
        /// The use case is if more than one source is using a graph 
        /// </summary>
        /// <param name="fnOnFrame">delegate for frame information</param>
        /// <param name="fnOnstatus">delegate for status</param>
        public void Subscribe(ixroTor.Media.MediaSource.tFnOnFrame fnOnFrame, ixroTor.Media.MediaSource.tFnOnStatus fnOnstatus, FnCreationComplete fnComplete, EventHandler fnDisposed)
        {
        }

        /// <summary>
        /// Unsubscribes the specified frame and status events from the graph
        /// </summary>
        /// <param name="fnOnFrame"></param>
        /// <param name="fnOnstatus"></param>
        public void UnSubscribe(ixroTor.Media.MediaSource.tFnOnFrame fnOnFrame, ixroTor.Media.MediaSource.tFnOnStatus fnOnstatus)
        {
        }

        /// <summary>
        /// Ssubscribes the specified CB frame and CB status to the graph 
        /// The use case is if more than one source is using a graph 
        /// </summary>
        /// <param name="fnOnFrame">Event Handler for frame information</param>
        /// <param name="fnOnstatus">Event Handler for status</param>
        public void AttachEventHandlers(AudioCapture.Media.MediaSource.tFnOnFrame fnOnFrame, AudioCapture.Media.MediaSource.tFnOnStatus fnOnstatus, EventHandler fnDisposed)
        {
        }

        /// <summary>
        /// Unsubscribes the specified frame and status events from the graph
        /// </summary>
        /// <param name="fnOnFrame"></param>
        /// <param name="fnOnstatus"></param>
        public void DetachEventHandlers(AudioCapture.Media.MediaSource.tFnOnFrame fnOnFrame, AudioCapture.Media.MediaSource.tFnOnStatus fnOnstatus)
        {
        }

        /// <summary>
        /// These accessors read the device directly, so they need a device that Shutdown has not
        /// yet taken.
        /// </summary>
        public Guid PrimaryType()
        {
            return this._directoryDevice.MetaData.MajorType;
        }

        public Guid SecondaryType()
        {
            return this._directoryDevice.MetaData.SubType;
        }

        public byte[] PrivateData()
        {
            return this._directoryDevice.PrivateData;
        }

        /// <summary>
        /// Frame counts and frame subscribers are not tracked for this graph, so both methods
        /// report 0.
        /// </summary>
        public int GetFrameCount()
        {
            return 0;
        }

		public int GetOnFrameSubscriberCount()
		{
			return 0;
		}

		public void Dispose()
		{
            // Blocks for at most 10 seconds waiting on the shutdown completion. After the timeout
            // it returns, and the shutdown may still be running.
            ManualResetEvent complete = new ManualResetEvent(false);
            FnComplete fnShutdownComplete = () =>
            {
                complete.Set();
            };

            DoShutdown(fnShutdownComplete);
            complete.WaitOne(10000);
		}
	}
}
