using System;
using System.Collections.Generic;
using PrivoVio.Helpers;
using Dramevan.Storage;

#if __IOS__
using System.Windows;
#else
using System.Windows.Browser;
using PrivoVio.Model;
#endif

namespace PrivoVio.Feed.Playback
{
  public class MediaSample
  {
    public MediaSample(Dramevan.Storage.Sample sample, byte[] frameData, bool isFirst)
    {
      Sample = sample;
      FrameData = frameData;
      IsFirst = isFirst;
      IsReady = true;
    }

    public Dramevan.Storage.Sample Sample { get; private set; }
    public byte[] FrameData { get; set; }
    public bool IsFirst { get; private set; }
    public bool IsReady { get; set; }
  }

  public class MediaSampleQueue
  {
    public delegate void tOnMediaSample(MediaSample mediaSample);
    public delegate MediaSample tOnPreProcess(MediaSample sample);
    public delegate MediaSample tOnPostProcess(MediaSample sample);
    public delegate void tOnFlushProcess();
    public delegate void tOnBufferingProgress(double bufferingProgress);

    // used for storing the stream type
    protected MediaType _type;

    // declaring delegate
    protected tOnPreProcess _fnOnPreProcess;
    protected tOnPostProcess _fnOnPostProcess;
    protected tOnFlushProcess _fnOnFlushProcess;
    protected tOnMediaSample _fnOnMediaSample;
    protected tOnBufferingProgress _fnOnBufferingProgress;

    // count of enqueued items
    protected int _cEnqueued;

    // count of dequeued items
    protected int _cDequeued;

    // state indicates that a dequeue occurred on an empty queue. 
    // When in this state, an enqueue will immediately invoke the _fnOnMediaSample callback
    protected bool _isBuffering;

    // indicates whether the queue has been started
    protected bool _started;

    // data queue
    protected Queue<MediaSample> _samples = new Queue<MediaSample>();

    // object used to lock sample queue feeding information
    private Object _locker = new Object();

    public MediaSampleQueue(MediaType type, tOnMediaSample onMediaSample, tOnBufferingProgress onBufferingProgress)
    {
      _type = type;
      _fnOnMediaSample = onMediaSample;
      _fnOnBufferingProgress = onBufferingProgress;
    }

    protected void _Feed(MediaSample sample)
    {
      // bookkeeping...
      _cDequeued++;

      // feed
      _fnOnMediaSample(sample);
    }

    public MediaType Type
    {
      get { return _type; }
    }

    /// <summary>
    /// Gets the Count, just for diagnostics
    /// </summary>
    public int Count
    {
      get { return _samples.Count; }
    }

    /// <summary>
    /// Gets the number of times a sample was enqueued. Just for diagnostics
    /// </summary>
    public int Enqueued
    {
      get { return _cEnqueued; }
    }

    /// <summary>
    /// Gets the number of times a sample was extracted from the queue. Just for diagnostics
    /// </summary>
    public int Dequeued
    {
      get { return _cDequeued; }
    }

    /// <summary>
    /// Contains information on whether a feed occured while buffering, just for diagnostics
    /// </summary>
    public bool IsBuffering
    {
      get { return _isBuffering; }
    }

    public bool Started
    {
      get { return _started; }
    }

    public string Status
    {
      get { return "started: " + _started + ", buffering: " + _isBuffering; }
    }

    public void Start()
    {
      this._started = true;
    }

    public void Stop()
    {
      this._started = false;
    }

    /// <summary>
    /// Sets the callbacks used to process incoming and outgoing samples
    /// 
    /// PreProcess is called as part of Enqueue.
    /// PostProcess is called as part of Enqueue() or Dequeue().
    /// FlushProcess is called within the context of Flush()
    /// 
    /// </summary>
    public void SetProcessFn(tOnPreProcess preProcess, tOnPostProcess postProcess, tOnFlushProcess flushProcess)
    {
      _fnOnPreProcess = preProcess;
      _fnOnPostProcess = postProcess;
      _fnOnFlushProcess = flushProcess;
    }

    /// <summary>
    /// Enqueues a sample. This call will result in a feed via the _fnOnMediaSample callback should a dequeue operation occured
    /// while the queue was empty
    /// </summary>
    /// 
    /// <remarks>
    /// Inspired by the SL3 sample: handling streams with no data.
    /// </remarks>
    /// 
    /// <returns>Number of enqueues since start or -1 if not active</returns>
    public int Enqueue(MediaSample sample)
    {

      if (null != _fnOnPreProcess)
      {
        sample = _fnOnPreProcess(sample);
      }

      int cEnqueued;

      lock (_locker)
      {
        // if not started just return failure

        if (!_started)
        {
          return -1;
        }

        // record enqueue count in order to return it later

        cEnqueued = _cEnqueued;

        // bookkeeping...
        _cEnqueued++;

        // first, assume that no dequeue had occured while queue empty..

        if (!_isBuffering)
        {

          // then queue as usual...
          _samples.Enqueue(sample);

          // and ok...
          return cEnqueued;
        }

        // ok, dequeue had occured while the queue was empty, clear the flag
        _isBuffering = false;

      }

      // apply post process
      if (null != _fnOnPostProcess)
      {
        sample = _fnOnPostProcess(sample);
      }

      _Feed(sample);

      return cEnqueued;
    }

    public void Dequeue()
    {

      // note: we can not call the feed callback while holding the lock therefore
      //       we create a local variable to store the extracted sample object

      MediaSample sample = null;

      lock (_locker)
      {

        // If your MediaElement has MediaStreamSource as the source, but there is
        // no data available, return null, not a MediaStreamSample. mediaElement
        // will buffer while no sample is available, and such let the MediaStreamSource
        // know that there is a new sample available for playback.

        if (_samples.Count == 0)
        { //queue is empty return null, user should implement an event based
          // mechanism to check to see if the queue is non-empty.

          // call the buffering callback. if an enqueue now will result in 
          // an immediate feed...

          if (null != _fnOnBufferingProgress)
          {
            _fnOnBufferingProgress(0.0);
          }

          _isBuffering = true;
          return;
        }

        // return MediaStreamSample object being dequeued

        sample = _samples.Dequeue();

      } // lock

      // feed
      if (null != _fnOnPostProcess)
      {
        sample = _fnOnPostProcess(sample);
      }

      _Feed(sample);
    }

    /// <summary>
    /// Clear all media samples in the queue
    /// </summary>
    public int Flush()
    {
      int cRc = 0;

      lock (_locker)
      {
        _cEnqueued = 0;
        _cDequeued = 0;

        // indicate the number of samples being removed from the queue
        cRc = _samples.Count;
        _samples.Clear();
      }

      if (null != _fnOnFlushProcess)
      {
        _fnOnFlushProcess();
      }

      return cRc;
    }
  }

}
