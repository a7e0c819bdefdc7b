/*
 * Wraps one camera's media source. The constructor can push encoder settings over ONVIF, then
 * starts asynchronous source creation, and its two callbacks report the outcome to subscribers.
 * Subscribe, UnSubscribe, recording, Shutdown, Dispose and Refresh run as GraphTasks through one
 * serial queue, and a task holds the queue until its asynchronous completion calls NextTask or
 * AbortTasks empties it. Frames and status from the source are passed on to subscriber events, and
 * the last status is kept for polling. Shutdown, Dispose and Refresh first set m_fShutdown under
 * thisLock so that late creation callbacks are ignored, then queue the close of the source.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;

using ixroTor;
using ixroTor.Core;
using ixroTor.Media;

namespace dramevan
{
  public delegate void FnShutdownComplete();

  internal class OnvifGraph : IGraph, IDisposable
  {
    protected event FnCreationComplete m_eCreationComplete;

    protected event MediaSource.tFnOnFrame m_eOnFrame;
    protected event MediaSource.tFnOnStatus m_eOnStatus;
    protected event EventHandler m_eDisposed;

    protected delegate void GraphTask();
    /// <summary>
    /// Runs t at once on the calling thread if no task holds the queue, otherwise queues it. The
    /// running task owns the queue until it, or a completion callback it started, calls NextTask or
    /// AbortTasks; a task that does neither stalls every later task.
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
      // Runs outside the lock so that other threads can enqueue while the task executes.
      if (task != null) task();
    }

    /// <summary>
    /// Hands the queue to the next waiting task and runs it on the current thread, or marks the
    /// queue idle when nothing waits.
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
      if (task != null) task();
   }

    /// <summary>
    /// Drops every waiting task and marks the queue idle, so the next EnqueueTask runs its task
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
      
    protected string m_message = "";
    private Object thisLock = new Object();
    private Queue<GraphTask> m_qTasks = new Queue<GraphTask>();

    protected Camera m_camera = null;

    protected MediaSource m_source = null;
    protected Onvif.API.OnvifAPI m_onvifAPI = null;

    /// <summary>
    /// Set by creationComplete and mediaSourceReady; Subscribe uses the source pair to answer late
    /// subscribers at once.
    /// </summary>
    protected bool m_fCreateComplete;
    protected bool m_fCreateCompleteResult;
    protected bool m_fSourceComplete;
    protected bool m_fSourceCompleteResult;
    /// <summary>
    /// Once true, the creation callbacks return without acting; PrepareShutdown sets it and
    /// ConnectToStream clears it again.
    /// </summary>
    protected bool m_fShutdown;
    protected bool m_fDisposed;

    protected FnOnResult m_fnCoCreateComplete;
    protected FnOnResult m_fnCoCreateMediasourceReady;
    protected bool m_error;
    /// <summary>
    /// True while some task owns the queue; guarded by the m_qTasks lock.
    /// </summary>
    private bool executingTask;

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

    internal OnvifGraph(Camera c, FnCreationComplete fnCreationComplete)
    {
      m_camera = c;
      m_fCreateComplete = false;
      m_fCreateCompleteResult = false;
      m_fSourceComplete = false;
      m_fSourceCompleteResult = false;
      m_fShutdown = false;

      m_eCreationComplete += fnCreationComplete;

      m_fnCoCreateComplete = new FnOnResult(this.creationComplete);
      m_fnCoCreateMediasourceReady = new FnOnResult(this.mediaSourceReady);      

      MediaManager mgr = MediaModule.GetMediaManager();
      try
      {
        //Trying to get ONVIF API
          m_onvifAPI = new Onvif.API.OnvifAPI(c.getCSharpProperty("ip"), c.getCSharpProperty("user_name"), c.getCSharpProperty("user_password"));
            // For rtsp cameras the video encoder is set from the resolution and fps properties,
            // and for ipmic the audio encoder is set; creationComplete later overwrites this
            // result.
            if (c.getCSharpProperty("type") != null && c.getCSharpProperty("type") == "rtsp")
            {
                m_fCreateCompleteResult = m_onvifAPI.SetVideoEncoderConfiguration(c.getCSharpProperty("resolution"), c.getCSharpProperty("fps"));
            } else if (c.getCSharpProperty("type") != null && c.getCSharpProperty("type") == "ipmic")
            {
                m_fCreateCompleteResult = m_onvifAPI.SetAudioEncoderConfiguration();
            }
          //Send request
          m_source = mgr.CreateMediaSourceBegin(m_camera.GetProperties(), m_fnCoCreateComplete, m_fnCoCreateMediasourceReady);
          // Status and frame events from the source go through OnStatus and OnFrame to this
          // graph's own subscribers.
          m_source.eOnStatus += new MediaSource.tFnOnStatus(this.OnStatus);
          m_source.eOnFrame += new MediaSource.tFnOnFrame(this.OnFrame);
      }
      catch (Exception e)
      {
        TraceException(e);
      }

      // A null source means creation never started, so no callback will come and the failure is
      // reported here.
      if (m_source == null)
      {
        m_message = "Graph_FailedToCreateErrorMessage";
        OnCreationComplete(false);
      }
      else
      {
        // Holds the queue so that tasks enqueued meanwhile, such as Subscribe, wait until
        // mediaSourceReady calls NextTask.
        this.executingTask = true;
        m_message = "Graph_InitializeWorkerProcessMessage";
      }
    }

    /// <summary>
    /// First completion callback of source creation. On failure it empties the queue, reports false
    /// and disposes; success is reported later by mediaSourceReady.
    /// </summary>
    private void creationComplete(Base result)
    {
      lock (thisLock)
      {
        if (!m_fShutdown)
        {          
          MediaManager mgr = MediaModule.GetMediaManager();
          m_fCreateComplete = true;
          try
          {
            m_fCreateCompleteResult = false;
            m_fCreateCompleteResult = mgr.CreateMediaSourceEnd(m_source, result);
          }
          catch (Exception e)
          {
            TraceException(e);
          }
          if (!m_fCreateCompleteResult)
          {
            AbortTasks(); // no further action on the source will occur
            OnCreationComplete(m_fCreateCompleteResult);
            Dispose();                        
          }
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
    /// Second completion callback. It copies both results under thisLock, then outside the lock
    /// raises creation complete with their AND and releases the queue held since construction or
    /// ConnectToStream. After shutdown it returns without calling NextTask.
    /// </summary>
    private void mediaSourceReady(Base result)
    {
      bool fSourceCompleteResult = false;
      bool fCreateCompleteResult = false;
      lock (thisLock)
      {
        if (!m_fShutdown)
        {
          m_fSourceComplete = true;
          try
          {
            m_fSourceCompleteResult = this.m_source.GetInitializeResult(result);
            fSourceCompleteResult = m_fSourceCompleteResult;
            fCreateCompleteResult = m_fCreateCompleteResult;

          }
          catch (Exception e)
          {
            TraceException(e);
          }
        }
        else
        {
          return;
        }
      }

      OnCreationComplete(fSourceCompleteResult && fCreateCompleteResult);
      NextTask();
    }

    /// <summary>
    /// Asks the media manager to close the source with fnCloseComplete as its callback, detaches
    /// this graph from the source and drops all subscribers. Returns false when there is no source
    /// or Close threw, and the caller must then invoke the completion itself.
    /// </summary>
    private bool DoShutdown(FnOnResult fnCloseComplete)
    {
      bool fCloseSent = false;

      if (m_source == null) return false;
      MediaManager mgr = MediaModule.GetMediaManager();

      try
      {
        mgr.Close(m_source, fnCloseComplete);
        fCloseSent = true;
      }
      catch (Exception e)
      {
        TraceException(e);
      }

      m_source.eOnStatus -= new MediaSource.tFnOnStatus(this.OnStatus);
      m_source.eOnFrame -= new MediaSource.tFnOnFrame(this.OnFrame);

      m_eOnFrame = null;
      m_eOnStatus = null;
      m_eCreationComplete = null;

      return fCloseSent;
    }

    /// <summary>
    /// Disposes and forgets the source; does nothing when the source is already null.
    /// </summary>
    private void DoShutdown_Complete()
    {
      if (m_source != null)
      {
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
    }

    /// <summary>
    /// Setting the flag under thisLock orders it against the creation callbacks. While the source
    /// is not yet ready, the queue is still held from construction and mediaSourceReady will no
    /// longer release it, so pending tasks are dropped.
    /// </summary>
    private void PrepareShutdown()
    {
      lock (thisLock)
      {
        m_fShutdown = true; // prevent further callbacks from the source
        // this should eliminate all pending tasks
        // e.g. mediaSourceReady
        if (!m_fSourceComplete)
        {
          AbortTasks();
        }
      }
    }

    /// <summary>
    /// The close runs as a queued task after earlier work; its completion disposes the source,
    /// notifies the caller and releases the queue for the following tasks.
    /// </summary>
    public void Shutdown( FnShutdownComplete fnCloseComplete )
    {
      FnOnResult closeComplete = 
        delegate( Base result )
        {
          DoShutdown_Complete();
          if (fnCloseComplete != null)
          {
            fnCloseComplete();
          }
          NextTask();
        };

      PrepareShutdown();

      GraphTask task = 
        delegate()
        {
          // When no close was sent no callback will arrive, so the completion runs directly.
          if (!DoShutdown(closeComplete)) closeComplete(null);
        };
      EnqueueTask(task);      
    }

    /// <summary>
    /// Queues a one-time teardown. The task first empties the queue and marks it idle, so it needs
    /// no NextTask. It then closes the source, blocks its own thread up to 1000 ms for the close
    /// callback and raises Disposed.
    /// </summary>
    public virtual void Dispose()
    {
      ManualResetEvent closeCompleteEvent = new ManualResetEvent(false);
      FnOnResult fnCloseComplete = delegate(Base result)
      {
        this.DoShutdown_Complete();
        // unexpectedly (not error) called through EnqueueTask
        // so no NextTask() required        
        closeCompleteEvent.Set(); 
      };

      PrepareShutdown();

      EnqueueTask(delegate()
      {
        AbortTasks();
        if (m_fDisposed) return; // only once

        m_fDisposed = true;
        bool closeSent = DoShutdown(fnCloseComplete);
        if (closeSent) closeCompleteEvent.WaitOne(1000); // wait 1 sec for everybody to shut down  

        GC.SuppressFinalize(this);
        OnDisposed();
        m_eDisposed = null;
      } );
    }

    protected void OnDisposed()
    {
      if (m_eDisposed != null)
      {
        m_eDisposed(this, new EventArgs());
      }
    }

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
    /// Queues either a start or a stop of recording; the chosen task runs after earlier queued work
    /// and releases the queue through its own completion.
    /// </summary>
    public void setRecording(bool start, Guid sessionGuid, string pathAndFile, FnRecording cbComplete)
    {
      GraphTask startMetaDataRun = null;
      GraphTask stopMetaDataRun = null;
      GraphTask metaDataRun;

      if (start)
      {
        if (startMetaDataRun == null)
        {
          startMetaDataRun =
          delegate()
          {
            _StartRecording(pathAndFile, cbComplete);
          };
        }
        metaDataRun = startMetaDataRun;
      }
      else
      {
        if (stopMetaDataRun == null)
        {
          stopMetaDataRun =
            delegate()
            {
              _StopRecording(cbComplete);
            };
        }
        metaDataRun = stopMetaDataRun;
      }
      EnqueueTask(metaDataRun);
    } // setRecording

    FnOnResult m_fnStartRecordingComplete;

    /// <summary>
    /// Creates the target directory first, and if that fails the callback gets false and the queue
    /// moves on. Otherwise it calls StartRecordingBegin, whose completion reports the End result,
    /// then continues the queue on success or empties it and disposes on failure.
    /// </summary>
    private void _StartRecording(string recordingPath, FnRecording cbComplete)
    {
      try
      {
        System.IO.FileInfo fileInf = new System.IO.FileInfo(recordingPath);
        fileInf.Directory.Create();
      }
      catch (Exception e)
      {
        TraceException(e);
        if (cbComplete != null) cbComplete(m_source, false);
        NextTask();
        return;
      }

      m_fnStartRecordingComplete = delegate(Base result)
      {
        bool startRecordingEndSucceeded = false;
        try
        {
          startRecordingEndSucceeded = m_source.StartRecordingEnd(result);
        }
        catch (Exception e)
        {
          TraceException(e);
        }
       
        if (cbComplete != null) cbComplete(m_source, startRecordingEndSucceeded);
        
        if (startRecordingEndSucceeded)
        {
          NextTask();
        }
        else
        {
          AbortTasks(); // no further action on the source will occur
          Dispose();          
        }

      };
      // With no source the callback receives null and false.
      if (m_source == null)
      {
        CompleteCallbackWithNull(cbComplete);
        return;
      }

      bool fStartRecordingBeginSucceeded = false;
      try
      {
        fStartRecordingBeginSucceeded = m_source.StartRecordingBegin(recordingPath, m_fnStartRecordingComplete);
      }
      catch (Exception e)
      {
        TraceException(e);
      }
      // If Begin failed or threw, no completion will arrive, so the callback and NextTask run
      // here.
      if (!fStartRecordingBeginSucceeded)
      {
        if (cbComplete != null) cbComplete(m_source, false);
        NextTask();
        return;
      }
    } // _StartRecording

    FnOnResult m_fnStopRecordingComplete;
    /// <summary>
    /// Same flow as _StartRecording, without the directory step.
    /// </summary>
    private void _StopRecording(FnRecording cbComplete)
    {      

      m_fnStopRecordingComplete = delegate(Base result)
      {
        bool stopRecordingEndSucceeded = false;
        try
        {
          stopRecordingEndSucceeded = m_source.StopRecordingEnd(result);
        }
        catch (Exception e)
        {
          TraceException(e);
        }

        if (cbComplete != null) cbComplete(m_source, stopRecordingEndSucceeded);

        if (stopRecordingEndSucceeded)
        {
          NextTask();
        }
        else
        {
          AbortTasks(); // no further action on the source will occur
          Dispose();
        }
      };

      if (m_source == null)
      {
        CompleteCallbackWithNull(cbComplete);
        return;
      }

      bool fStopRecordingBeginSucceeded = false;
      try
      {
        fStopRecordingBeginSucceeded = m_source.StopRecordingBegin(m_fnStopRecordingComplete);
      }
      catch (Exception e)
      {
        TraceException(e);
      }
      if (!fStopRecordingBeginSucceeded)
      {
        if (cbComplete != null) cbComplete(m_source, false);
        NextTask();
        return;
      }
    }

    private void CompleteCallbackWithNull(FnRecording cbComplete)
    {
      if (cbComplete != null) cbComplete(null, false);
      NextTask();
    }

    /// <summary>
    /// While creation is pending the queue is held, so this task waits for mediaSourceReady. A
    /// creation result or disposal that already happened is reported to the new handler at once;
    /// otherwise the handler is added to the matching event.
    /// </summary>
    public void Subscribe(MediaSource.tFnOnFrame fnOnFrame, MediaSource.tFnOnStatus fnOnstatus, FnCreationComplete fnComplete, EventHandler fnDisposed)
    {
      GraphTask task = 
        delegate()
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
        };
      EnqueueTask(task);
    }

    public void UnSubscribe(MediaSource.tFnOnFrame fnOnFrame, MediaSource.tFnOnStatus fnOnstatus)
    {
      GraphTask task =
        delegate()
        {
          m_eOnFrame -= fnOnFrame;
          m_eOnStatus -= fnOnstatus;
          NextTask();
        };
      EnqueueTask(task);
    }

    private void OnFrame(MediaFrame frame)
    { 
      if( m_eOnFrame != null )
      {
        m_eOnFrame(frame);
      }
    }

    /// <summary>
    /// Stores the latest status for getError and getStatusMessage before forwarding it.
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
    /// These getters return Guid.Empty, null or -1 while no source exists.
    /// </summary>
    public Guid PrimaryType()
    {
      if (m_source == null) return Guid.Empty;
      return m_source.PrimaryType;
    }
    public Guid SecondaryType()
    {
      if (m_source == null) return Guid.Empty;
      return m_source.SecondaryType;
    }
    public byte[] PrivateData()
    {
      if (m_source == null) return null;
      return m_source.PrivateData;
    }

    public int GetFrameCount()
    {
      if (m_source == null) return -1;
      int count = m_source.getFrameCount();
      return count;
    }

    /// <summary>
    /// Reads the delegate under thisLock and counts its invocation list; returns 0 when nobody is
    /// subscribed.
    /// </summary>
    public int GetOnFrameSubscriberCount()
    {
      MediaSource.tFnOnFrame OnFrame = null;
      lock (thisLock)
      {
        OnFrame = m_eOnFrame;
      }
      if (OnFrame == null) return 0;
      return OnFrame.GetInvocationList().Length;
    }
    /// <summary>
    /// Reconnects with two queued tasks. The first closes the current stream, and its completion
    /// disposes the source and calls NextTask, which starts the second task, ConnectToStream.
    /// Subscribers are kept because ShutdownStream, unlike DoShutdown, leaves the events alone.
    /// </summary>
    public void Refresh()
    {
      FnOnResult closeComplete =
        delegate(Base result)
        {
          DoShutdown_Complete();
          NextTask();
        };

      PrepareShutdown();

      GraphTask shutdownStreamTask =
        delegate()
        {
          if (!ShutdownStream(closeComplete)) closeComplete(null);
        };
      EnqueueTask(shutdownStreamTask);

      GraphTask connectStreamTask =
        delegate()
        {
          ConnectToStream();
          // With a null source no mediaSourceReady will release the queue, so it is released here;
          // otherwise that callback does it.
          if (m_source == null) NextTask();
        };
      EnqueueTask(connectStreamTask);
    } // Refresh

    private bool ShutdownStream(FnOnResult fnCloseComplete)
    {
      bool fCloseSent = false;

      if (m_source == null) return false;
      MediaManager mgr = MediaModule.GetMediaManager();

      try
      {
        mgr.Close(m_source, fnCloseComplete);
        fCloseSent = true;
      }
      catch (Exception e)
      {
        TraceException(e);
      }

      if (m_source != null)
      {
        m_source.eOnStatus -= new MediaSource.tFnOnStatus(this.OnStatus);
        m_source.eOnFrame -= new MediaSource.tFnOnFrame(this.OnFrame);
      }

      return fCloseSent;
    } // ShutdownStream

    /// <summary>
    /// Resets every creation flag, including m_fShutdown, so callbacks for the new source are
    /// handled again, then starts creation as the constructor does but without the ONVIF encoder
    /// step.
    /// </summary>
    private void ConnectToStream()
    {
      m_fCreateComplete = false;
      m_fCreateCompleteResult = false;
      m_fSourceComplete = false;
      m_fSourceCompleteResult = false;
      m_fShutdown = false;

      MediaManager mgr = MediaModule.GetMediaManager();
      try
      {
        m_source = mgr.CreateMediaSourceBegin(m_camera.GetProperties(), m_fnCoCreateComplete, m_fnCoCreateMediasourceReady);
        m_source.eOnStatus += new MediaSource.tFnOnStatus(this.OnStatus);
        m_source.eOnFrame += new MediaSource.tFnOnFrame(this.OnFrame);
      }
      catch (Exception e)
      {
        TraceException(e);
      }

      if (m_source == null)
      {
        m_message = "Graph_FailedToCreateErrorMessage";
        OnCreationComplete(false);
      }
      else
      {
        this.executingTask = true;
        m_message = "Graph_InitializeWorkerProcessMessage";
      }
    } // ConnectToStream
  }
}
