/*
 * Streams live samples from a directory device to an HTTP client as framed binary commands.
 * Connect resolves the directory service, looks up the device and its event stream, then writes an
 * open-media message with the media type, subtype and private data. Only after that write
 * completes does the instance register itself as the event stream's callback. OnEvent then copies
 * each sample, prefixes a 24-byte header and queues it on the streamer. Failures either send a
 * client error or reset message whose completion closes the stream, or call Close directly, which
 * unregisters the callback and closes the streamer.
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
using DirectoryLib;
using System.Diagnostics;
using System.Runtime.InteropServices;


namespace Dramevan.Web.Feed
{
    public class DirectoryStream : IStreamSource, jalderia.multimedia.foundation.core.IMediaEventStreamCallback
    {
        /// <summary>
        /// Set by Connect and used by every write; BeginWrite takes a leading command byte plus a
        /// payload.
        /// </summary>
        protected HttpResponseStreamer _streamer;
        protected AsyncCallback _acBeginWrite_Complete;
        /// <summary>
        /// Non-null only between a Connect that found a stream and Close, so the subscribe and
        /// unsubscribe methods can test it to decide whether there is anything to act on.
        /// </summary>
        protected IMediaEventStream _eventStream;
        /// <summary>
        /// Compared in CheckMemoryThreshold after multiplying by 1024, giving 1,024,000 KB against
        /// a working set measured in KB.
        /// </summary>
        private const int maxWorkingSetInMB = 1000;
        protected int _cFrames;
        protected ErrorLog _errorLogAccess;
        /// <summary>
        /// Chosen from the device type in _MediaSourceReady; OnEvent picks its command byte by its
        /// own switch.
        /// </summary>
        private LiveCommands _sampleType;
        private DirectoryDevice _directoryDevice;
        /// <summary>
        /// Static, so its value is shared by every instance in the process.
        /// </summary>
        private static bool _sentRefresh = false;

        private void _hostingEnvironmentLifecycleObserver_Shutdown(bool immediate)
        {
            Close();
        }

        /// <summary>
        /// Completion for sample writes; a failed EndWrite goes to _Error, which closes the whole
        /// stream.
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

        /// <summary>
        /// Closes the stream for any exception; the exception itself is not logged here.
        /// </summary>
        protected void _Error(Exception exception)
        {
            if (!_streamer.Closing)
            {
            }
            Close();
        }

        /// <summary>
        /// Logs before sending, because the message's write completion closes the stream.
        /// </summary>
        protected void _LogAndWriteError(Exception exception, string clientMessage)
        {
            _LogError(exception);
            _SendErrorMessage(clientMessage);
        }

        protected void _ResetLivePlayer()
        {
            _SendResetMessage();
        }

        protected void _SendErrorMessage(string message)
        {
            // With no message or no streamer nothing is sent, and nothing here closes the stream.
            if (string.IsNullOrEmpty(message) || _streamer == null) return;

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
        /// The text is a fixed UTF-8 payload; the command byte is what marks this as a reset.
        /// </summary>
        protected void _SendResetMessage()
        {
            string message = "Reset the live player";
            byte[] data = System.Text.Encoding.UTF8.GetBytes(message);
            try
            {
                _streamer.BeginWrite((byte)LiveCommands.ReportResetVideoSource, data, new AsyncCallback(_SendResetVideoSourceComplete), null);
            }
            catch (Exception ex)
            {
                _Error(ex);
            }
        }

        /// <summary>
        /// Flushes before closing so the message reaches the client; failures here are only logged.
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
        /// Same flush-then-close sequence as the error message completion.
        /// </summary>
        protected void _SendResetVideoSourceComplete(IAsyncResult result)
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


        protected void _LogError(Exception ex)
        {
            // Without an error log the exception is dropped silently.
            if (_errorLogAccess == null) return;
            Error error = new Error(ex);
            error.Time = DateTime.UtcNow;
            error.Type = "Live stream error";
            // GetDeviceStatus returns an empty string, so the logged message ends after the colon.
            error.Message = "Graph status: " + GetDeviceStatus();
            _errorLogAccess.Log(error);
        }

        protected string GetDeviceStatus()
        {
                return string.Empty;
        }

        public void Connect(string source, HttpResponseStreamer streamer)
        {
            try
            {
                _streamer = streamer;
                IDirectoryService directoryService = Bootstrapper.Container.Resolve<IDirectoryService>();
                // The source may arrive Base64-encoded; it is decoded before the device lookup.
                if (Base64Helper.IsEncoded(source))
                    source = Base64Helper.Decode(source);
                _directoryDevice = directoryService.GetDevice(source);

                IMediaEventStream eventStream = _directoryDevice.GetStream();
                // If the device has no stream, nothing is written and no callback is registered,
                // leaving the client waiting.
                if (eventStream != null)
                {
                    _eventStream = eventStream;
                    SubscribeSource();
                }
            }
            catch (Exception ex)
            {
                // Any lookup failure is logged and reported; closing happens in the error
                // message's write completion.
                _LogAndWriteError(ex, AppResources.GraphStream_ConnectingToStreamErrorMessage);
            }
        }
        /// <summary>
        /// Unsubscribes before closing the streamer so OnEvent stops getting batches; clearing
        /// _eventStream turns later unsubscribes into no-ops, though the streamer is closed again
        /// on each call.
        /// </summary>
        public void Close()
        {
            UnsubscribeSource();
            if (_streamer != null)
                _streamer.Close();
            _eventStream = null;
        }

        protected void SubscribeSource()
        {
            if (_eventStream == null) return;
            SendMediaStartedAndSubscribeToSource();
        }

        private void SendMediaStartedAndSubscribeToSource()
        {
                _MediaSourceReady();
         }

        protected void UnsubscribeSource()
        {
            if (_eventStream == null) return;
            _eventStream.RemoveCallback(this);
        }



        /// <summary>
        /// Builds the open-media payload: 16-byte type GUID, 16-byte subtype GUID, then private
        /// data if any. A video device with 10 bytes of private data yields 42 bytes; metadata or
        /// unknown types send two Guid.Empty values, 32 bytes.
        /// </summary>
        protected void _MediaSourceReady()
        {
            try
            {
                byte[] type = Guid.Empty.ToByteArray();
                byte[] subType = Guid.Empty.ToByteArray();
                byte[] privateData = null;

                switch (_directoryDevice.Type)
                {
                    case DirectoryType.Video:
                        {
                            _sampleType = LiveCommands.ReportVideoSample;

                            type = ixroTor.Media.MediaTypes.guidMediaType_Video.ToByteArray();
                            subType = ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG.ToByteArray();
                            privateData = _directoryDevice.PrivateData;
                        }
                        break;

                    case DirectoryType.Audio:
                        {
                            _sampleType = LiveCommands.ReportAudioSample;

                            type = ixroTor.Media.MediaTypes.guidMediaType_Audio.ToByteArray();
                            subType = ixroTor.Media.MediaTypes.guidMediaSubType_PCMAudio.ToByteArray();
                            privateData = _directoryDevice.PrivateData;
                        }
                        break;
                    case DirectoryType.Metadata:
                        {
                            _sampleType = LiveCommands.Unknown;
                        }
                        break;
                    default:
                        {
                            _sampleType = LiveCommands.Unknown;
                        }
                        break;
                }
                byte[] data = null;

                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(type, 0, type.Length);
                    ms.Write(subType, 0, subType.Length);
                    if (privateData != null)
                        ms.Write(privateData, 0, privateData.Length);
                    data = ms.ToArray();
                }

                // Callback registration waits for this write's completion, so samples cannot be
                // queued ahead of the open message.
                _streamer.BeginWrite((byte)LiveCommands.ReportOpenMediaCompleted, data, new AsyncCallback(_SendOpenMedia_Complete), null);
            }
            catch (Exception ex)
            {
                _LogAndWriteError(ex, "Stream could not be started");
            }
        }


        protected void _SendOpenMedia_Complete(IAsyncResult result)
        {
            try
            {
                _streamer.EndWrite(result);
                // From here OnEvent starts receiving sample batches.
                _eventStream.AddCallback(this);
            }
            catch (Exception ex)
            {
                _LogAndWriteError(ex, "There was an error opening the stream");
            }
        }

        /// <summary>
        /// Working set of about 1.2 GB is roughly 1,258,291 KB, above 1,024,000 KB, so a reset
        /// message is sent; its completion closes the stream.
        /// </summary>
        private bool CheckMemoryThreshold()
        {
            double currentMemoryUsage = GetCurrentMemoryUsage();

            double maxWorkingSet = maxWorkingSetInMB * 1024;

            if (!_sentRefresh && currentMemoryUsage > maxWorkingSet)
            {
                _ResetLivePlayer();
                return true;
            }
            return false;
        }

        private double GetCurrentMemoryUsage()
        {
            // convert bytes to kb
            double divisor = 1024;

            // WorkingSet64 is in bytes; dividing by 1024 gives KB to match the threshold.
            return Process.GetCurrentProcess().WorkingSet64 / divisor; // gives us the current KB of working set
        }

        /// <summary>
        /// Called by the event stream per batch; the return value is 0 on every path shown.
        /// </summary>
        public unsafe int OnEvent(jalderia.multimedia.foundation.core.IMediaEventStream stream, tMediaStreamEvents evt, Interop.Core.BaseInterface payload, IntPtr pCookie)
        {
			// Only video devices trigger the memory check.
			if (_directoryDevice.Type == DirectoryType.Video)
			CheckMemoryThreshold();
			
            IMediaSamples mediaSamples = (IMediaSamples)(object)payload;

            // SampleCount is read once at loop start and held in i.
            for (uint i = mediaSamples.SampleCount(), index = 0; index < i; ++index)
            {
                uint dwHeaderSize = 0;
                IntPtr headerPointer = IntPtr.Zero;

                // Errors from these header and copy steps are outside the try below, so they are
                // not caught in this method.
                Interop.Core.Base.ThrowFailed(mediaSamples.GetHeader(index, out dwHeaderSize, out headerPointer));
                // The header supplies the timestamp and stream index written into each frame.
                tMFSampleHeader header = (tMFSampleHeader)System.Runtime.InteropServices.Marshal.PtrToStructure(headerPointer, typeof(tMFSampleHeader));

				uint dwSize = 0;
				// A first Copy with a null buffer fills dwSize with the sample length; the second
				// call copies into a buffer of that size. Zero-length samples are skipped.
				Interop.Core.Base.ThrowFailed(mediaSamples.Copy(index, ref dwSize, null));
                
				if (dwSize != 0)
                {
                    byte[] data = new byte[dwSize];
                    // The array is pinned so the native copy can write into it through a raw
                    // pointer.
                    fixed (byte* pin = data)
                    {
                        Interop.Core.Base.ThrowFailed(mediaSamples.Copy(index, ref dwSize, pin));
                    }

                    // Serialises concurrent OnEvent calls on this instance so frames are queued
                    // whole and in order.
                    lock (this)
                    {
                        try
                        {
                            // With more than 200 writes queued, the stream is closed and the rest
                            // of the batch dropped.
                            if (_streamer.QueueCount > 200)
                            {
                                Close();
                                return 0;
                            }

                            LiveCommands lc = LiveCommands.Unknown;
                            switch (_directoryDevice.Type)
                            {
                                case DirectoryType.Video:
                                    {
                                        lc = LiveCommands.ReportVideoSample;
                                    }
                                    break;

                                case DirectoryType.Audio:
                                    {
                                        lc = LiveCommands.ReportAudioSample;
                                    }
                                    break;
                                case DirectoryType.Metadata:
                                    {
                                        lc = LiveCommands.Unknown;
                                    }
                                    break;
                                default:
                                    {
                                        lc = LiveCommands.Unknown;
                                    }
                                    break;
                            }
                            // Frame layout: 8-byte sample length, 8-byte timestamp, 4-byte
                            // constant 1, 4-byte stream index, then the data, all in the machine's
                            // byte order. A 1000-byte sample gives a 1024-byte frame.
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
            return 0;
        }
    }
}
