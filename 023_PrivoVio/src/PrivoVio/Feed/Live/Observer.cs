using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace PrivoVio.Feed.Live
{
  public class Observer : ObservableCollection<Object>
  {
    /// <summary>
    /// Names must be unique. A duplicate is rejected with false and the collection is left
    /// unchanged. Each element is cast to NameBase, so the collection must hold only NameBase
    /// items.
    /// </summary>
    public bool Add(NameBase item)
    {
      foreach (NameBase nb in this)
      {
        if (item.Name == nb.Name)
        {
          return false;
        }
      }
      base.Add(item);
      return true;
    }

    /// <summary>
    /// An unknown name creates and adds an entry holding default(TYPE). An existing name with a
    /// different type, or an observer entry, gives null and adds nothing.
    /// </summary>
    public NameValue<TYPE> Get<TYPE>(string name)
    {
      foreach (NameBase nb in this)
      {
        if (name == nb.Name)
        {
          return nb as NameValue<TYPE>;
        }
      }

      var nv = new NameValue<TYPE>(name);
      Add(nv);
      return nv;
    }

    /// <summary>
    /// Unlike Get, this never creates an entry. It returns null when the name is missing or the
    /// entry is not an observer of TYPE.
    /// </summary>
    public NameValueObserver<TYPE> GetObserver<TYPE>(string name)
    {
      foreach (NameBase nb in this)
      {
        if (name == nb.Name)
        {
          return nb as NameValueObserver<TYPE>;
        }
      }

      return null;
    }
  }

  /// <summary>
  /// Buffers samples between a producer calling Enqueue and a consumer calling Dequeue. If Dequeue
  /// finds the queue empty, the next Enqueue delivers its sample directly.
  /// </summary>
  public class MediaStreamQueue
  {
    public delegate void tReportGetSampleCompleted(MediaStreamSample mediaStreamSample);
    public delegate void tReportBuffering(double bufferingProgress);

    // used for storing the stream type
    protected MediaStreamType _type;

    // calback used to route samples
    protected tReportGetSampleCompleted _fnFeed;

    // callback used to report buffering
    protected tReportBuffering _fnBuffering;

    // count of enqueued items
    protected int _cEnqueued;

    // count of dequeued items
    protected int _cDequeued;

    // state indicates that a dequeue occurred on an empty queue. 
    // When in this state, an enqueue will immediately invoke the _fnFeed callback
    protected bool _pending;

    // indicates whether the queue has been started
    protected bool _started;

    // data queue
    protected Queue<MediaStreamSample> _samples = new Queue<MediaStreamSample>();

    public MediaStreamQueue(MediaStreamType type, tReportGetSampleCompleted feed, tReportBuffering buffering)
    {
      _type = type;
      _fnFeed = feed;
      _fnBuffering = buffering;
    }

    /// <summary>
    /// Always called outside the lock, so the callback can re-enter the queue without deadlock.
    /// </summary>
    protected void _Feed(MediaStreamSample sample)
    {
      // bookkeeping...
      _cDequeued++;

      // feed
      _fnFeed(sample);
    }

    public MediaStreamType Type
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
    public bool Pending
    {
      get { return _pending; }
    }

    public bool Started
    {
      get { return _started; }
    }

    public string Status
    {
      get { return "started: " + _started + ", pending: " + _pending; }
    }

    /// <summary>
    /// Started only gates Enqueue. Dequeue still drains remaining samples after Stop, and neither
    /// call clears the queue or the pending flag.
    /// </summary>
    public void Start()
    {
      this._started = true;
    }

    public void Stop()
    {
      this._started = false;
    }
    /// <summary>
    /// Enqueues a sample. This call will result in a feed via the _fnFeed callback should a dequeue operation occured
    /// while the queue was empty
    /// </summary>
    /// 
    /// <remarks>
    /// Inspired by the SL3 sample: handling streams with no data.
    /// </remarks>
    /// 
    /// <returns>Number of enqueues since start or -1 if not active</returns>
    public int Enqueue(MediaStreamSample sample)
    {
      // if not started just return failure

      if (!this._started)
      {
        // The sample is dropped and the enqueue count is not advanced.
        return -1;
      }

      // Holds the count before the increment, so the first enqueue after construction returns 0.
      int cEnqueued;

      lock (this)
      {
        // record enqueue count in order to return it later

        cEnqueued = _cEnqueued;

        // bookkeeping...
        _cEnqueued++;

        // first, assume that no dequeue had occured while queue empty..

        if (!this._pending)
        {

          // then queue as usual...
          _samples.Enqueue(sample);

          // and ok...
          return cEnqueued;
        }

        // ok, dequeue had occured while the queue was empty, clear the flag
        this._pending = false;
      }

      // feed the sample immediately...
      _Feed(sample);

      // On the pending path the sample skips the queue and goes straight to the callback.
      return cEnqueued;
    }

    public void Dequeue()
    {

      // note: we can not call the feed callback while holding the lock therefore
      //       we create a local variable to store the extracted sample object

      MediaStreamSample sample = null;

      lock (this)
      {

        // If your MediaElement has MediaStreamSource as the source, but there is
        // no data available, return null, not a MediaStreamSample. MediaElement
        // will buffer while no sample is available, and such let the MediaStreamSource
        // know that there is a new sample available for playback.

        if (_samples.Count == 0)
        { // queue is empty: mark as pending so that the next enqueue feeds immediately

          // This is a flag, not a counter. Several dequeues on an empty queue are all answered by
          // one later enqueue.
          _pending = true;
          return;
        }

        // return MediaStreamSample object being dequeued

        sample = _samples.Dequeue();
      } // lock

      // feed
      _Feed(sample);
    }
  }

}
