/*
 * Streams a graph's video or audio frames to an HTTP client as command-tagged binary packets, for
 * the graph whose numeric id Connect receives. Connect subscribes onFrameHandler, onStatusHandler,
 * _MediaSourceReady and _GraphDisposed; when the graph reports readiness, _MediaSourceReady picks
 * the sample command from the primary media type and queues the open-media packet. Each frame then
 * becomes a packet with a 24-byte header, written under a lock. Errors are logged to ELMAH and
 * sent to the client before the stream closes, and Close also runs on graph disposal, host
 * shutdown or a backed-up write queue.
 */
using System;
using System.IO;
using System.Web.Hosting;
using Unity;
using Polenter.Serialization;
using dramevan;
using ixroTor.Media;
using PrivoVio.Feed.Live;
using Elmah;
using Dramevan.Shared;
using Dramevan.Web.Helpers;

namespace Dramevan.Web.Feed
{
    public class GraphStream : IStreamSource
    {
        protected HttpResponseStreamer _streamer;
        /// <summary>
        /// Created once in the constructor and reused for every frame write.
        /// </summary>
        protected AsyncCallback _acBeginWrite_Complete;
        protected SharpSerializer _serializer;
        protected IGraph _graph;
        /// <summary>
        /// Counts frames received, including those dropped when the queue is full.
        /// </summary>
        protected int _cFrames;
        protected ErrorLog _errorLogAccess;
        /// <summary>
        /// Command byte for frame packets, chosen in _MediaSourceReady; until then it holds the
        /// default LiveCommands value.
        /// </summary>
        private LiveCommands _sampleType;
        private HostingEnvironmentLifecycleObserver _hostingEnvironmentLifecycleObserver;

        /// <summary>
        /// The serializer is binary and size-optimized, with culture, version and public key token
        /// left out of type names. The observer registers with the host on creation, so a shutdown
        /// calls Close.
        /// </summary>
        public GraphStream()
        {
            SharpSerializerBinarySettings sharpSettings = new SharpSerializerBinarySettings();
            sharpSettings.Mode = BinarySerializationMode.SizeOptimized;
            sharpSettings.IncludeCultureInTypeName = false;
            sharpSettings.IncludeAssemblyVersionInTypeName = false;
            sharpSettings.IncludePublicKeyTokenInTypeName = false;
            _serializer = new SharpSerializer(sharpSettings);
            _errorLogAccess = ErrorLog.GetDefault(System.Web.HttpContext.Current);
            _acBeginWrite_Complete = new AsyncCallback(_BeginWrite_Complete);
            _hostingEnvironmentLifecycleObserver = new HostingEnvironmentLifecycleObserver(_hostingEnvironmentLifecycleObserver_Shutdown);
        }

        private void _hostingEnvironmentLifecycleObserver_Shutdown(bool immediate)
        {
            Close();
        }
        protected void onFrameHandler(ixroTor.Media.MediaFrame frame)
        {
            _cFrames++;
            // The lock keeps concurrent frames from interleaving the queue check and the write.
            lock (this)
            {
                try
                {
                    // More than 200 writes still queued ends the stream and drops this frame
                    // instead of growing the queue.
                    if (_streamer.QueueCount > 200)
                    {
                        Close();
                        return;
                    }

                    // Layout, in BitConverter's machine byte order: bytes 0-7 payload length, 8-15
                    // time, 16-19 type, 20-23 index, then the payload; 1000 bytes of frame data
                    // make a 1024-byte packet.
                    byte[] data = new byte[24 + frame.Data.Length];

                    Array.Copy(BitConverter.GetBytes((Int64)frame.Data.Length), 0, data, 0, 8);
                    Array.Copy(BitConverter.GetBytes((Int64)frame.Time), 0, data, 8, 8);
                    Array.Copy(BitConverter.GetBytes((uint)frame.Type), 0, data, 16, 4);
                    Array.Copy(BitConverter.GetBytes((uint)frame.Index), 0, data, 20, 4);
                    Array.Copy(frame.Data, 0, data, 24, frame.Data.Length);

                    _streamer.BeginWrite((byte)_sampleType, data, _acBeginWrite_Complete, null);
                }
                catch (Exception ex)
                {
                    _Error(ex);
                }
            }
        }

        /// <summary>
        /// Completes one frame write; a failed write closes the stream.
        /// </summary>
        protected void _BeginWrite_Complete(IAsyncResult result)
        {
            try
            {
                _streamer.EndWrite(result);
            }
            catch (Exception ex)
            {
                _Error(ex);
            }
        }

        protected void _Error(Exception exception)
        {
            if (!_streamer.Closing)
            {
            }
            Close();
        }

        /// <summary>
        /// Logs first, so the entry carries the graph status at failure time, then writes the
        /// client message, whose completion closes the stream.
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
        /// Returns the graph's status message only while the graph reports an error; otherwise, or
        /// with no graph, an empty string.
        /// </summary>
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
        /// A non-numeric source makes int.Parse throw, reported as a connection error; an unknown
        /// id is reported as device not found, and the stream closes once that message is sent.
        /// </summary>
        public void Connect(string source, HttpResponseStreamer streamer)
        {
            try
            {
                _streamer = streamer;
                ISimulationManager simulationManager = Bootstrapper.Container.Resolve<ISimulationManager>();
                _graph = simulationManager.FindGraph(int.Parse(source));
                if (_graph == null)
                {
                    _LogAndWriteError(new ApplicationException(AppResources.GraphStream_NoGraphAvailableErrorMessage), AppResources.GraphStream_DeviceNotFoundErrorMessage);
                }
                else
                {
                    SubscribeSource();
                }
            }
            catch (Exception ex)
            {
                _LogAndWriteError(ex, AppResources.GraphStream_ConnectingToStreamErrorMessage);
            }
        }

        /// <summary>
        /// Unsubscribing needs _graph, so it is cleared only afterwards; once null, repeat calls
        /// skip the graph and _GraphDisposed ignores later events. Unregistering the observer stops
        /// the host from calling back into a closed stream.
        /// </summary>
        public void Close()
        {
            UnsubscribeSource();
            if (_streamer != null)
                _streamer.Close();
            _graph = null;
            IRegisteredObject registeredObserver = (object)_hostingEnvironmentLifecycleObserver as IRegisteredObject;
            if (registeredObserver != null)
                HostingEnvironment.UnregisterObject(registeredObserver);

        }

        protected void SubscribeSource()
        {
            if (_graph == null) return;
            // _MediaSourceReady is not called here; the graph invokes it with the source and a
            // success flag.
            _graph.Subscribe(onFrameHandler, onStatusHandler, _MediaSourceReady, _GraphDisposed);
        }

        protected void UnsubscribeSource()
        {
            if (_graph == null) return;
            _graph.UnSubscribe(onFrameHandler, onStatusHandler);
        }

        /// <summary>
        /// A null graph or a false success flag is reported with the graph's status text, or the
        /// not-ready message when that text is empty. Only on success is the open-media packet
        /// built.
        /// </summary>
        protected void _MediaSourceReady(IGraph graph, bool success)
        {
            try
            {
                if (graph == null)
                {
                    string _message = GetGraphStatus();
                    if (string.IsNullOrEmpty(_message))
                        _message = AppResources.GraphStream_MediaSourceNotReadyErrorMessage;
                    _LogAndWriteError(new ApplicationException(AppResources.GraphStream_MediaSourceNullErrorMessage), _message);
                }
                else if (!success)
                {
                    string _message = GetGraphStatus();
                    if (string.IsNullOrEmpty(_message))
                        _message = AppResources.GraphStream_MediaSourceNotReadyErrorMessage;
                    _LogAndWriteError(new ApplicationException(AppResources.GraphStream_MediaSourceInitializationFailedErrorMessage), _message);
                }
                else
                {
                    // A video primary type tags frames as ReportVideoSample, audio as
                    // ReportAudioSample, and anything else as Unknown.
                    if (MediaTypes.guidMediaType_Video == _graph.PrimaryType())
                    {
                        _sampleType = LiveCommands.ReportVideoSample;
                    }
                    else if (MediaTypes.guidMediaType_Audio == _graph.PrimaryType())
                    {
                        _sampleType = LiveCommands.ReportAudioSample;
                    }
                    else
                    {
                        _sampleType = LiveCommands.Unknown;
                    }

                    byte[] data = null;

                    // Payload: 16-byte primary GUID, 16-byte secondary GUID, then the private
                    // data; 8 bytes of private data make 40 bytes.
                    using (MemoryStream ms = new MemoryStream())
                    {
                        byte[] primary = _graph.PrimaryType().ToByteArray();
                        ms.Write(primary, 0, primary.Length);
                        byte[] secondary = _graph.SecondaryType().ToByteArray();
                        ms.Write(secondary, 0, secondary.Length);
                        byte[] privateData = _graph.PrivateData();
                        ms.Write(privateData, 0, _graph.PrivateData().Length);
                        data = ms.ToArray();
                    }

                    _streamer.BeginWrite((byte)LiveCommands.ReportOpenMediaCompleted, data, new AsyncCallback(_SendOpenMedia_Complete), null);
                }
            }
            catch (Exception ex)
            {
                _LogAndWriteError(ex, "Stream could not be started");
            }
        }

        /// <summary>
        /// Only disposal of the graph being streamed ends the stream.
        /// </summary>
        protected void _GraphDisposed(object sender, EventArgs e)
        {
            if (sender != _graph) return;
            Close();
        }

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
        /// Flushes the error message and closes the stream; failures are only logged, since
        /// reporting them would start another write on the same stream.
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

        /// <summary>
        /// A failure to finish the open-media write is logged and reported as an opening error.
        /// </summary>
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
    }
}
