/*
 * Holds one device's recording as a change-notifying object that views can bind to. StartTime and
 * EndTime are the only stored times. DebugStartTime, DebugEndTime and Length have no fields of
 * their own and are computed from those two on every read, so the two time setters raise change
 * notifications for them as well.
 */
using Caliburn.Micro;

namespace PrivoVio.Model
{
    public class DeviceRecording : PropertyChangedBase
    {
        private int _deviceId;
        public int DeviceId
        {
            get { return _deviceId; }
            set
            {
                _deviceId = value;
                NotifyOfPropertyChange(()=> DeviceId);
            }
        }
        private string _recordingId;
        public string RecordingId
        {
            get { return _recordingId; }
            set
            {
                _recordingId = value;
                NotifyOfPropertyChange(()=> RecordingId);
            }
        }
        private string _deviceName;
        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                _deviceName = value;
                NotifyOfPropertyChange(()=> DeviceName);
            }
        }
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
        private int _startTime;
        public int StartTime
        {
            get { return _startTime; }
            set
            {
                _startTime = value;
                NotifyOfPropertyChange(()=> StartTime);
                // Length is derived from both ends, so both time setters must raise it. A new
                // derived property needs the same notification in both setters, or bound views
                // keep showing its old value.
                NotifyOfPropertyChange(() => DebugStartTime);
                NotifyOfPropertyChange(()=> Length);
            }
        }
        private int _endTime;
        public int EndTime
        {
            get { return _endTime; }
            set
            {
                _endTime = value;
                NotifyOfPropertyChange(()=> EndTime);
                NotifyOfPropertyChange(() => DebugEndTime);
                NotifyOfPropertyChange(()=> Length);
            }
        }

        public double DebugStartTime
        {
            get { return  System.Convert.ToDouble(_startTime); }
        }

        public double DebugEndTime
        {
            get { return System.Convert.ToDouble(_endTime); }
        }

        /// <summary>
        /// No ordering is enforced: EndTime 1500 and StartTime 1200 give 300, and an end before the
        /// start gives a negative length.
        /// </summary>
        public int Length
        {
            get { return EndTime - StartTime; }
        }
    }
}
