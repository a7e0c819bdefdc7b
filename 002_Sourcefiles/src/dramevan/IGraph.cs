/*
 * Declares what callers can do with a graph from GraphFactory: poll its status, start or stop
 * recording, shut it down or synchronize through its queue, attach frame and status callbacks, and
 * query media types, private data and counts. Dispose comes from IDisposable.
 */
using System;

namespace dramevan
{
    public interface IGraph : IDisposable
    {
        bool getError();
        void getStatusMessage(out string message);
        void setRecording(bool start, Guid sessionGuid, string pathAndFile, FnRecording cbComplete);

        void Shutdown(FnComplete fnCloseComplete);

        void Synchronize(FnComplete fnComplete);

        void Subscribe(ixroTor.Media.MediaSource.tFnOnFrame fnOnFrame, ixroTor.Media.MediaSource.tFnOnStatus fnOnstatus,
            FnCreationComplete fnComplete, EventHandler fnDisposed);

        void UnSubscribe(ixroTor.Media.MediaSource.tFnOnFrame fnOnFrame, ixroTor.Media.MediaSource.tFnOnStatus fnOnstatus);

        /// <summary>
        /// A second pair of handler methods takes the AudioCapture callback types alongside the
        /// ixroTor ones used by Subscribe.
        /// </summary>
        void AttachEventHandlers(AudioCapture.Media.MediaSource.tFnOnFrame fnOnFrame,
            AudioCapture.Media.MediaSource.tFnOnStatus fnOnstatus,
            EventHandler fnDisposed);

        void DetachEventHandlers(AudioCapture.Media.MediaSource.tFnOnFrame fnOnFrame, AudioCapture.Media.MediaSource.tFnOnStatus fnOnstatus);

        Guid PrimaryType();

        Guid SecondaryType();

        byte[] PrivateData();

        int GetFrameCount();
        int GetOnFrameSubscriberCount();
    }
}
