using Caliburn.Micro;

namespace BelreNix.Model
{
    /// <summary>
    /// Information about video and audio recordings of a SimDevice
    /// </summary>
    public class DeviceRecording : PropertyChangedBase
    {
        private int _deviceId;
        public int DeviceId
        {
            get { return _deviceId; }
            set
            {
                _deviceId = value;
                NotifyOfPropertyChange(() => DeviceId);
            }
        }

        /* Recording ID*/
        private string _recordingId;
        public string RecordingId
        {
            get { return _recordingId; }
            set
            {
                _recordingId = value;
                NotifyOfPropertyChange(() => RecordingId);
            }
        }

        /*Name of the simdevice which produces the recording, eg. Camera->Camera1, Monitor->Monitor1, BLSDevice->BLSDevice1 etc */
        private string _deviceName;
        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                _deviceName = value;
                NotifyOfPropertyChange(() => DeviceName);
            }
        }

        /* Type of the Media recorded eg.  Video, Audio*/
        private MediaType _type;
        public MediaType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                NotifyOfPropertyChange(() => Type);
            }
        }

        /* Start Time of recording from simulation start in ms*/
        private int _startTime;
        public int StartTime
        {
            get { return _startTime; }
            set
            {
                _startTime = value;
                NotifyOfPropertyChange(() => StartTime);
                // DebugStartTime and Length are derived from this value, so their bindings are
                // told to refresh as well.
                NotifyOfPropertyChange(() => DebugStartTime);
                NotifyOfPropertyChange(() => Length);
            }
        }

        /* End Time of recording from simulation start in ms*/
        private int _endTime;
        public int EndTime
        {
            get { return _endTime; }
            set
            {
                _endTime = value;
                NotifyOfPropertyChange(() => EndTime);
                // Same as for the start: the end value and Length both change with it.
                NotifyOfPropertyChange(() => DebugEndTime);
                NotifyOfPropertyChange(() => Length);
            }
        }

        /// <summary>
        /// The start time widened to double, e.g. 1500 becomes 1500.0, for bindings that need a
        /// double. No unit conversion happens.
        /// </summary>
        public double DebugStartTime
        {
            get { return System.Convert.ToDouble((_startTime)); ; }
        }

        public double DebugEndTime
        {
            get { return System.Convert.ToDouble((_endTime)); ; }
        }

        public int Length
        {
            // Not clamped. With StartTime 2000 and EndTime still 0, Length is -2000. With EndTime
            // 9500 it is 7500 ms.
            get { return (EndTime - StartTime); }
        }

        public DeviceRecording() { }
    }
}
