/*
 * Streams audio samples from a graph, picked by numeric id, to an HTTP client as command-tagged
 * binary packets. Connect stores the HttpResponseStreamer, finds the graph through
 * ISimulationManager and calls SubscribeSource, which attaches OnFrame, onStatusHandler and
 * _GraphDisposed and then queues the open-media packet at once. OnFrame turns each native sample
 * into a packet with a 24-byte header. Failures are logged to ELMAH with the graph's status and
 * sent to the client as an error message, and the completion of that message closes the stream.
 * Frame writes are serialized by locking on the instance.
 */
using System;
using System.IO;
using System.Web.Hosting;
using Unity;
using Polenter.Serialization;
using jalderia.multimedia.foundation.core;
using dramevan;
using ixroTor.Media;
using PrivoVio.Feed;
using PrivoVio.Feed.Live;
using Elmah;
using Dramevan.Shared;
using Dramevan.Web.Helpers;
using System.Text;
using static AudioCapture.Media.MediaSource;


namespace Dramevan.Web.Feed
{
    public class CaptureStream : IStreamSource
    {
        protected HttpResponseStreamer _streamer;
        protected AsyncCallback _acBeginWrite_Complete;
        protected SharpSerializer _serializer;
        protected IGraph _graph;
        /// <summary>
        /// Counts frames given to onFrameHandler, including frames dropped when the queue is full.
        /// </summary>
        protected int _cFrames;
        protected ErrorLog _errorLogAccess;
        /// <summary>
        /// Command byte for packets from onFrameHandler; _MediaSourceReady sets it to
        /// ReportAudioSample.
        /// </summary>
        private LiveCommands _sampleType;
        private HostingEnvironmentLifecycleObserver _hostingEnvironmentLifecycleObserver;

        public CaptureStream()
        {
            _errorLogAccess = ErrorLog.GetDefault(System.Web.HttpContext.Current);
        }

        /// <summary>
        /// The immediate flag is ignored; any host shutdown just runs Close.
        /// </summary>
        private void _hostingEnvironmentLifecycleObserver_Shutdown(bool immediate)
        {
            Close();
        }

        protected void onFrameHandler(ixroTor.Media.MediaFrame frame)
        {
            _cFrames++;
            lock (this)
            {
                try
                {
                    // Once more than 200 writes are still queued, the stream is closed and this
                    // frame is dropped rather than letting the queue grow.
                    if (_streamer.QueueCount > 200)
                    {
                        Close();
                        return;
                    }

                    // Layout, in BitConverter's machine byte order: bytes 0-7 payload length, 8-15
                    // time, 16-19 type, 20-23 index, then the payload; a 1000-byte frame gives a
                    // 1024-byte packet.
                    byte[] data = new byte[24 + frame.Data.Length];

                    Array.Copy(BitConverter.GetBytes((Int64)frame.Data.Length), 0, data, 0, 8);
                    Array.Copy(BitConverter.GetBytes((Int64)frame.Time), 0, data, 8, 8);
                    Array.Copy(BitConverter.GetBytes((uint)frame.Type), 0, data, 16, 4);
                    Array.Copy(BitConverter.GetBytes((uint)frame.Index), 0, data, 20, 4);
                    Array.Copy(frame.Data, 0, data, 24, frame.Data.Length);

                    // Starting the write inside the lock keeps concurrent frames from interleaving
                    // the queue check and the write.
                    _streamer.BeginWrite((byte)_sampleType, data, _acBeginWrite_Complete, null);
                }
                catch (Exception ex)
                {
                    _Error(ex);
                }
            }
        }

        /// <summary>
        /// Builds the open-media payload: 16-byte audio type GUID, 16-byte PCM subtype GUID, then
        /// any private data; 10 bytes of private data give 42 bytes. Exceptions are logged and
        /// reported as a start failure.
        /// </summary>
        protected void _MediaSourceReady()
        {
            try
            {
                byte[] type = null;
                byte[] subType = null;
                byte[] privateData = null;

                _sampleType = LiveCommands.ReportAudioSample;

                type = ixroTor.Media.MediaTypes.guidMediaType_Audio.ToByteArray();
                subType = ixroTor.Media.MediaTypes.guidMediaSubType_PCMAudio.ToByteArray();
                privateData = _graph.PrivateData();
                var hex = new StringBuilder(privateData == null ? 0 : privateData.Length * 2);
                foreach (byte b in privateData ?? new byte[0])
                    hex.AppendFormat("{0:x2}", b);
                hex.ToString();
                byte[] data = null;

                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(type, 0, type.Length);
                    ms.Write(subType, 0, subType.Length);
                    // With null private data the payload is just the two GUIDs, 32 bytes.
                    if (privateData != null)
                        ms.Write(privateData, 0, privateData.Length);
                    data = ms.ToArray();
                }

                _streamer.BeginWrite((byte)LiveCommands.ReportOpenMediaCompleted, data, new AsyncCallback(_SendOpenMedia_Complete), null);
            }
            catch (Exception ex)
            {
                _LogAndWriteError(ex, "Stream could not be started");
            }
        }
       /// <summary>
       /// Only disposal of the graph being streamed ends the stream; events from other graphs are
       /// ignored.
       /// </summary>
       protected void _GraphDisposed(object sender, EventArgs e)
        {
            if (sender != _graph) return;
            Close();
        }

        /// <summary>
        /// A non-numeric source makes int.Parse throw, which is logged and reported as a connection
        /// error. If FindGraph returns null, SubscribeSource returns and nothing is sent.
        /// </summary>
        public void Connect(string source, HttpResponseStreamer streamer)
        {
            try
            {
                _streamer = streamer;
                ISimulationManager simulationManager = Bootstrapper.Container.Resolve<ISimulationManager>();
                _graph = simulationManager.FindGraph(int.Parse(source));
                SubscribeSource();
            }
            catch (Exception ex)
            {
                _LogAndWriteError(ex, AppResources.GraphStream_ConnectingToStreamErrorMessage);
            }
        }

        /// <summary>
        /// Detaches OnFrame and onStatusHandler from the graph; _graph and the streamer are left as
        /// they are, so repeat calls detach again.
        /// </summary>
        public void Close()
        {
            if (_graph == null) return;
            _graph.DetachEventHandlers(OnFrame, onStatusHandler);
        }

        /// <summary>
        /// Handlers are attached first, then the open-media packet is queued; with no graph neither
        /// happens.
        /// </summary>
        protected void SubscribeSource()
        {
            if (_graph == null) return;
            _graph.AttachEventHandlers(OnFrame, onStatusHandler, _GraphDisposed);
            _MediaSourceReady();
        }
        protected void UnsubscribeSource()
        {
            if (_graph == null) return;
            _graph.UnSubscribe(onFrameHandler, onStatusHandler);
        }

        protected void _Error(Exception exception)
        {
            if (!_streamer.Closing)
            {
            }
            Close();
        }

        /// <summary>
        /// Logging comes first so the entry records the graph status at failure time; the client
        /// message follows, and its completion closes the stream.
        /// </summary>
        protected void _LogAndWriteError(Exception exception, string clientMessage)
        {
            _LogError(exception);
            _SendErrorMessage(clientMessage);
        }

        /// <summary>
        /// The ELMAH entry keeps the exception's details but its message is the graph's status
        /// text, empty unless the graph reports an error.
        /// </summary>
        protected void _LogError(Exception ex)
        {
            Error error = new Error(ex);
            error.Time = DateTime.UtcNow;
            error.Type = "Live stream error";
            error.Message = "Graph status: " + GetGraphStatus();
            _errorLogAccess.Log(error);
        }

        /// <summary>
        /// If the error write cannot even start, _Error closes the stream directly.
        /// </summary>
        protected void _SendErrorMessage(string message)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(message);
            try
            {
                _streamer.BeginWrite((byte)LiveCommands.ReportErrorMessage, data, new AsyncCallback(_SendErrorMessageComplete), null);
            }
            catch (Exception ex)
            {
                _Error(ex);
            }
        }

        /// <summary>
        /// Flushes the error message to the client and closes the stream; failures here are only
        /// logged, since reporting them would start another write on the same stream.
        /// </summary>
        protected void _SendErrorMessageComplete(IAsyncResult result)
        {
            try
            {
                _streamer.EndWrite(result);
                _streamer.Flush();
                Close();
            }
            catch (Exception ex)
            {
                _LogError(ex);
            }
        }

        protected void _SendOpenMedia_Complete(IAsyncResult result)
        {
            try
            {
                _streamer.EndWrite(result);
            }
            catch (Exception ex)
            {
                _LogAndWriteError(ex, AppResources.GraphStream_OpeningStreamErrorMessage);
            }
        }

    	/// <summary>
    	/// Only error statuses are acted on; the graph's message goes to the client and code is not
    	/// used.
    	/// </summary>
    	private void onStatusHandler(bool error, uint code, string message)
        {
            if (error)
                _LogAndWriteError(new ApplicationException(AppResources.GraphStream_MediaSourceErrorMessage), message);
        }

        protected string GetGraphStatus()
        {
            string strMessage = string.Empty;
            if (_graph == null) return strMessage;
            //set in case we don't get the value in this call
            if (_graph.getError())
                _graph.getStatusMessage(out strMessage);

            return strMessage;
        }

        /// <summary>
        /// Receives a batch of native samples and queues one ReportAudioSample packet per non-empty
        /// sample, with the type field fixed at 1 and time and index taken from each sample's
        /// header.
        /// </summary>
        public unsafe void OnFrame(Interop.Core.BaseInterface payload)
        {
			IMediaSamples mediaSamples = (IMediaSamples)(object)payload;

            // The sample count is read once before the loop.
            for (uint i = mediaSamples.SampleCount(), index = 0; index < i; ++index)
            {
                uint dwHeaderSize = 0;
                IntPtr headerPointer = IntPtr.Zero;

                // These native calls sit outside the try below, so an exception from them leaves
                // OnFrame and skips the rest of the batch.
                AudioCapture.Core.Base.ThrowFailed(mediaSamples.GetHeader(index, out dwHeaderSize, out headerPointer));
                tMFSampleHeader header = (tMFSampleHeader)System.Runtime.InteropServices.Marshal.PtrToStructure(headerPointer, typeof(tMFSampleHeader));
				
				uint dwSize = 0;
				
				// The first Copy passes a null buffer with dwSize 0; the dwSize it returns sizes
				// the buffer for the second Copy. Samples reporting 0 are skipped.
				AudioCapture.Core.Base.ThrowFailed(mediaSamples.Copy(index, ref dwSize, null));
                
				if (dwSize != 0)
                {
                    byte[] data = new byte[dwSize];
					// fixed pins the array so its address stays valid while native code writes
					// into it.
					fixed (byte* pin = data)
                    {
                        AudioCapture.Core.Base.ThrowFailed(mediaSamples.Copy(index, ref dwSize, pin));
                    }

                    lock (this)
                    {
                        try
                        {
                            // Same 200-write limit as onFrameHandler, but this return also
                            // abandons the remaining samples of the batch.
                            if (_streamer.QueueCount > 200)
                            {
                                Close();
                                return;
                            }

                            LiveCommands lc = LiveCommands.ReportAudioSample;
                            // Same 24-byte header layout as onFrameHandler; a 4096-byte sample
                            // becomes a 4120-byte packet.
                            byte[] _data = new byte[24 + data.Length];

                            Array.Copy(BitConverter.GetBytes((Int64)data.Length), 0, _data, 0, 8);
                            Array.Copy(BitConverter.GetBytes((Int64)header.llTimestamp), 0, _data, 8, 8);
                            Array.Copy(BitConverter.GetBytes(1u), 0, _data, 16, 4);
                            Array.Copy(BitConverter.GetBytes((uint)header.dwStreamIndex), 0, _data, 20, 4);
                            Array.Copy(data, 0, _data, 24, data.Length);

                            _streamer.BeginWrite((byte)lc, _data, _acBeginWrite_Complete, null);
                        }
                        catch (Exception ex)
                        {
                            _Error(ex);
                        }
                    }
                }
            }
		}
    }
}
