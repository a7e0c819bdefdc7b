namespace dramevan
{
    using System;

    // The rest of Graph (missing from the checkout): the ixroTor graph delivers its frames through
    // Subscribe; the audio-capture event handlers are CaptureGraph's and do nothing here, as in DirectoryGraph.
    internal partial class Graph
    {
        public void AttachEventHandlers(AudioCapture.Media.MediaSource.tFnOnFrame fnOnFrame,
            AudioCapture.Media.MediaSource.tFnOnStatus fnOnstatus, EventHandler fnDisposed)
        {
        }

        public void DetachEventHandlers(AudioCapture.Media.MediaSource.tFnOnFrame fnOnFrame, AudioCapture.Media.MediaSource.tFnOnStatus fnOnstatus)
        {
        }
    }
}
