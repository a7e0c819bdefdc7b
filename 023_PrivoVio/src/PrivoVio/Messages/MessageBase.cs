/*
 * Plain data carriers with settable properties and no behaviour of their own. Most derive from
 * MessageBase and so also carry an optional Callback action; ScxDetectedMessage and
 * SetVolumeMutedMessage do not, and have no Callback. Several types, such as PrintMessage and
 * DeleteSimulationMessage, add no fields, so the class itself is the only information they carry.
 */
using System;

namespace PrivoVio.Messages
{
    public class ScxDetectedMessage
    {
        public bool ScxDetected { get; set; }
    }

    public class MessageBase
    {
        /// <summary>
        /// Null unless a sender sets it. Nothing in these types invokes it, so whoever handles the
        /// message decides whether to call it.
        /// </summary>
        public System.Action Callback { get; set; }
    }


    public class PrintMessage : MessageBase
    {

    }

    public class DeleteSimulationMessage : MessageBase
    {}

    public class DeviceErrorMessage : MessageBase
    {
        /// <summary>
        /// Copies DeviceId and Message from the service error object once; later changes to that
        /// object are not reflected here, and a null argument throws NullReferenceException.
        /// </summary>
        public DeviceErrorMessage(PrivoVio.LiveDataService.ErrorMessage errorMessage)
        {
            this.DeviceId = errorMessage.DeviceId;
            this.Message = errorMessage.Message;
        }

        public int DeviceId { get; set; }

        public string Message { get; set; }
    }

    public class ImportCPRCardDataMessage : MessageBase
    {

    }

    public class PlayerInstructionMessage : MessageBase
    {
        /// <summary>
        /// SeekTime and PauseAfterSeek default to 0 and false when a sender sets only Command.
        /// </summary>
        public PlayerCommand Command { get; set; }
        public long SeekTime { get; set; }
        public bool PauseAfterSeek { get; set; }
    }

    public class SaveFileMessage : MessageBase
    {
        public bool SaveAs { get; set; }
        public bool Upload { get; set; }
    }

    public class SetVolumeMutedMessage
    {
        public bool IsMuted { get; set; }
    }

    public class SetVolumeMessage : MessageBase
    {
        public double Volume { get; set; }
    }

    public class LogTimeChangeMessage : MessageBase
    {
        public long Time { get; set; }
        public long TimeIncludingPauses { get; set; }
        public bool Seeking { get; set; }
        public long InitialTime { get; set; }
        public long ScrubberTime { get; set; }
    }

    public class TimeLineTimeChangeMessage : MessageBase
    {
        public long When_Msec { get; set; }
        public bool Pause { get; set; }
    }

    public class TimeLineLayoutChangedMessage : MessageBase
    {
        public bool IsExpanded { get; set; }
    }

    public class TimeLineVisibleMessage : MessageBase
    {
        public bool IsVisible { get; set; }
    }

    public class UpdateUIMessage : MessageBase
    {
        public UIDataType UIDataTypes { get; set; }
    }

    public class UploadToEcoHubMessage : MessageBase
    {

    }

    public class VideoMaximizedStatusMessage : MessageBase
    {
        public bool IsMaximized { get; set; }
    }

    public class VideoVisibleMessage : MessageBase
    {
        public bool IsVisible { get; set; }
    }


    public class CameraStatusMessage : MessageBase
    {
        public PrivoVio.Model.CameraStates Status { get; set; }
    }

    public class ChangeViewerLayoutMessage : MessageBase
    {
        public PrivoVio.Model.Layout Layout { get; set; }
    }
}
