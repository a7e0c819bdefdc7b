// Stand-in for Silverlight's MediaElement (members WPF's lacks: a MediaStreamSource as source, CurrentState and its
// event, LogReady, rendering statistics). The players of PrivoVio name it "MediaElement" in namespaces under PrivoVio,
// where this class is found before WPF's System.Windows.Controls.MediaElement.
using System;
using System.Windows;
using System.Windows.Media;

namespace PrivoVio
{
    public class MediaElement : System.Windows.Controls.MediaElement
    {
        private MediaElementState currentState = MediaElementState.Closed;

        public MediaElement()
        {
            MediaOpened += (s, e) => SetState(AutoPlay ? MediaElementState.Playing : MediaElementState.Paused);
            MediaEnded += (s, e) => SetState(MediaElementState.Paused);
            MediaFailed += (s, e) => SetState(MediaElementState.Closed);
        }

        public event RoutedEventHandler CurrentStateChanged;
        public event LogReadyRoutedEventHandler LogReady;

        public MediaStreamSource StreamSource { get; private set; }
        public bool AutoPlay { get; set; }
        public TimeSpan BufferingTime { get; set; }
        public double RenderedFramesPerSecond { get; set; }
        public double DroppedFramesPerSecond { get; set; }

        public MediaElementState CurrentState
        {
            get { return currentState; }
        }

        public void SetSource(MediaStreamSource mediaStreamSource)
        {
            StreamSource = mediaStreamSource;
            SetState(MediaElementState.Opening);
            mediaStreamSource.Open();
        }

        public new void Play()
        {
            base.Play();
            SetState(MediaElementState.Playing);
        }

        public new void Pause()
        {
            base.Pause();
            SetState(MediaElementState.Paused);
        }

        public new void Stop()
        {
            base.Stop();
            SetState(MediaElementState.Stopped);
        }

        public void RequestLog()
        {
            var handler = LogReady;
            if (handler != null)
                handler(this, new LogReadyRoutedEventArgs { Log = currentState.ToString(), LogSource = LogSource.RequestLog });
        }

        private void SetState(MediaElementState state)
        {
            if (currentState == state)
                return;
            currentState = state;
            var handler = CurrentStateChanged;
            if (handler != null)
                handler(this, new RoutedEventArgs());
        }
    }
}
