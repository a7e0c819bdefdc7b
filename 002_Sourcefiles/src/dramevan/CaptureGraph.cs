/*
 * Wraps an audio capture media source behind a task queue, so that creation, recording,
 * synchronization, detach and shutdown requests run one at a time in arrival order. Creation is
 * asynchronous: the constructor begins it and marks the queue busy, creationComplete and
 * mediaSourceReady finish it, and mediaSourceReady releases whatever was queued in the meantime.
 * Each queued task must end by calling NextTask, either directly or from its completion callback,
 * or the queue stops advancing. Shutdown closes the source, converts each recorded WAV path to MP3
 * with ffmpeg and disposes the source, while status and frame events from the source are forwarded
 * to subscribers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Interop.Core;

using AudioCapture;
using AudioCapture.Core;
using AudioCapture.Media;
using Base = AudioCapture.Core.Base;

namespace dramevan
{
    internal class CaptureGraph : IGraph, IDisposable
    {
		/// <summary>
		/// Raised with this graph and a success flag. It fires false on each creation failure, and
		/// on the ready path it fires true only when both creation and initialization succeeded.
		/// </summary>
		protected event FnCreationComplete m_eCreationComplete;
		protected event MediaSource.tFnOnFrame m_eOnFrame;
		protected event ixroTor.Media.MediaSource.tFnOnFrame m_eOnFrameHandler;
		protected event MediaSource.tFnOnStatus m_eOnStatus;
		protected event EventHandler m_eDisposed;


		protected Camera m_camera;
		protected MediaSource m_source;

		/// <summary>
		/// Set by creationComplete. mediaSourceReady reads the result flag to decide what to
		/// report.
		/// </summary>
		protected bool m_fCreateComplete;
		protected bool m_fCreateCompleteResult;

		/// <summary>
		/// Set by mediaSourceReady. PrepareShutdown checks this flag to tell whether the source
		/// ever reached the point where queued tasks are released.
		/// </summary>
		protected bool m_fSourceComplete;
		protected bool m_fSourceCompleteResult;

		/// <summary>
		/// Once PrepareShutdown sets this, creationComplete and mediaSourceReady return without
		/// doing anything.
		/// </summary>
		protected bool m_fShutdown;

		/// <summary>
		/// Makes sure the close in Dispose's queued task runs at most once.
		/// </summary>
		protected bool m_fDisposed;

		/// <summary>
		/// These delegates are handed to the media manager at creation. m_fnCallback is also passed
		/// to each recording begin call, so every notice goes to OnCompletedCallback.
		/// </summary>
		protected FnOnResult m_fnCoCreateComplete;
		protected FnOnResult m_fnCoCreateMediasourceReady;
        protected FnOnCompleteCallback m_fnCallback;

        /// <summary>
        /// Holds the latest status text, which is set by the constructor and by OnStatus and
        /// returned by getStatusMessage. m_error holds the error flag of the latest status.
        /// </summary>
        protected string m_message = "";
        protected bool m_error = false;

        /// <summary>
        /// When no task is executing, runs t at once on the calling thread and marks the queue
        /// busy; otherwise it queues t. The task runs outside the lock, so other threads can still
        /// enqueue while it runs.
        /// </summary>
        protected void EnqueueTask(GraphTask t)
        {
            GraphTask task = null;
            lock (m_qTasks)
            {
                if (executingTask)
                {
                    m_qTasks.Enqueue(t);
                }
                else
                {
                    task = t;
                    executingTask = true;
                }
            }

            if (task != null)
            {
                task();
            }
        }

        /// <summary>
        /// Passes the busy state to the next queued task, or clears it when the queue is empty.
        /// Example: with task A running and task B queued, A's completion calls NextTask, which
        /// dequeues B and runs it on that same thread.
        /// </summary>
        protected void NextTask()
        {
            GraphTask task = null;
            lock (m_qTasks)
            {
                if (m_qTasks.Count == 0)
                {
                    executingTask = false;
                }
                else
                {
                    task = m_qTasks.Dequeue();
                }
            }

            if (task != null)
            {
                task();
            }
        }

        /// <summary>
        /// Drops every queued task and clears the busy flag, so the next EnqueueTask runs its task
        /// immediately.
        /// </summary>
        protected void AbortTasks()
        {
            lock (m_qTasks)
            {
                executingTask = false;
                m_qTasks.Clear();
            }
        }

        /// <summary>
        /// Guards the creation and shutdown flags, which the media source callbacks and
        /// PrepareShutdown both use.
        /// </summary>
        private object thisLock = new object();

        protected void TraceException(Exception e)
        {
            if (e == null)
            {
                Trace.WriteLine("Exception: null");
            }
            else
            {
                Trace.WriteLine("Exception: " + e.Message);
                Trace.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Holds the output paths that _StartRecording records after its extension swap.
        /// ConvertAudioFromWavToMp3 converts each one at shutdown.
        /// </summary>
        protected List<string> m_recordingPaths = new List<string>();

        internal CaptureGraph(Camera c, FnCreationComplete fnCreationComplete)
        {
            m_camera = c;
            m_fCreateComplete = false;
            m_fCreateCompleteResult = false;

            m_fSourceComplete = false;
            m_fSourceCompleteResult = false;

            m_fShutdown = false;

            m_eCreationComplete += fnCreationComplete;

            m_fnCoCreateComplete = new FnOnResult(creationComplete);
            m_fnCoCreateMediasourceReady = new FnOnResult(mediaSourceReady);
            m_fnCallback = new FnOnCompleteCallback(OnCompletedCallback);

            // Initialize receives the app domain's relative search path, or an empty string when
            // there is no current domain. If it fails, the creation event fires false from inside
            // the constructor.
            if (MediaModule.Initialize(AppDomain.CurrentDomain == null ? "" : AppDomain.CurrentDomain.RelativeSearchPath))
            {
                MediaManager manager = MediaModule.GetMediaManager();

                try
                {
                    // Begins creation; the two result delegates are called later as
                    // creationComplete and mediaSourceReady. A thrown exception is traced and
                    // leaves m_source null, which is then reported as a failed creation.
                    m_source = manager.CreateMediaSourceBegin(m_camera.GetProperties(), m_fnCoCreateComplete, m_fnCoCreateMediasourceReady, m_fnCallback);
                    m_source.eOnStatus += new AudioCapture.Media.MediaSource.tFnOnStatus(OnStatus);
                    m_source.eOnFrame += new AudioCapture.Media.MediaSource.tFnOnFrame(OnFrame);
                }
                catch (Exception e)
                {
                    TraceException(e);
                }

                if (m_source == null)
                {
                    m_message = "Failed to create";
                    OnCreationComplete(false);
                }
                else
                {
                    // Marks the queue busy, so tasks enqueued before the source is ready wait
                    // until mediaSourceReady calls NextTask.
                    executingTask = true;
                    m_message = "Initializing worker process";
                }
            }
            else
            {
                m_message = "Failed to create";
                OnCreationComplete(false);
            }
        }

        /// <summary>
        /// Dispatches completion notices from the media source by name. A start-recording notice
        /// advances the queue and then falls through to return 0, like the other known names; any
        /// other text returns 1.
        /// </summary>
        private int OnCompletedCallback(string returnText)
        {
            switch (returnText)
            {
                case "OnStartRecordingBeginComplete":
                    NextTask();
                    goto case "OnInitializeComplete";

                case "OnInitializeComplete":
                case "OnCloseComplete":
                case "OnStopRecordingBeginComplete":
                    return 0;

                default:
                    return 1;
            }
        }

        private void ConvertAudioFromWavToMp3()
        {
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardError = true;
            // On Windows-style paths, ffmpeg is expected in a bin folder under the app base
            // directory. Elsewhere, the bare name is resolved from the PATH.
            startInfo.WorkingDirectory = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "bin");
            startInfo.FileName = System.IO.Path.DirectorySeparatorChar == '\\' ? startInfo.WorkingDirectory + "\\ffmpeg.exe" : "ffmpeg";

            var culture = new System.Globalization.CultureInfo("en-US");
            // Each path is converted separately, and a failure is traced without stopping the
            // remaining paths.
            foreach (string recordingPath in m_recordingPaths)
            {
                // Replace swaps every ".wav" occurrence, so "rec/a.wav" becomes "rec/a.mp3". The
                // -y argument lets ffmpeg overwrite an existing output file.
                string mp3File = recordingPath.Replace(".wav", ".mp3");

                startInfo.Arguments = string.Format(culture, "-y -i \"{0}\" \"{1}\"", recordingPath, mp3File);

                try
                {
                    System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);
                    // Standard error is read to the end before WaitForExit, so a full pipe cannot
                    // block ffmpeg while this method waits on it.
                    var stderr = process.StandardError.ReadToEnd();

                    if (stderr != null)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Conversion to mp3 : Output from ffmpeg.exe ({0})", stderr));
                    }
                    process.WaitForExit();

                    System.Diagnostics.Trace.WriteLine(string.Format("Export : Mp3 conversion process completed"));

                }
                catch (Exception e)
                {
                    TraceException(e);
                }
            }
        }

        /// <summary>
        /// Finishes the begin call made in the constructor. The result is reset before the call, so
        /// an exception counts as failure. On failure, queued work is dropped, the creation event
        /// fires false and the graph disposes itself; success is announced by mediaSourceReady, not
        /// here.
        /// </summary>
        private void creationComplete(Base result)
        {
            lock (thisLock)
            {
                if (m_fShutdown)
                {
                    return;
                }

                MediaManager manager = MediaModule.GetMediaManager();
                m_fCreateComplete = true;

                try
                {
                    m_fCreateCompleteResult = false;
                    m_fCreateCompleteResult = manager.CreateMediaSourceEnd(m_source, result);
                }
                catch (Exception e)
                {
                    TraceException(e);
                }

                if (!m_fCreateCompleteResult)
                {
                    // creating the media source failed, cancel everything queued
                    AbortTasks();
                    OnCreationComplete(m_fCreateCompleteResult);
                    Dispose();
                    return;
                }
            }
        }

        private void OnCreationComplete(bool fCreateCompleted)
        {
            if (m_eCreationComplete != null)
            {
                m_eCreationComplete(this, fCreateCompleted);
            }
        }

        /// <summary>
        /// Reports creation success only when the source initialized and creationComplete also
        /// succeeded, then releases the queue with NextTask. The event and NextTask run outside
        /// thisLock, so handlers and queued tasks do not hold it.
        /// </summary>
        private void mediaSourceReady(Base result)
        {
            bool fNotify = false;
            bool fComplete = false;

            lock (thisLock)
            {
                if (m_fShutdown)
                {
                    return;
                }

                m_fSourceComplete = true;
                try
                {
                    m_fSourceCompleteResult = m_source.GetInitializeResult(result);
                    fNotify = m_fSourceCompleteResult;
                    fComplete = m_fCreateCompleteResult;
                }
                catch (Exception e)
                {
                    TraceException(e);
                }
            }

            OnCreationComplete(fNotify & fComplete);
            NextTask();
        }

        private bool DoShutdown(FnOnResult fnCloseComplete)
        {
            bool fStopped = false;

            if (m_source == null)
            {
                return false;
            }

            MediaManager manager = MediaModule.GetMediaManager();
            try
            {
                manager.Close(m_source, fnCloseComplete);
                fStopped = true;
            }
            catch (Exception e)
            {
                TraceException(e);
            }

            m_source.eOnStatus -= new AudioCapture.Media.MediaSource.tFnOnStatus(OnStatus);
            m_source.eOnFrame -= new AudioCapture.Media.MediaSource.tFnOnFrame(OnFrame);

            // Make all events equal to null
            m_eOnFrame = null;
            m_eOnStatus = null;
            m_eCreationComplete = null;

            return fStopped;
        }

        /// <summary>
        /// Asks the manager to close the source and returns true only when Close did not throw; the
        /// caller then waits for fnCloseComplete. Without a source it returns false, and the caller
        /// must complete by itself. In both cases the source events are unhooked and local
        /// subscribers are cleared, so no frame, status or creation notices follow.
        /// </summary>
        private bool DoShutdown(FnOnCompleteCallback fnCloseComplete)
        {
            bool fStopped = false;

            if (m_source == null)
            {
                return false;
            }

            MediaManager manager = MediaModule.GetMediaManager();
            try
            {
                manager.Close(m_source, fnCloseComplete);
                fStopped = true;
            }
            catch (Exception e)
            {
                TraceException(e);
            }

            if (m_source != null)
            {
                m_source.eOnStatus -= new AudioCapture.Media.MediaSource.tFnOnStatus(OnStatus);
                m_source.eOnFrame -= new AudioCapture.Media.MediaSource.tFnOnFrame(OnFrame);
            }

            // Make all events equal to null
            m_eOnFrame = null;
            m_eOnStatus = null;
            m_eCreationComplete = null;

            return fStopped;
        }

        /// <summary>
        /// Disposes the source and drops it. An exception from Dispose is traced and the field is
        /// still cleared; a second call does nothing.
        /// </summary>
        private void DoShutdown_Complete()
        {
            if (m_source == null)
            {
                return;
            }

            try
            {
                m_source.Dispose();
            }
            catch (Exception e)
            {
                TraceException(e);
            }

            m_source = null;
        }

        /// <summary>
        /// Once m_fShutdown is set, mediaSourceReady no longer calls NextTask. So if the source is
        /// not ready yet, the queue is cleared and marked idle; otherwise the close task would wait
        /// behind creation forever.
        /// </summary>
        private void PrepareShutdown()
        {
            lock (thisLock)
            {
                m_fShutdown = true;
                if (!m_fSourceComplete)
                {
                    // creating the media source has not yet completed, so cancel everything queued
                    AbortTasks();
                }
            }
        }

        /// <summary>
        /// Queues a close behind earlier tasks. When the close finishes, or right away if there is
        /// no source, the WAV files are converted, the source is disposed, fnCloseComplete runs and
        /// the queue advances.
        /// </summary>
        public void Shutdown(FnComplete fnCloseComplete)
        {
            FnOnCompleteCallback fnCloseGraphComplete = delegate (string text)
            {
                ConvertAudioFromWavToMp3();

                DoShutdown_Complete();
                if (fnCloseComplete != null)
                {
                    fnCloseComplete();
                }

                NextTask();
                return 0;
            };

            PrepareShutdown();
            GraphTask closetask = delegate ()
            {
                if (!DoShutdown(fnCloseGraphComplete))
                {
                    fnCloseGraphComplete(null);
                }
            };

            EnqueueTask(closetask);
        }

        /// <summary>
        /// Returns without waiting. The queued task starts with AbortTasks, so the queue is marked
        /// idle while it runs; it closes at most once because of m_fDisposed, and it blocks its
        /// thread until the close callback fires before raising the disposed event.
        /// </summary>
        public virtual void Dispose()
        {
            ManualResetEvent closeCompleteEvent = new ManualResetEvent(false);

            FnOnCompleteCallback fnCloseGraphComplete = delegate(string text)
            {
                DoShutdown_Complete();
                closeCompleteEvent.Set();
                return 0;
            };

            PrepareShutdown();
            EnqueueTask(delegate()
            {
                AbortTasks();
                if (m_fDisposed)
                {
                    return;
                }

                m_fDisposed = true;
                if (DoShutdown(fnCloseGraphComplete))
                {
                    closeCompleteEvent.WaitOne();
                }
                GC.SuppressFinalize(this);

                OnDisposed();
                m_eDisposed = null;
            });
        }

        protected void OnDisposed()
        {
            if (m_eDisposed != null)
            {
                m_eDisposed(this, new EventArgs());
            }
        }

        /// <summary>
        /// Reads the error flag that OnStatus stored last.
        /// </summary>
        public bool getError()
        {
            lock (m_message)
            {
                return m_error;
            }
        }

        public void getStatusMessage(out string message)
        {
            lock (m_message)
            {
                message = m_message;
            }
        }

        // -- recording supporting methods ------------------------------------------------
        public void setRecording(bool start, Guid sessionGuid, string pathAndFile, FnRecording cbComplete)
        {
            // Both start and stop go through the queue, so they wait for creation and for any
            // earlier command.
            if (start)
            {
                EnqueueTask(delegate()
                {
                    _StartRecording(pathAndFile, cbComplete);
                });
            }
            else
            {
                EnqueueTask(delegate()
                {
                    _StopRecording(cbComplete);
                });
            }
        }
        // ------------------------------------------------------------------

        protected delegate void GraphTask();

        /// <summary>
        /// A private queue that stores requests when we are the process of completing another request.
        /// </summary>
        private System.Collections.Generic.Queue<GraphTask> m_qTasks = new System.Collections.Generic.Queue<GraphTask>();

        private void _StartRecording(string recordingPath, FnRecording cbComplete)
        {
            // A ".dramevan" path is recorded as WAV, so "take/a.dramevan" becomes "take/a.wav";
            // Replace changes every occurrence of the text.
            if (recordingPath.EndsWith(".dramevan"))
            {
                recordingPath = recordingPath.Replace(".dramevan", ".wav");
            }

            // The path is listed so that ConvertAudioFromWavToMp3 turns the WAV into MP3 at
            // shutdown.
            m_recordingPaths.Add(recordingPath);

            // Creating the parent directory is the only check made before recording. A failure
            // reports false to cbComplete and advances the queue.
            try
            {
                System.IO.FileInfo file = new System.IO.FileInfo(recordingPath);
                file.Directory.Create();
            }
            catch (Exception e)
            {
                TraceException(e);
                CompleteCallbackWithNull(cbComplete);
                return;
            }

            // A successful end advances the queue. A failed end is reported to cbComplete, drops
            // the queued work and tears the graph down with Dispose.
            m_fnStartRecordingComplete = delegate (Base result)
            {
                bool success = false;
                try
                {
                    success = m_source.StartRecordingEnd(result);
                }
                catch (Exception e)
                {
                    TraceException(e);
                }
                if (cbComplete != null) { cbComplete(null, success); }

                if (success)
                {
                    NextTask();
                }
                else
                {
                    AbortTasks();
                    Dispose();
                }
            };

            if (m_source == null)
            {
                CompleteCallbackWithNull(cbComplete);
                return;
            }

            bool success2 = false;
            try
            {
                success2 = m_source.StartRecordingBegin(recordingPath, m_fnStartRecordingComplete, m_fnCallback);
            }
            catch (Exception e)
            {
                TraceException(e);
            }

            // If the begin call returns false or throws, the queue advances at once and cbComplete
            // is not called.
            if (success2 == false)
            {
                NextTask();
            }
        }

        private void _StopRecording(FnRecording cbComplete)
        {
            // Follows the same shape as starting: on success the end advances the queue, and on
            // failure it drops queued work and disposes the graph.
            m_fnStopRecordingComplete = delegate (Base result)
            {
                bool success = false;
                try
                {
                    success = m_source.StopRecordingEnd(m_fnCallback);
                }
                catch (Exception e)
                {
                    TraceException(e);
                }
                if (cbComplete != null) { cbComplete(null, success); }

                if (success)
                {
                    NextTask();
                }
                else
                {
                    AbortTasks();
                    Dispose();
                }
            };

            if (m_source == null)
            {
                CompleteCallbackWithNull(cbComplete);
                return;
            }

            bool success2 = false;
            try
            {
                success2 = m_source.StopRecordingBegin(m_fnStopRecordingComplete, m_fnCallback);
            }
            catch (Exception e)
            {
                TraceException(e);
            }

            // As with starting, a failed or throwing begin advances the queue without calling
            // cbComplete.
            if (success2 == false)
            {
                NextTask();
            }
        }

        public void Synchronize(FnComplete fnCallback)
        {
            // The callback runs only when this task reaches the front of the queue, that is, after
            // every earlier queued task has handed on. The finally block advances the queue even
            // if the callback throws.
            EnqueueTask(delegate()
            {
                try
                {
                    if (fnCallback != null)
                    {
                        fnCallback();
                    }
                }
                finally
                {
                    NextTask();
                }
            });
        }

        /// <summary>
        /// Reports failure to the caller and advances the queue, for paths where no asynchronous
        /// completion will call NextTask.
        /// </summary>
        private void CompleteCallbackWithNull(FnRecording cbComplete)
        {
            if (cbComplete != null)
            {
                cbComplete(null, false);
            }
            NextTask();
        }

        /// <summary>
        /// Ssubscribes the specified CB frame and CB status to the graph 
        /// The use case is if more than one source is using a graph 
        /// </summary>
        /// <param name="fnOnFrame">Event Handler for frame information</param>
        /// <param name="fnOnstatus">Event Handler for status</param>
        public void AttachEventHandlers(MediaSource.tFnOnFrame fnOnFrame, MediaSource.tFnOnStatus fnOnstatus, EventHandler fnDisposed)
        {
            // Subscribers are added at once, not through the queue. DetachEventHandlers, by
            // contrast, removes them through the queue.
            m_eOnFrame += fnOnFrame;
            m_eOnStatus += fnOnstatus;
            m_eDisposed += fnDisposed;
            m_isFrameHandlerAttached = true;
        }

        bool m_isFrameHandlerAttached = false;


        /// <summary>
        /// Unsubscribes the specified frame and status events from the graph
        /// </summary>
        /// <param name="fnOnFrame"></param>
        /// <param name="fnOnstatus"></param>
        public void DetachEventHandlers(MediaSource.tFnOnFrame fnOnFrame, MediaSource.tFnOnStatus fnOnstatus)
        {
            {
                // Removal waits behind earlier tasks, so frames raised while those tasks run still
                // reach the handlers.
                GraphTask detach = delegate ()
                {

                    m_eOnFrame -= fnOnFrame;
                    m_eOnStatus -= fnOnstatus;
                    NextTask();
                };


                EnqueueTask(detach);
            }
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
        /// Forwards each frame from the media source to the subscribers added by
        /// AttachEventHandlers.
        /// </summary>
        private void OnFrame(BaseInterface payload)
        {
            if (m_eOnFrame != null)
            {
                m_eOnFrame(payload);
            }
        }

        /// <summary>
        /// Stores the latest error flag and message for getError and getStatusMessage before
        /// forwarding the status.
        /// </summary>
        private void OnStatus(bool error, uint code, string message)
        {
            lock (m_message)
            {
                m_error = error;
                m_message = message;
            }
            if (m_eOnStatus != null)
            {
                m_eOnStatus(error, code, message);
            }
        }

        /// <summary>
        /// Returns Guid.Empty when there is no source, which is the case before creation or after
        /// shutdown has disposed it. The other accessors return null and -1 for the same case.
        /// </summary>
        public Guid PrimaryType()
        {
            if (m_source == null)
            {
                return Guid.Empty;
            }

            return m_source.PrimaryType;
        }

        public Guid SecondaryType()
        {
            if (m_source == null)
            {
                return Guid.Empty;
            }

            return m_source.SecondaryType;
        }

        public byte[] PrivateData()
        {
            if (m_source == null)
            {
                return null;
            }

            return m_source.PrivateData;
        }

        public int GetFrameCount()
        {
            if (m_source == null)
            {
                return -1;
            }

            return m_source.getFrameCount();
        }

        FnOnResult m_fnStartRecordingComplete;
        FnOnResult m_fnStopRecordingComplete;

        private bool executingTask;

        /// <summary>
        /// Copies the handler list under thisLock and counts its invocation list; a null list
        /// counts as 0.
        /// </summary>
        public int GetOnFrameSubscriberCount()
        {
            ixroTor.Media.MediaSource.tFnOnFrame tFnOnFrame_handlers = null;
            lock (thisLock)
            {
                tFnOnFrame_handlers = m_eOnFrameHandler;
            }

            if (tFnOnFrame_handlers == null)
            {
                return 0;
            }
            else
            {
                return tFnOnFrame_handlers.GetInvocationList().Length;
            }
        }
    }
}
