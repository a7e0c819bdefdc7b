/*
 * Wraps one directory resource as a device that can be activated, configured and told to record,
 * by sending encoded commands to the resource's command target. Initialize must be called first:
 * it reads the class, identity and name attributes and keeps the resource's media source and
 * command target. Each operation is an asynchronous pair: a _Begin method encodes an interface
 * Guid and command number with an encoder from Host.Default, and the matching _End method, given
 * the result passed to the completion callback, finishes it and updates IsActive, PrivateData or
 * MetaData.
 */
using System;
using System.Collections.Generic;

using Interop.Core;
using Interop.Host;

using jalderia;
using jalderia.core;
using jalderia.concurrency;
using jalderia.collections.directory;
using jalderia.invocation;
using jalderia.multimedia.foundation.core;
using jalderia.multimedia.foundation.source;
using DirectoryLib.Model;

namespace DirectoryLib
{
    /// <summary>
    /// Camera, Microphone and Other are aliases that share the values of Video, Audio and Unknown,
    /// so Camera == Video is true. DefineType never returns Metadata.
    /// </summary>
    public enum DirectoryType
    {
        Video,
        Audio,
        Unknown,
        Metadata,
        Camera = Video,
        Microphone = Audio,
        Other = Unknown
    }

    public interface IDirectoryDevice
    {
        string Id { get; set; }
        string FriendlyName { get; set; }
        DirectoryType Type { get; set; }
        IDirectoryResource Source { get; set; }
        DeviceMediaType MetaData { get; set; }
        Byte[] PrivateData { get; set; }

        void Initialize(IDirectoryResource item);
        void _BeginActivate(JalderiaAsyncCallback.tFnOnComplete fnComplete);
        void _EndActivate(IResult result);


        void _BeginSelectFormat(uint minQuality, uint maxQuality, JalderiaAsyncCallback.tFnOnComplete fnComplete);
        void _EndSelectFormat(IResult result);

        void _BeginStartRecording(string pathAndFile, JalderiaAsyncCallback.tFnOnComplete fnComplete);
        void _EndStartRecording(IResult result);

        void _BeginStopRecording(JalderiaAsyncCallback.tFnOnComplete fnComplete);
        void _EndStopRecording(IResult result);

        void _BeginDeactivate(JalderiaAsyncCallback.tFnOnComplete fnComplete);
        void _EndDeactivate(IResult result);

        IMediaEventStream GetStream();
        List<QualityRange> GetQualityRanges();
    }

    public class DirectoryDevice : IDirectoryDevice
    {
        public String Id { get; set; }
        public String FriendlyName { get; set; }
        public DirectoryType Type { get; set; }
        public IDirectoryResource Source { get; set; }
        public Boolean IsActive { get; set; }
        public DeviceMediaType MetaData { get; set; }
        public Byte[] PrivateData { get; set; }

        /// <summary>
        /// Both fields hold the same resource object cast to two interfaces in _PrepareDevice, and
        /// they stay null until Initialize runs.
        /// </summary>
        protected IMediaSource _source;
        protected ICommandTarget _target;

        /// <summary>
        /// Initializes a new instance of the DirectoryDevice class.
        /// </summary>
        public DirectoryDevice()
        {
            IsActive = false;
        }

        /// <summary>
        /// Sends command 1 of DeviceControllerKeys.ID with no arguments. The encoder object is cast
        /// to IEnvelopeEncoder for writing arguments and to ICommandEnvelope once EndCommand has
        /// closed it, so it must implement both.
        /// </summary>
        public void _BeginActivate(JalderiaAsyncCallback.tFnOnComplete fnComplete)
        {
            var encoder = Host.Default.CreateCommandEncoder();

            ICommandEnvelope envelope;
            {
                Guid cid = DeviceControllerKeys.ID;

                Base.ThrowFailed(encoder.BeginCommand(ref cid, 1u));
                {
                    IEnvelopeEncoder eencoder = (IEnvelopeEncoder)encoder;
                    // No Arguments
                }
                Base.ThrowFailed(encoder.EndCommand());

                envelope = (ICommandEnvelope)encoder;
            }

            Base.ThrowFailed(_target.BeginCommand(envelope, new JalderiaAsyncCallback(fnComplete), IntPtr.Zero));
        }

        /// <summary>
        /// A negative result throws before IsActive changes; IsActive becomes true only for a
        /// result of exactly 0, so S_FALSE (1) leaves the device inactive.
        /// </summary>
        public void _EndActivate(IResult result)
        {
            IResponseEnvelope response = null;
            int hr = _target.EndCommand(result, out response);
            Base.ThrowFailed(hr);

            if (0 == hr)
            {
                IsActive = true;
            }
        }

        /// <summary>
        /// Sends command 1 of DeviceRecorderKeys.ID with the target path written as a wide string.
        /// </summary>
        public void _BeginStartRecording(string pathAndFile, JalderiaAsyncCallback.tFnOnComplete fnComplete)
        {
            // On an inactive device nothing is sent, so fnComplete is never called and no
            // _EndStartRecording should follow.
            if (!IsActive) { return; }

            var encoder = Host.Default.CreateCommandEncoder();

            ICommandEnvelope envelope;
            {
                Guid cid = DeviceRecorderKeys.ID;

                Base.ThrowFailed(encoder.BeginCommand(ref cid, 1u));
                {
                    IEnvelopeEncoder eencoder = (IEnvelopeEncoder)encoder;
                    eencoder.WriteWStr(pathAndFile);
                }
                Base.ThrowFailed(encoder.EndCommand());

                envelope = (ICommandEnvelope)encoder;
            }

            Base.ThrowFailed(_target.BeginCommand(envelope, new JalderiaAsyncCallback(fnComplete), IntPtr.Zero));
        }

        public void _EndStartRecording(IResult result)
        {
            IResponseEnvelope response = null;
            Base.ThrowFailed(_target.EndCommand(result, out response));
        }

        /// <summary>
        /// Command 2 of DeviceRecorderKeys.ID with no arguments; unlike start, it is sent whether
        /// or not the device is active.
        /// </summary>
        public void _BeginStopRecording(JalderiaAsyncCallback.tFnOnComplete fnComplete)
        {
            var encoder = Host.Default.CreateCommandEncoder();

            ICommandEnvelope envelope;
            {
                Guid cid = DeviceRecorderKeys.ID;

                Base.ThrowFailed(encoder.BeginCommand(ref cid, 2u));
                Base.ThrowFailed(encoder.EndCommand());

                envelope = (ICommandEnvelope)encoder;
            }

            Base.ThrowFailed(_target.BeginCommand(envelope, new JalderiaAsyncCallback(fnComplete), IntPtr.Zero));
        }

        public void _EndStopRecording(IResult result)
        {
            IResponseEnvelope response = null;
            Base.ThrowFailed(_target.EndCommand(result, out response));
        }

        /// <summary>
        /// Command 2 of DeviceControllerKeys.ID, the counterpart of activation's command 1.
        /// </summary>
        public void _BeginDeactivate(JalderiaAsyncCallback.tFnOnComplete fnComplete)
        {
            var encoder = Host.Default.CreateCommandEncoder();

            ICommandEnvelope envelope;
            {
                Guid cid = DeviceControllerKeys.ID;

                Base.ThrowFailed(encoder.BeginCommand(ref cid, 2u));
                Base.ThrowFailed(encoder.EndCommand());

                envelope = (ICommandEnvelope)encoder;
            }

            Base.ThrowFailed(_target.BeginCommand(envelope, new JalderiaAsyncCallback(fnComplete), IntPtr.Zero));
        }

        public void _EndDeactivate(IResult result)
        {
            IResponseEnvelope response = null;
            Base.ThrowFailed(_target.EndCommand(result, out response));
            // Reached only when EndCommand reports no failure, so a failed deactivation leaves
            // IsActive as it was.
            IsActive = false;
        }

        /// <summary>
        /// Every lookup is checked, so a resource missing the class, identity or name attribute
        /// makes Initialize throw, with Source already assigned.
        /// </summary>
        protected void _PrepareDevice(IDirectoryResource item)
        {
            Source = item;

            BaseInterface itf = null;
            Base.ThrowFailed(item.GetResource(out itf));
            IAttributes attributes = (IAttributes)itf;

            int attrib_count = (int)attributes.AttributeCount();

            object strClass = null;
            Base.ThrowFailed(Attributes.LookupAttribute(attributes, Attributes.KEY_CLASS, out strClass));
            Type = DefineType(strClass);

            object objectId = null;
            Base.ThrowFailed(Attributes.LookupAttribute(attributes, Attributes.KEY_IDENTITY, out objectId));
            Id = (string)objectId;

            object objectName = null;
            Base.ThrowFailed(Attributes.LookupAttribute(attributes, Attributes.KEY_NAME, out objectName));
            FriendlyName = (string)objectName;

            // The resource must implement IAttributes, IMediaSource and ICommandTarget; a failed
            // cast throws InvalidCastException.
            _source = (IMediaSource)itf;
            _target = (ICommandTarget)itf;
        }

        public void Initialize(IDirectoryResource item)
        {
            _PrepareDevice(item);
        }

        /// <summary>
        /// Matches the class attribute text exactly: "/capture/usb/audio" gives Audio,
        /// "/capture/usb/video" gives Video, any other text gives Unknown.
        /// </summary>
        private DirectoryType DefineType(object strClass)
        {
            switch (strClass.ToString())
            {
                case "/capture/usb/audio":
                    return DirectoryType.Audio;
                case "/capture/usb/video":
                    return DirectoryType.Video;
                default:
                    return DirectoryType.Unknown;
            }
        }

        /// <summary>
        /// Fetches the resource again through Source rather than _source, and returns the event
        /// stream of stream index 0.
        /// </summary>
        public IMediaEventStream GetStream()
        {
            BaseInterface itf = null;
            Base.ThrowFailed(Source.GetResource(out itf));
            IMediaSource mediaSource = (IMediaSource)itf;

            var count = mediaSource.StreamCount();
            IMediaStream stream = null;
            Base.ThrowFailed(mediaSource.GetStream(0, out stream));
            IMediaEventStream eventStream = null;
            Base.ThrowFailed(stream.GetEventStream(out eventStream));

            return eventStream;
        }

        /// <summary>
        /// Command 5 of DeviceControllerKeys.ID. The arguments are written maximum first, then
        /// minimum, the reverse of the parameter order, and the encoded order is what the receiver
        /// reads.
        /// </summary>
        public void _BeginSelectFormat(uint minQuality, uint maxQuality, JalderiaAsyncCallback.tFnOnComplete fnComplete)
        {
            var encoder = Host.Default.CreateCommandEncoder();

            ICommandEnvelope envelope;
            {
                Guid cid = DeviceControllerKeys.ID;

                Base.ThrowFailed(encoder.BeginCommand(ref cid, 5u));
                {
                    IEnvelopeEncoder eencoder = (IEnvelopeEncoder)encoder;
                    eencoder.WriteUInt32(maxQuality);
                    eencoder.WriteUInt32(minQuality);
                }
                Base.ThrowFailed(encoder.EndCommand());

                envelope = (ICommandEnvelope)encoder;
            }

            Base.ThrowFailed(_target.BeginCommand(envelope, new JalderiaAsyncCallback(fnComplete), IntPtr.Zero));
        }

        /// <summary>
        /// The transport result and then the hrResult inside the response are each checked and
        /// throw if negative. Attachment 0 of the response holds the serialized media type, kept
        /// raw in PrivateData and parsed into MetaData.
        /// </summary>
        public void _EndSelectFormat(IResult result)
        {
            IResponseEnvelope response = null;
            Base.ThrowFailed(_target.EndCommand(result, out response));

            tResponse r = new tResponse();
            Base.ThrowFailed(response.GetResponse(ref r));
            Base.ThrowFailed(r.hrResult);

            IEnvelope envelope = (IEnvelope)response;
            PrivateData = envelope.GetAttachment(0);
            MetaData = new DeviceMediaType(PrivateData);
        }

        /// <summary>
        /// Builds a new list on each call: Low, Medium and High ranges for Video or Audio, and an
        /// empty list for Unknown or Metadata.
        /// </summary>
        public List<QualityRange> GetQualityRanges()
        {
            List<QualityRange> qRange = new List<QualityRange>();

            if (Type == DirectoryType.Video)
            {
                // The video ranges are fixed values, and Medium and High overlap between 8140800
                // and 10752000.
                qRange.Add(new QualityRange()
                {
                    Name = "Low",
                    Minimum = 1036800,
                    Maximum = 3110400
                });
                qRange.Add(new QualityRange()
                {
                    Name = "Medium",
                    Minimum = 3584000,
                    Maximum = 10752000
                });
                qRange.Add(new QualityRange()
                {
                    Name = "High",
                    Minimum = 8140800,
                    Maximum = 12211200
                });
            }
            if (Type == DirectoryType.Audio)
            {
                // The audio ranges all start at 0, and their maxima work out to 256000, 512000 and
                // 768000.
                qRange.Add(new QualityRange()
                {
                    Name = "Low",
                    Minimum = 0,
                    Maximum = 16000 * 16
                });
                qRange.Add(new QualityRange()
                {
                    Name = "Medium",
                    Minimum = 0,
                    Maximum = 32000 * 16
                });
                qRange.Add(new QualityRange()
                {
                    Name = "High",
                    Minimum = 0,
                    Maximum = 48000 * 16
                });
            }

            return qRange;
        }
    }
}
