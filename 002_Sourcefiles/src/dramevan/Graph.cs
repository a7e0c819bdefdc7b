/*
 * Wraps one asynchronous media source opened from a camera's properties and runs every operation
 * on it through a single task queue. The constructor starts creation and leaves the queue busy, so
 * subscriptions, recording and shutdown requests wait until the source-ready callback releases it
 * with NextTask. Each queued task runs on whichever thread frees the queue and must itself call
 * NextTask, directly or from an asynchronous completion, before the next one can start. Frame and
 * status callbacks from the source are passed on to subscribers, and the latest status is kept for
 * polling. Shutdown and Dispose mark the graph as shutting down so late creation callbacks are
 * ignored, then close and release the source.
 */
namespace dramevan
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    internal partial class Graph : IGraph
    {
        protected Camera m_camera;
        protected ixroTor.Media.MediaSource m_source;
        /// <summary>
        /// Set by creationComplete; the matching Result flag holds whether CreateMediaSourceEnd
        /// succeeded.
        /// </summary>
        protected bool m_fCreateComplete;
        protected bool m_fCreateCompleteResult;
        /// <summary>
        /// Set by mediaSourceReady; the Result flag holds the initialization outcome and is what
        /// Subscribe reports to late subscribers.
        /// </summary>
        protected bool m_fSourceComplete;
        protected bool m_fSourceCompleteResult;
        /// <summary>
        /// Set under thisLock by PrepareShutdown; both creation callbacks check it first and return
        /// without touching the source once it is set.
        /// </summary>
        protected bool m_fShutdown;
        /// <summary>
        /// Keeps the disposal body from running twice when Dispose is queued more than once.
        /// </summary>
        protected bool m_fDisposed;
        /// <summary>
        /// Completion delegates handed to the media manager, kept in fields for as long as the
        /// graph lives.
        /// </summary>
        protected ixroTor.Core.FnOnResult m_fnCoCreateComplete;
        protected ixroTor.Core.FnOnResult m_fnCoCreateMediasourceReady;
        protected bool m_error = false;

        protected event FnCreationComplete m_eCreationComplete;
        protected event ixroTor.Media.MediaSource.tFnOnFrame m_eOnFrame;
        protected event ixroTor.Media.MediaSource.tFnOnStatus m_eOnStatus;
        protected event EventHandler m_eDisposed;

        protected delegate void GraphTask();

        /// <summary>
        /// Holds constructor progress text at first, then the latest message from OnStatus.
        /// </summary>
        protected String m_message = "";
        private Object thisLock = new Object();
        /// <summary>
        /// True while a task is running or waiting for its asynchronous completion; read and
        /// written under the lock on m_qTasks.
        /// </summary>
        private bool executingTask = false;
        private Queue<GraphTask> m_qTasks = new Queue<GraphTask>();

        /// <summary>
        /// Starts asynchronous creation with creationComplete and mediaSourceReady as the two
        /// completion callbacks. If no source is obtained, creation handlers get false at once and
        /// the queue stays idle.
        /// </summary>
        internal Graph(Camera c, FnCreationComplete fnCreationComplete)
        {
            m_camera = c;
            m_fCreateComplete = false;
            m_fCreateCompleteResult = false;
            m_fSourceComplete = false;
            m_fSourceCompleteResult = false;
            m_fShutdown = false;
            m_eCreationComplete += fnCreationComplete;

            m_fnCoCreateComplete = new ixroTor.Core.FnOnResult(this.creationComplete);
            m_fnCoCreateMediasourceReady = new ixroTor.Core.FnOnResult(this.mediaSourceReady);

            var manager = ixroTor.Media.MediaModule.GetMediaManager();
            try
            {
                m_source = manager.CreateMediaSourceBegin(m_camera.GetProperties(),
                    m_fnCoCreateComplete, m_fnCoCreateMediasourceReady);
                m_source.eOnStatus += this.OnStatus;
                m_source.eOnFrame += this.OnFrame;
            }
            catch (System.Exception e)
            {
                TraceException(e);
            }
            if (m_source == null)
            {
                m_message = "Failed to create";
                OnCreationComplete(false);
                return;
            }
            // Marks the queue busy so tasks enqueued before the source is ready are held;
            // mediaSourceReady releases them with NextTask.
            executingTask = true;
            m_message = "Initializing worker process";
        }

        /// <summary>
        /// First completion: finishes creation through CreateMediaSourceEnd. Success is only
        /// recorded here and reported later by mediaSourceReady; failure clears the queue, reports
        /// false to creation handlers and disposes the graph.
        /// </summary>
        private void creationComplete(ixroTor.Core.Base result)
        {
            lock (thisLock)
            {
                if (m_fShutdown)
                {
                    return;
                }

                var manager = ixroTor.Media.MediaModule.GetMediaManager();

                m_fCreateComplete = true;
                try
                {
                    // Reset first so an exception from CreateMediaSourceEnd leaves the result as
                    // failure.
                    m_fCreateCompleteResult = false;
                    m_fCreateCompleteResult = manager.CreateMediaSourceEnd(m_source, result);
                }
                catch (System.Exception e)
                {
                    TraceException(e);
                }
                if (m_fCreateCompleteResult == false)
                {
                    // Clearing the queue also marks it idle, so the Dispose task queued next runs
                    // immediately instead of waiting for a NextTask that will not come.
                    AbortTasks();
                    OnCreationComplete(m_fCreateCompleteResult);
                    Dispose();
                }
            }
        }

        private void OnCreationComplete(bool fCreateCompleted)
        {
            // Copied to a local so the handler list cannot change between the null check and the
            // call.
            var eventHandler = m_eCreationComplete;
            if (eventHandler != null)
            {
                eventHandler(this, fCreateCompleted);
            }
        }

        /// <summary>
        /// Second completion: reports success only if creation and initialization both succeeded,
        /// so creation true with initialization false gives handlers false.
        /// </summary>
        private void mediaSourceReady(ixroTor.Core.Base result)
        {
            bool fCallbackResult = false;
            bool fCreationResult = false;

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
                    fCallbackResult = m_fSourceCompleteResult;
                    fCreationResult = m_fCreateCompleteResult;
                }
                catch (System.Exception e)
                {
                    TraceException(e);
                }
            }
            // Runs outside thisLock so a handler can call back into the graph; NextTask then
            // starts the first task queued since construction.
            OnCreationComplete(fCallbackResult && fCreationResult);
            NextTask();
        }

        /// <summary>
        /// Asks the manager to close the source and returns true only when Close was accepted,
        /// meaning fnCloseComplete will run later. With no source, or if Close threw, it returns
        /// false and the caller must complete by itself.
        /// </summary>
        private bool DoShutdown(ixroTor.Core.FnOnResult fnCloseComplete)
        {
            bool fTaskExecuting = false;
            if (m_source == null)
            {
                return fTaskExecuting;
            }
            var manager = ixroTor.Media.MediaModule.GetMediaManager();
            try
            {
                manager.Close(m_source, fnCloseComplete);
                fTaskExecuting = true;
            }
            catch (System.Exception e)
            {
                TraceException(e);
            }
            // Subscriber events are cleared whether or not Close succeeded, so no frames, statuses
            // or creation results reach them after this point.
            m_source.eOnStatus -= this.OnStatus;
            m_source.eOnFrame -= this.OnFrame;

            m_eOnFrame = null;
            m_eOnStatus = null;
            m_eCreationComplete = null;
            return fTaskExecuting;
        }

        /// <summary>
        /// Releases and nulls the source; the getters below then fall back to their empty results.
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
            catch (System.Exception e)
            {
                TraceException(e);
            }
            m_source = null;
        }

        private void PrepareShutdown()
        {
            lock (thisLock)
            {
                m_fShutdown = true;
                // While the source is not yet ready, mediaSourceReady will return early because of
                // m_fShutdown and never call NextTask, so the queue is cleared and marked idle to
                // let the shutdown task run at once.
                if (m_fSourceComplete == false)
                {
                    AbortTasks();
                }
            }
        }

        public void Shutdown(FnComplete fnCloseComplete)
        {
            // Runs when the close finishes: releases the source, notifies the caller, then lets
            // queued work continue.
            ixroTor.Core.FnOnResult closeComplete = (result) =>
            {
                DoShutdown_Complete();
                if (fnCloseComplete != null) { fnCloseComplete(); }
                NextTask();
            };

            PrepareShutdown();

            GraphTask task = new GraphTask(() =>
            {
                if (DoShutdown(closeComplete) == false)
                {
                    closeComplete(null); // If no task executing then complete now
                }
            });
            EnqueueTask(task);
        }

        /// <summary>
        /// Queued like other work. The disposal task clears remaining tasks first and, when a close
        /// is pending, blocks its thread on closeCompleteEvent until the close callback has
        /// released the source. It does not call NextTask because AbortTasks has already marked the
        /// queue idle.
        /// </summary>
        public virtual void Dispose()
        {
            ManualResetEvent closeCompleteEvent = new ManualResetEvent(false);
            ixroTor.Core.FnOnResult fnCloseComplete = (result) =>
            {
                DoShutdown_Complete();
                closeCompleteEvent.Set();
            };

            PrepareShutdown();

            EnqueueTask(new GraphTask(() =>
            {
                AbortTasks();
                if (m_fDisposed == true)
                {
                    return;
                }
                m_fDisposed = true;
                if (DoShutdown(fnCloseComplete))
                {
                    // Wait for closed
                    closeCompleteEvent.WaitOne();
                }
                GC.SuppressFinalize(this);
                OnDisposed();
                m_eDisposed = null;
            }));
        }

        protected void OnDisposed()
        {
            if (m_eDisposed == null) return;
            m_eDisposed(this, new EventArgs());
        }

        /// <summary>
        /// Returns the error flag from the most recent status callback.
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

        /// <summary>
        /// Queues the start or stop behind creation and earlier tasks; cbComplete later receives
        /// the source and the outcome.
        /// </summary>
        public void setRecording(bool start, Guid sessionGuid, string pathAndFile, FnRecording cbComplete)
        {
            if (start)
            {
                EnqueueTask(new GraphTask(() =>
                {
                    _StartRecording(pathAndFile, cbComplete);
                }));
            }
            else
            {
                EnqueueTask(new GraphTask(() =>
                {
                    _StopRecording(cbComplete);
                }));
            }
        }

        /// <summary>
        /// Creates the recording's parent directory first; if that throws, failure is reported and
        /// the queue released without touching the source.
        /// </summary>
        private void _StartRecording(string recordingPath, FnRecording cbComplete)
        {
            // Ensure that directory exists
            try
            {
                var fileInfo = new System.IO.FileInfo(recordingPath);
                fileInfo.Directory.Create();
            }
            catch (System.Exception e)
            {
                TraceException(e);
                if (cbComplete != null) { cbComplete(m_source, false); }
                NextTask();
                return;
            }

            // Held in a field while the asynchronous start is in progress. A failed end result
            // clears the queue and disposes the whole graph; success lets the next task run.
            m_fnStartRecordingComplete = new ixroTor.Core.FnOnResult((result) =>
            {
                bool fResult = false;
                try
                {
                    fResult = m_source.StartRecordingEnd(result);
                }
                catch (System.Exception e)
                {
                    TraceException(e);
                }
                if (cbComplete != null) { cbComplete(m_source, fResult); }
                if (fResult == false)
                {
                    AbortTasks();
                    Dispose();
                }
                else
                {
                    NextTask();
                }
            });

            // The source may already have been released by a shutdown or disposal.
            if (m_source == null)
            {
                CompleteCallbackWithNull(cbComplete);
                return;
            }
            bool fOk = false;
            try
            {
                fOk = m_source.StartRecordingBegin(recordingPath, m_fnStartRecordingComplete);
            }
            catch (System.Exception e)
            {
                TraceException(e);
            }

            // False means StartRecordingBegin refused or threw, so no completion will arrive and
            // the result must be reported and the queue released here.
            if (fOk == false)
            {
                if (cbComplete != null) { cbComplete(m_source, false); }
                NextTask();
            }
        }

        /// <summary>
        /// Mirrors _StartRecording without the directory step: failure at the end disposes the
        /// graph, and a refused begin is reported at once.
        /// </summary>
        private void _StopRecording(FnRecording cbComplete)
        {
            m_fnStopRecordingComplete = new ixroTor.Core.FnOnResult((result) =>
            {
                bool fResult = false;
                try
                {
                    fResult = m_source.StopRecordingEnd(result);
                }
                catch (System.Exception e)
                {
                    TraceException(e);
                }
                if (cbComplete != null) { cbComplete(m_source, fResult); }
                if (fResult == false)
                {
                    AbortTasks();
                    Dispose();
                }
                else
                {
                    NextTask();
                }
            });

            if (m_source == null)
            {
                CompleteCallbackWithNull(cbComplete);
                return;
            }
            bool fOk = false;
            try
            {
                fOk = m_source.StopRecordingBegin(m_fnStopRecordingComplete);
            }
            catch (System.Exception e)
            {
                TraceException(e);
            }

            if (fOk == false)
            {
                if (cbComplete != null) { cbComplete(m_source, false); }
                NextTask();
            }
        }

        /// <summary>
        /// The callback runs only after everything queued before it has finished; finally releases
        /// the queue even if the callback throws.
        /// </summary>
        public void Synchronize(FnComplete fnCallback)
        {
            EnqueueTask(new GraphTask(() =>
            {
                try
                {
                    if (fnCallback != null) { fnCallback(); }
                }
                finally
                {
                    NextTask();
                }
            }));
        }

        /// <summary>
        /// Used when the source is already gone: reports failure with a null source and releases
        /// the queue.
        /// </summary>
        private void CompleteCallbackWithNull(FnRecording cbComplete)
        {
            if (cbComplete != null) { cbComplete(null, false); }
            NextTask();
        }

        /// <summary>
        /// Runs as a queued task. A creation handler is called at once with the initialization
        /// result if the source is already complete, otherwise it is added for mediaSourceReady; a
        /// disposed handler is called at once or added likewise.
        /// </summary>
        public void Subscribe(
            ixroTor.Media.MediaSource.tFnOnFrame fnOnFrame,
            ixroTor.Media.MediaSource.tFnOnStatus fnOnstatus,
            FnCreationComplete fnComplete,
            EventHandler fnDisposed)
        {
            GraphTask task = new GraphTask(() =>
            {
                m_eOnFrame += fnOnFrame;
                m_eOnStatus += fnOnstatus;
                if (fnComplete != null)
                {
                    if (m_fSourceComplete)
                    {
                        fnComplete(this, m_fSourceCompleteResult);
                    }
                    else
                    {
                        m_eCreationComplete += fnComplete;
                    }
                }
                if (fnDisposed != null)
                {
                    if (m_fDisposed)
                    {
                        fnDisposed(this, new EventArgs());
                    }
                    else
                    {
                        m_eDisposed += fnDisposed;
                    }
                }
                NextTask();
            });
            EnqueueTask(task);
        }

        public void UnSubscribe(ixroTor.Media.MediaSource.tFnOnFrame fnOnFrame, ixroTor.Media.MediaSource.tFnOnStatus fnOnstatus)
        {
            GraphTask task = new GraphTask(() =>
            {
                m_eOnFrame -= fnOnFrame;
                m_eOnStatus -= fnOnstatus;
                NextTask();
            });
            EnqueueTask(task);
        }

        /// <summary>
        /// Called on the media source's thread; a local copy avoids a race with UnSubscribe setting
        /// the list.
        /// </summary>
        private void OnFrame(ixroTor.Media.MediaFrame frame)
        {
            var eventHandler = this.m_eOnFrame;
            if (eventHandler != null)
            {
                eventHandler(frame);
            }
        }

        /// <summary>
        /// Caches the error flag and message for getError and getStatusMessage before passing them
        /// to subscribers.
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
        /// Returns Guid.Empty once the source is released or if it never existed; SecondaryType and
        /// PrivateData follow the same rule with Guid.Empty and null.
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

        /// <summary>
        /// Runs the task immediately on the caller's thread, outside the lock, when the queue is
        /// idle; otherwise stores it for NextTask. A task that never calls NextTask leaves all
        /// later tasks waiting.
        /// </summary>
        protected void EnqueueTask(GraphTask t)
        {
            GraphTask enqueuedTask = null;
            lock (m_qTasks)
            {
                if (executingTask == false)
                {
                    executingTask = true;
                    enqueuedTask = t;
                }
                else
                {
                    m_qTasks.Enqueue(t);
                }
            }
            if (enqueuedTask != null)
            {
                enqueuedTask();
            }
        }

        /// <summary>
        /// Starts the next stored task on the current thread, or marks the queue idle when none
        /// remain.
        /// </summary>
        protected void NextTask()
        {
            GraphTask t = null;
            lock (m_qTasks)
            {
                if (m_qTasks.Count == 0)
                {
                    executingTask = false;
                }
                else
                {
                    t = m_qTasks.Dequeue();
                }
            }
            if (t != null)
            {
                t();
            }
        }

        /// <summary>
        /// Drops every waiting task and marks the queue idle even if a task is still in progress;
        /// that task's later NextTask then just finds the queue empty.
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
        /// Returns -1 when there is no source, distinguishing it from a source that has delivered
        /// zero frames.
        /// </summary>
        public int GetFrameCount()
        {
            if (m_source == null)
            {
                return -1;
            }
            return m_source.getFrameCount();
        }

        /// <summary>
        /// Counts the delegates attached to the frame event, or 0 when none are.
        /// </summary>
        public int GetOnFrameSubscriberCount()
        {
            ixroTor.Media.MediaSource.tFnOnFrame frame = null;
            lock (thisLock)
            {
                frame = m_eOnFrame;
            }
            if (frame == null)
            {
                return 0;
            }
            return (frame.GetInvocationList()).Length;
        }

        private ixroTor.Core.FnOnResult m_fnStartRecordingComplete;
        private ixroTor.Core.FnOnResult m_fnStopRecordingComplete;

        /// <summary>
        /// Writes the message and stack trace to the trace listeners; the null case is logged
        /// rather than thrown.
        /// </summary>
        protected void TraceException(Exception e)
        {
            if (e == null)
            {
                System.Diagnostics.Trace.WriteLine("Exception: null");
                return;
            }
            System.Diagnostics.Trace.WriteLine("Exception: " + e.Message);
            System.Diagnostics.Trace.WriteLine(e.StackTrace);
        }
    }
}
