/*
 * Hosts a MediaElement fed by an HttpMediaStreamSource and, when the template has a DataGrid,
 * shows a live table of player and queue statistics. Start opens the source asynchronously, and
 * the completion is moved to the UI thread, where per-queue rows are added and the source is
 * attached. MediaOpened then starts both the source and the element. A one-second timer raises
 * change notices on the polled rows, and discontinuities from the source move the element's
 * position.
 */
using System;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Ink;
using System.Dynamic;
using Dramevan.Utilities;

using AssemblyMedia = System.Windows.Media.MediaStreamDescription;
using AssemblyPlayer = System.Windows.Media._MediaStreamDescription;
using System.Windows.Media;

namespace PrivoVio.Feed.Live
{
  public class LivePlayer : Control
  {
    protected MediaElement _mediaElement;
    protected DispatcherTimer _timer;
    protected DataGrid _dataGrid;
    protected Feed.Live.Observer _properties = new Observer();
    protected HttpMediaStreamSource _source = new HttpMediaStreamSource();

    public LivePlayer()
    {
      DefaultStyleKey = typeof(LivePlayer);
    }

    public override void OnApplyTemplate()
    {
      // _mediaElement is used without a null check here and in later handlers, so the template
      // must supply a MediaElement named "MediaElement".
      _mediaElement = GetTemplateChild("MediaElement") as MediaElement;

      _mediaElement.RequestLog();
      _mediaElement.LogReady += new LogReadyRoutedEventHandler(_mediaElement_LogReady);
      _mediaElement.MediaOpened += new RoutedEventHandler(_mediaElement_MediaOpened);
      _mediaElement.MediaEnded += new RoutedEventHandler(_mediaElement_MediaEnded);
      _mediaElement.MediaFailed += new EventHandler<ExceptionRoutedEventArgs>(_mediaElement_MediaFailed);

      _source.eOnDiscontinuity += _eOnDiscontinuity;

      // The statistics rows and the refresh timer are set up only when the template has a
      // DataGrid.
      _dataGrid = GetTemplateChild("DataGrid") as DataGrid;
      if (null != _dataGrid)
      {
        _properties.Add(new NameValueObserver<string>("MediaElement.CurrentState", delegate()
          {
            return _mediaElement.CurrentState.ToString();
          })
        );
        _properties.Add(new NameValueObserver<string>("MediaElement.Position", delegate()
        {
          return _mediaElement.Position.ToString();
        })
        );
        _properties.Add(new NameValueObserver<string>("MediaElement.Framerate", delegate()
        {
          return _mediaElement.RenderedFramesPerSecond.ToString();
        })
        );
        _properties.Add(new NameValueObserver<string>("MediaElement.NaturalVideoWidth", delegate()
        {
          return _mediaElement.NaturalVideoWidth.ToString();
        })
        );
        _properties.Add(new NameValueObserver<string>("MediaElement.NaturalVideoHeight", delegate()
        {
          return _mediaElement.NaturalVideoHeight.ToString();
        })
        );
        _dataGrid.ItemsSource = _properties;

        _timer = new DispatcherTimer();
        _timer.Interval = new TimeSpan(0, 0, 1);
        _timer.Tick += new EventHandler(_timer_Tick);
        _timer.Start();
      }

      base.OnApplyTemplate();
    }

    protected void _eOnDiscontinuity(System.Windows.Media.MediaStreamType type, long time)
    {
      // The source raises this off the UI thread, so the seek is posted to the Dispatcher; the
      // stream type argument is dropped.
      Dispatcher.BeginInvoke(new Action<long>(_uiOnDiscontinuity), time);
    }

    protected void _uiOnDiscontinuity(long time)
    {
      // TimeSpan(long) counts 100-ns ticks, so for example 10,000,000 seeks to 00:00:01.
      var t = new System.TimeSpan(time);
      _mediaElement.Position = t;
    }

    protected void _timer_Tick(object sender, EventArgs e)
    {
      // Only NameValueObserver rows have Observer set, so settable rows are skipped; their setter
      // already raises the change.
      foreach (NameBase item in _properties)
      {
        if (item.Observer)
        {
          item.Updated("Value");
        }
      }
    }

    protected void _mediaElement_LogReady(object sender, LogReadyRoutedEventArgs e)
    {
    }

    protected void _mediaElement_MediaOpened(object sender, RoutedEventArgs e)
    {
      _source.Play();
      _mediaElement.Play();
    }

    protected void _mediaElement_MediaEnded(object sender, RoutedEventArgs e)
    {
    }

    protected void _mediaElement_MediaFailed(object sender, ExceptionRoutedEventArgs e)
    {
    }

    /// <summary>
    /// The delegates capture msq, so each row reads the live counters at refresh time. Observer.Add
    /// ignores a name already present, so a second queue of the same type adds no rows.
    /// </summary>
    protected void _QueueObserver(MediaStreamQueue msq)
    {
      _properties.Add(new NameValueObserver<string>("Queue." + msq.Type.ToString() + ".Count", delegate()
        {
          return msq.Count.ToString();
        })
      );
      _properties.Add(new NameValueObserver<string>("Queue." + msq.Type.ToString() + ".Enqueued", delegate()
        {
          return msq.Enqueued.ToString();
        })
      );
      _properties.Add(new NameValueObserver<string>("Queue." + msq.Type.ToString() + ".Dequeued", delegate()
        {
          return msq.Dequeued.ToString();
        })
      );
    }

    protected void _BeginOpen_Complete(IAsyncResult result)
    {
      // Runs on whatever thread completes the open, so the rest is posted to the UI thread, where
      // the element and the bound collection may be touched.
      Dispatcher.BeginInvoke(new AsyncCallback(_uiSetSource), result);
    }

    protected void _uiSetSource(IAsyncResult result)
    {
      try
      {
        // EndOpen rethrows a failed open, which skips the queue rows and SetSource and lands in
        // the catch.
        _source.EndOpen(result);

        foreach (MediaStreamQueue q in _source.Queues)
        {
          if (null != q)
          {
            _QueueObserver(q);
          }
        }

        _mediaElement.SetSource(_source);
        _properties.Get<String>("State").Value = "Connected";

      }
      catch (Exception ex)
      {
        Dispatcher.BeginInvoke(delegate()
          {
            Exception eOrig = AsyncException.GetOriginal(ex);
            _properties.Get<String>("State").Value = "Failed: " + eOrig.Message;
          }
        );

      }
    }

    public void Start(string source)
    {
      _properties.Get<String>("Source").Value = source;
      _properties.Get<String>("State").Value = "Connection";
      // "State" is set before opening so the grid shows progress; the result arrives in
      // _BeginOpen_Complete.
      _source.BeginOpen(new Uri(source), _BeginOpen_Complete, null);
    }

    public void Download(string source)
    {
      _properties.Get<String>("Source").Value = source;
      _mediaElement.Source = new Uri(source);
    }

    public void Stop()
    {
      _source.Close();
    }
  }
}
