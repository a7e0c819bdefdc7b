/*
 * A Caliburn.Micro screen that drives the playback timeline: it works out the time range from
 * device recordings or from the log's first and last entries, and builds the vitals series and
 * chart markers that the view binds to. Timeline times are offset from TimeLineMinimum, and the
 * video mapper adds or removes pause and fast-forward time on the way to and from video time. A
 * seek, whether started by the user, by a TimeLineTimeChangeMessage or by the player's position
 * events, goes out through the event aggregator as LogTimeChangeMessage and
 * PlayerInstructionMessage. The PlayerInstructionMessage returns to this same instance and is
 * passed on to the video sync manager. InitializeTimeLine must run, on UpdateUIMessage, before the
 * markers, seek clamping and vitals parsing have a valid range to work in.
 */
using Caliburn.Micro;
using BelreNix.Feed;
using BelreNix.Helpers;
using BelreNix.Messages;
using BelreNix.Model;
using BelreNix.Model.Vitals;
using BelreNix.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using TL=Zalrevel.UnifiedLogLib.Enumerations;
using Zalrevel.UnifiedLogLib;
using BelreNix.Utilities;
using static Zalrevel.UnifiedLogLib.Enumerations;

namespace BelreNix.ViewModels
{
    /// <summary>
    /// Exported to MEF under its concrete type and subscribed to the aggregator in the constructor,
    /// so it receives the three message types it implements handlers for.
    /// </summary>
    [Export(typeof(TimeLineViewModel))]
    public class TimeLineViewModel : Screen, IHandle<TimeLineTimeChangeMessage>, IHandle<UpdateUIMessage>, IHandle<PlayerInstructionMessage>
    {
        private readonly IEventAggregator _events;
        private readonly IVideoSyncManager _videoSyncManager;
        private readonly IDiagnosticsTracer _tracer;
        /// <summary>
        /// Set when a TimeLineTimeChangeMessage arrives so that the next Seek skips publishing its
        /// LogTimeChangeMessage; every Seek clears it, whichever branch it takes.
        /// </summary>
        private bool _supressTimeLineUpdateOnce ;

        #region Recording Range

        /// <summary>
        /// Pair of long bounds used for the recording range; Length is Maximum minus Minimum, and
        /// the default constructor gives 0 to 0.
        /// </summary>
        public class Range
        {
            public Range()
            {
                Minimum = 0;
                Maximum = 0;
            }

            public Range(long minimum, long maximum)
            {
                Minimum = minimum;
                Maximum = maximum;
            }

            public long Minimum { get; set; }

            public long Maximum { get; set; }

            public long Length => Maximum - Minimum;

            /// <summary>
            /// Needs both bounds strictly positive; a Range with a zero or negative end is invalid
            /// even if Minimum is below Maximum.
            /// </summary>
            public bool IsValid
            {
                get { return Minimum > 0 && Maximum > 0; }
            }

            public override string ToString()
            {
                return $"{Minimum}->{Maximum}";
            }
        }


        #endregion

        /// <summary>
        /// Replaced by InitializeTimeLine; its Maximum is the upper clamp in Seek, so a seek before
        /// initialization clamps against 0.
        /// </summary>
        private Range _recordingRange = new Range();
        private Range _logRange = new Range();

        #region Bound properties

        private BLSResultViewModel _blsResult;

        public BLSResultViewModel BLSResult
        {
            get { return _blsResult; }
            set
            {
                _blsResult = value;
                NotifyOfPropertyChange(() => BLSResult);
            }
        }

        private Log _logFile;
        public Log LogFile
        {
            get { return _logFile; }
            set
            {
              _logFile = value; 
                NotifyOfPropertyChange(() => LogFile);                
            }
        }

        private VitalSigns _vitalSigns;
        public VitalSigns VitalSigns
        {
            get { return _vitalSigns; }
            set
            {
                _vitalSigns = value;
            }
        }

        /// <summary>
        /// The mapper belongs to the sync manager and is read through on each access, not cached
        /// here.
        /// </summary>
        public IVideoMapper VideoMapper => _videoSyncManager.Mapper;

        private bool isDebriefViewer = false;
        public bool IsDebriefViewer
        {
            get { return isDebriefViewer; }
            set
            {
                isDebriefViewer = value;
            }
        }

        /// <summary>
        /// Rebuilds all four vitals series and the range fields, then raises change events for
        /// everything derived from them; it does nothing while LogFile is null. Call it after
        /// TimeLineMaximum is set, because every parser call receives it.
        /// </summary>
        public void UpdateEventMarkersAndVitals()
        {
            if (LogFile != null)
            {
                List<RespiratoryRate> respRateAwRR;
                List<RespiratoryRate> respRateRR = new List<RespiratoryRate>();

                // With no separate VitalSigns the series come from the log and are placed in time
                // through the video mapper; otherwise they come from VitalSigns with an explicit
                // start time.
                if (VitalSigns==null)
                {
                    // Min and max range fields are passed by ref, so the parser writes into the
                    // backing fields directly and bypasses the property setters; the notifications
                    // after the branch make up for that.
                    SpO2Vitals = VitalsParser.ParseSPO2Vitals(LogFile, _videoSyncManager.Mapper, TimeLineMaximum).ToList();
                    HeartRateVitals = VitalsParser.ParseHeartRateVitals(LogFile, ref _minHeartRateRange, ref _maxHeartRateRange, _videoSyncManager.Mapper, TimeLineMaximum).ToList();
                    BloodPressureVitals = VitalsParser.ParseBloodPressureVitals(LogFile, ref _minBloodPressureRange, ref _maxBloodPressureRange, _videoSyncManager.Mapper, TimeLineMaximum).ToList();
                    respRateAwRR = VitalsParser.ParseRespiratoryRateVitals(LogFile, ".awRR_BreathsPerMinute", ref _minRespiratoryRateRange, ref _maxRespiratoryRateRange, _videoSyncManager.Mapper, TimeLineMaximum).ToList();

                    // Both respiratory calls share the same min/max fields, so after the second
                    // call those fields hold whatever each parse left in them, even when the awRR
                    // series is the one displayed.
                    respRateRR = VitalsParser.ParseRespiratoryRateVitals(LogFile, ".RR_BreathsPerMinute", ref _minRespiratoryRateRange, ref _maxRespiratoryRateRange, _videoSyncManager.Mapper, TimeLineMaximum).ToList();
                }
                else
                {
                    // Uses the mapper's Minimum as the start when it spans any time (Length > 0),
                    // and falls back to the timeline start when there is no video.
                    long startTime = _videoSyncManager.Mapper.Length > 0 ? _videoSyncManager.Mapper.Minimum : TimeLineMinimum;
                    SpO2Vitals = VitalsParser.ParseSPO2Vitals(VitalSigns, startTime, TimeLineMaximum).ToList();
                    HeartRateVitals = VitalsParser.ParseHeartRateVitals(VitalSigns, ref _minHeartRateRange, ref _maxHeartRateRange, startTime, TimeLineMaximum).ToList();
                    BloodPressureVitals = VitalsParser.ParseBloodPressureVitals(VitalSigns, ref _minBloodPressureRange, ref _maxBloodPressureRange, startTime, TimeLineMaximum).ToList();
                    respRateAwRR = VitalsParser.ParseRespiratoryRateVitals(VitalSigns, ".awRR_BreathsPerMinute", ref _minRespiratoryRateRange, ref _maxRespiratoryRateRange, startTime, TimeLineMaximum).ToList();

                    respRateRR = VitalsParser.ParseRespiratoryRateVitals(VitalSigns, ".RR_BreathsPerMinute", ref _minRespiratoryRateRange, ref _maxRespiratoryRateRange, startTime, TimeLineMaximum).ToList();
                }

                // Prefers the awRR series and uses the RR series only when awRR produced no
                // points, so the two are never merged.
                if (respRateAwRR.Count > 0) { RespiratoryRateVitals = respRateAwRR; }
                else { RespiratoryRateVitals = respRateRR; }                

                // The range setters were bypassed by the ref parameters, and the marker and
                // ContainsVitals getters compute from current state, so each needs an explicit
                // notification.
                NotifyOfPropertyChange(() => MinHeartRateRange);
                NotifyOfPropertyChange(() => MaxHeartRateRange);
                NotifyOfPropertyChange(() => MinBloodPressureRange);
                NotifyOfPropertyChange(() => MaxBloodPressureRange);
                NotifyOfPropertyChange(() => MinRespiratoryRateRange);
                NotifyOfPropertyChange(() => MaxRespiratoryRateRange);
                NotifyOfPropertyChange(() => EventMarkers);
                NotifyOfPropertyChange(() => Bookmarks);
                NotifyOfPropertyChange(() => FastForwardMarkers);
                NotifyOfPropertyChange(() => ContainsVitals);
            }
        }

        /// <summary>
        /// True when at least one recording exists or charts are shown with vitals; a null
        /// Recordings counts as no recordings because the null-conditional comparison yields false.
        /// </summary>
        public bool HasContent => (Recordings?.Count > 0 || ContainsVitals);


        private bool _showCompressions;
        public bool ShowCompressions
        {
            get { return _showCompressions; }
            set
            {
                // ChartsVisible, ContainsVitals and LayoutRootHeight all read ShowCompressions in
                // their getters, so they are notified here as well.
                _showCompressions = value;
                NotifyOfPropertyChange(() => ShowCompressions);
                NotifyOfPropertyChange(() => ChartsVisible);
                NotifyOfPropertyChange(() => ContainsVitals);
                NotifyOfPropertyChange(() => LayoutRootHeight);
            }
        }

        /// <summary>
        /// Checked in priority order: compressions view 250, otherwise vitals charts 100, otherwise
        /// the bare timeline 22. With ShowCompressions true the height is 250 even when vitals
        /// exist, because ChartsVisible is then false.
        /// </summary>
        public int LayoutRootHeight
        {
            get
            {
                if (ShowCompressions) return 250;
                if (ContainsVitals) return 100;
                return 22;
            }
        }

        /// <summary>
        /// True only when at least one of the four series is non-null and non-empty and the charts
        /// are visible, so it turns false whenever ShowCompressions is on.
        /// </summary>
        public bool ContainsVitals
        {
            get
            {
                var hasVitals = (HeartRateVitals != null && HeartRateVitals.Count > 0) ||
                       (BloodPressureVitals != null && BloodPressureVitals.Count > 0) ||
                       (RespiratoryRateVitals != null && RespiratoryRateVitals.Count > 0) ||
                       (SpO2Vitals != null && SpO2Vitals.Count > 0);
                return hasVitals && this.ChartsVisible;                       
            }
        }

        private List<DeviceRecording> _recordings;

        public List<DeviceRecording> Recordings
        {
            get { return _recordings; }
            set
            {
                // PauseMarkers returns null without recordings, so changing the list also
                // refreshes it.
                _recordings = value;
                NotifyOfPropertyChange(() => Recordings);
                NotifyOfPropertyChange(() => PauseMarkers);
            }
        }

        /// <summary>
        /// Builds a fresh list on every get: one marker per comment whose message is not
        /// "BOOKMARK", coloured by feedback and kept only inside the timeline range. Returns null,
        /// not an empty list, while there is no log.
        /// </summary>
        public List<ChartEventMarker> EventMarkers
        {
            get
            {
                if (_logFile == null) return null;

                var result = new List<ChartEventMarker>();
                // ToList copies the collection before iterating, so the loop walks a snapshot.
                foreach (LogElementType item in _logFile.LogElements.LogElementCol.ToList())
                {
                    // A comment with a null Message passes this check, because the
                    // null-conditional value is null and not equal to "BOOKMARK".
                    if (item.LogItem.Comment != null && item.LogItem.Comment.Message?.PrimitiveValue != "BOOKMARK")
                    {
                        ChartEventMarker marker = CreateChartEventMarker(item);
                        // Feedback is set only for a valid comment type. CORRECT gives positive
                        // and WRONG negative; NOT_APPLICABLE falls back to the numeric grade's
                        // sign, and a grade of exactly 0 leaves the marker's default.
                        if (item.LogItem.Comment.IsValidCommentType)
                        {
                            if (item.LogItem.Comment.CommentTypeA == CorrectnessEnum.CORRECT)
                            {
                                marker.IsFeedbackPositive = true;
                            }
                            else if (item.LogItem.Comment.CommentTypeA == CorrectnessEnum.WRONG)
                            {
                                marker.IsFeedbackPositive = false;
                            }
                            else if (item.LogItem.Comment.CommentTypeA == CorrectnessEnum.NOT_APPLICABLE && item.LogItem.Comment.IsValidNumericGrade)
                            {
                                if (item.LogItem.Comment.NumericGrade < 0)
                                {
                                    marker.IsFeedbackPositive = false;
                                }
                                else if (item.LogItem.Comment.NumericGrade > 0)
                                {
                                    marker.IsFeedbackPositive = true;
                                }
                            }
                        }


                        // The range is open at the bottom and closed at the top. With a minimum of
                        // 1000 and a maximum of 5000, a marker at 1000 is dropped and one at 5000
                        // is kept; Bookmarks and FastForwardMarkers use the same test.
                        if (marker.Time <= TimeLineMaximum && marker.Time > TimeLineMinimum)
                        {
                            result.Add(marker);
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Same scan as EventMarkers but keeps only comments whose message is exactly "BOOKMARK",
        /// with no feedback colouring.
        /// </summary>
        public List<ChartEventMarker> Bookmarks
        {
            get
            {
                if (_logFile == null) return null;


                var result = new List<ChartEventMarker>();
                foreach (LogElementType item in _logFile.LogElements.LogElementCol.ToList())
                {
                    if (item.LogItem.Comment != null && item.LogItem.Comment.Message != null &&
                        item.LogItem.Comment.Message.PrimitiveValue == "BOOKMARK")
                    {
                        ChartEventMarker marker = CreateChartEventMarker(item);
                        if (marker.Time <= TimeLineMaximum && marker.Time > TimeLineMinimum)
                        {
                            result.Add(marker);
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Places a log element on the timeline: its log time, converted to timeline units, is
        /// added to TimeLineMinimum.
        /// </summary>
        private ChartEventMarker CreateChartEventMarker(LogElementType item)
        {
             long time = this.TimeLineMinimum + TimeHelper.ConvertToTimeLineTimeStamp(item.When_msec);

            // Only log-derived timelines are passed through the mapper to strip pause time; when
            // separate VitalSigns are loaded the raw offset is used, matching how the vitals
            // series are placed in UpdateEventMarkersAndVitals.
            if (VitalSigns == null)
            {
                time = _videoSyncManager.Mapper.MapTimeExcludePauses(time, 1);
            }

            return new ChartEventMarker
            {
                Time = time,
                ChartValue = 0
            };
        }

        /// <summary>
        /// One marker per log element that starts a fast-forward, filtered by the same (minimum,
        /// maximum] window as the other markers.
        /// </summary>
        public List<ChartFastForwardMarker> FastForwardMarkers
        {
            get
            {
                if (_logFile == null) return null;

                var result = new List<ChartFastForwardMarker>();
                foreach (var item in _logFile.LogElements.LogElementCol.ToList())
                {
                    if (item.LogItem.FastForwardStart != null)
                    {
                        // The timestamp comes from the TimeHelper lookup rather than
                        // TimeLineMinimum plus When_msec as in CreateChartEventMarker, and the
                        // mapper is called here without the second argument.
                        long time = TimeHelper.GetLogElementTypeTimeStamp(item, _logFile, true);
                        if (VitalSigns == null)
                        {
                            time = _videoSyncManager.Mapper.MapTimeExcludePauses(time);
                        }

                        if (time <= TimeLineMaximum && time > TimeLineMinimum)
                        {
                            var marker = new ChartFastForwardMarker
                            {
                                Time = time,
                                ChartValue = 0,
                            };

                            result.Add(marker);
                        }
                    }
                }
                return result;
            }
        }

        public List<ChartPauseMarker> PauseMarkers
        {

            get
            {
                // Returns null when there are no recordings, because pause intervals only exist
                // relative to recorded video.
                if (Recordings == null || Recordings.Count < 1) { return null; }

                var result = new List<ChartPauseMarker>();
                // One marker per mapper pause, placed at the pause start after pause time is
                // removed, so markers line up with the compressed timeline; no range filter is
                // applied.
                foreach (var interval in _videoSyncManager.Mapper.Pauses)
                {
                    result.Add(new ChartPauseMarker()
                    {
                        Time = _videoSyncManager.Mapper.MapTimeExcludePauses(interval.StartTime),
                        ChartValue = 0
                    });
                }

                return result;
            }
        }
      
        /// <summary>
        /// Backing fields are declared at the end of the class; both setters notify TimeLineEnd,
        /// which only mirrors TimeLineMaximum.
        /// </summary>
        public long TimeLineMinimum
        {
            get { return _timeLineMinimum; }
            set
            {
                _timeLineMinimum = value;
                NotifyOfPropertyChange(() => TimeLineMinimum);
                NotifyOfPropertyChange(() => TimeLineEnd);
            }
        }

        public long TimeLineMaximum
        {
            get { return _timeLineMaximum; }
            set
            {
                _timeLineMaximum = value;
                NotifyOfPropertyChange(() => TimeLineMaximum);
                NotifyOfPropertyChange(() => TimeLineEnd);
            }
        }

        public long TimeLineEnd
        {
            get { return TimeLineMaximum; }
        }

        private long _selectedTimeValue;
        /// <summary>
        /// The setter raises change notification, but the TimeLineTimeChangeMessage handler writes
        /// the backing field directly and notifies only after its seek has been sent.
        /// </summary>
        public long SelectedTimeValue
        {
            get { return _selectedTimeValue; }
            set
            {
                _selectedTimeValue = value;                
                NotifyOfPropertyChange(() => SelectedTimeValue);
            }
        }

        private bool _timeLineEnabled;
        public bool TimeLineEnabled
        {
            get { return _timeLineEnabled; }
            set
            {
                _timeLineEnabled = value;
                NotifyOfPropertyChange(() => TimeLineEnabled);
            }
        }

        private bool _timeLineVisible;
        public bool TimeLineVisible
        {
            get { return _timeLineVisible; }
            set
            {
                _timeLineVisible = value;
                NotifyOfPropertyChange(() => TimeLineVisible);
            }
        }

        private bool _chartsVisible;

        public bool ChartsVisible
        {
            // The stored flag is masked by ShowCompressions, so setting it true has no visible
            // effect while the compressions view is on.
            get => _chartsVisible && !ShowCompressions;
            set {
                _chartsVisible = value;
                NotifyOfPropertyChange(() => ChartsVisible);
                NotifyOfPropertyChange(() => LayoutRootHeight); // can affect layout height
            }
        }

        public IVideoSyncManager SyncManager
        {
            get { return _videoSyncManager; }
        }

        /// <summary>
        /// Read-through to an application-wide flag; it raises no change notification of its own.
        /// </summary>
        public bool ShowDiagnostics
        {
            get
            {
                return App.ShowDiagnostics;
            }
        }

        #region Trends
        private bool _heartRateVitalsVisibility;
        public bool HeartRateVitalsVisibility
        {
            get { return _heartRateVitalsVisibility; }
            set
            {
                _heartRateVitalsVisibility = value;
                NotifyOfPropertyChange(() => HeartRateVitalsVisibility);
            }
        }

        private int _minHeartRateRange;
        public int MinHeartRateRange
        {
            get { return _minHeartRateRange; }
            set
            {
                _minHeartRateRange = value;
                NotifyOfPropertyChange(() => MinHeartRateRange);
            }
        }

        private int _maxHeartRateRange;
        public int MaxHeartRateRange
        {
            get { return _maxHeartRateRange; }
            set
            {
                _maxHeartRateRange = value;
                NotifyOfPropertyChange(() => MaxHeartRateRange);
            }
        }

        private List<HeartRate> _heartRateVitals;
        public List<HeartRate> HeartRateVitals
        {
            get { return _heartRateVitals; }
            set
            {
                _heartRateVitals = value;
                NotifyOfPropertyChange(() => HeartRateVitals);
            }
        }

        private bool _bloodPressureVitalsVisibility;
        public bool BloodPressureVitalsVisibility
        {
            get { return _bloodPressureVitalsVisibility; }
            set
            {
                _bloodPressureVitalsVisibility = value;
                NotifyOfPropertyChange(() => BloodPressureVitalsVisibility);
            }
        }

        private int _minBloodPressureRange;
        public int MinBloodPressureRange
        {
            get { return _minBloodPressureRange; }
            set
            {
                _minBloodPressureRange = value;
                NotifyOfPropertyChange(() => MinBloodPressureRange);
            }
        }

        private int _maxBloodPressureRange;
        public int MaxBloodPressureRange
        {
            get { return _maxBloodPressureRange; }
            set
            {
                _maxBloodPressureRange = value;
                NotifyOfPropertyChange(() => MaxBloodPressureRange);
            }
        }

        private List<BloodPressure> _bloodPressureVitals;
        public List<BloodPressure> BloodPressureVitals
        {
            get { return _bloodPressureVitals; }
            set
            {
                _bloodPressureVitals = value;
                NotifyOfPropertyChange(() => BloodPressureVitals);
            }
        }

        private bool _respiratoryRateVitalsVisibility;
        public bool RespiratoryRateVitalsVisibility
        {
            get { return _respiratoryRateVitalsVisibility; }
            set
            {
                _respiratoryRateVitalsVisibility = value;
                NotifyOfPropertyChange(() => RespiratoryRateVitalsVisibility);
            }
        }

        private int _minRespiratoryRateRange;
        public int MinRespiratoryRateRange
        {
            get { return _minRespiratoryRateRange; }
            set
            {
                _minRespiratoryRateRange = value;
                NotifyOfPropertyChange(() => MinRespiratoryRateRange);
            }
        }

        private int _maxRespiratoryRateRange;
        public int MaxRespiratoryRateRange
        {
            get { return _maxRespiratoryRateRange; }
            set
            {
                _maxRespiratoryRateRange = value;
                NotifyOfPropertyChange(() => MaxRespiratoryRateRange);
            }
        }

        private List<RespiratoryRate> _respiratoryRateVitals;
        public List<RespiratoryRate> RespiratoryRateVitals
        {
            get { return _respiratoryRateVitals; }
            set
            {
                _respiratoryRateVitals = value;
                NotifyOfPropertyChange(() => RespiratoryRateVitals);
            }
        }

        private bool _spO2VitalsVisibility;
        public bool SpO2VitalsVisibility
        {
            get { return _spO2VitalsVisibility; }
            set
            {
                _spO2VitalsVisibility = value;
                NotifyOfPropertyChange(() => SpO2VitalsVisibility);
            }
        }

        private List<SpO2> _spO2Vitals;
        public List<SpO2> SpO2Vitals
        {
            get { return _spO2Vitals; }
            set
            {
                _spO2Vitals = value;
                NotifyOfPropertyChange(() => SpO2Vitals);
            }
        }

        private bool _timeLineMaximized;
        public bool TimeLineMaximized
        {
            get { return _timeLineMaximized; }
            set
            {
                _timeLineMaximized = value;
                NotifyOfPropertyChange(() => TimeLineMaximized);
            }
        }
        #endregion

        #region Vitals ToolTip
        private string _vitalsToolTipTime;
        public string VitalsToolTipTime
        {
            get { return _vitalsToolTipTime; }
            set
            {
                _vitalsToolTipTime = value;
                NotifyOfPropertyChange(() => VitalsToolTipTime);
            }
        }

        private BloodPressure _bloodPressureTooltip;
        public BloodPressure BloodPressureTooltip
        {
            get { return _bloodPressureTooltip; }
            set
            {
                _bloodPressureTooltip = value;
                NotifyOfPropertyChange(() => BloodPressureTooltip);
            }
        }

        private RespiratoryRate _respiratoryRateTooltip;
        public RespiratoryRate RespiratoryRateTooltip
        {
            get { return _respiratoryRateTooltip; }
            set
            {
                _respiratoryRateTooltip = value;
                NotifyOfPropertyChange(() => RespiratoryRateTooltip);
            }
        }

        private HeartRate _heartRateTooltip;
        public HeartRate HeartRateTooltip
        {
            get { return _heartRateTooltip; }
            set
            {
                _heartRateTooltip = value;
                NotifyOfPropertyChange(() => HeartRateTooltip);
            }
        }

        private SpO2 _sPo2Tooltip;
        public SpO2 SPo2Tooltip
        {
            get { return _sPo2Tooltip; }
            set
            {
                _sPo2Tooltip = value;
                NotifyOfPropertyChange(() => SPo2Tooltip);
            }
        }

        /// <summary>
        /// Fills the four tooltip properties with each series' latest sample at or before the
        /// hovered time. Nothing happens when VitalsToolTipTime is null or empty, and all four
        /// series lists must be non-null because LINQ's Where throws on null.
        /// </summary>
        public void UpdateVitalsTooltip()
        {
            if (!string.IsNullOrEmpty(VitalsToolTipTime))
            {
                long tooltipTime;
                // If the text does not parse, tooltipTime stays 0 and only samples with Time at or
                // below 0 can match.
                long.TryParse(VitalsToolTipTime, out tooltipTime);

                // Cleared first so that a series with no sample at or before the time shows
                // nothing rather than a stale value.
                BloodPressureTooltip = null;
                HeartRateTooltip = null;
                SPo2Tooltip = null;
                RespiratoryRateTooltip = null;

                // Takes the last match in list order, so the lists are assumed to be ordered by
                // time. For samples at 100, 200 and 300 with tooltip time 250, the sample at 200
                // is chosen.
                var bpTooltip = BloodPressureVitals.Where(x => x.Time <= tooltipTime).LastOrDefault();
                if (bpTooltip != null)
                {
                    BloodPressureTooltip = bpTooltip;
                }

                var hrTooltip = HeartRateVitals.Where(x => x.Time <= tooltipTime).LastOrDefault();
                if (hrTooltip != null)
                {
                    HeartRateTooltip = hrTooltip;
                }

                var spo2Tooltip = SpO2Vitals.Where(x => x.Time <= tooltipTime).LastOrDefault();
                if (spo2Tooltip != null)
                {
                    SPo2Tooltip = spo2Tooltip;
                }

                var respTooltip = RespiratoryRateVitals.Where(x => x.Time <= tooltipTime).LastOrDefault();
                if (respTooltip != null)
                {
                    RespiratoryRateTooltip = respTooltip;
                }
            }
        }

        #endregion

        /// <summary>
        /// MEF supplies the three services. The media-position subscription made here is removed
        /// again in OnDeactivateAsync.
        /// </summary>
        [ImportingConstructor]
        public TimeLineViewModel(IEventAggregator events, IVideoSyncManager videosyncmanager, IDiagnosticsTracer tracer)
        {
            _events = events;
            _tracer = tracer;
            _videoSyncManager = videosyncmanager;
            _videoSyncManager.OnMediaPositionChangedEvent += _videoSyncManager_OnMediaPositionChangedEvent;
            // All four vitals series start visible.
            BloodPressureVitalsVisibility = true;
            SpO2VitalsVisibility = true;
            RespiratoryRateVitalsVisibility = true;
            HeartRateVitalsVisibility = true;

            //Subscribe for messages
            events.Subscribe(this);

            // Starts with an empty Log, so LogFile is non-null from the start and
            // UpdateEventMarkersAndVitals and the marker getters work on an empty log rather than
            // returning early.
            LogFile = new Log();
        }

        public void NotifyTimeLineLayoutChanged()
        {
            // Fire-and-forget: the returned task is discarded, so the caller does not wait for
            // subscribers.
            _ = _events.PublishOnCurrentThreadAsync(new TimeLineLayoutChangedMessage() { IsExpanded = TimeLineMaximized });
        }

        #region Event handlers
        /// <summary>
        /// Raised by the sync manager while media plays. It moves the scrubber to the player's
        /// position and announces the new log time with Seeking false.
        /// </summary>
        private void _videoSyncManager_OnMediaPositionChangedEvent(object sender, MediaPositionArgs e)
        {
            // Position events are ignored until the sync manager reports that playback has
            // started.
            if (!_videoSyncManager.IsStarted) return;

            // Player time goes through two conversions: from the player's time format into log
            // time, then into timeline units.
            SelectedTimeValue = TimeHelper.ConvertToTimeLineTimeStamp(TimeHelper.ConvertFromSilverlightVideoTimeStamp(e.Time));

            // Needs a non-empty _recordings list, because Min over an empty or null list throws;
            // InitialTime is the earliest recording start converted back from timeline units.
            _ = _events.PublishOnCurrentThreadAsync(new LogTimeChangeMessage() {
                    Time = TimeHelper.ConvertFromTimeLineTimeStamp(SelectedTimeValue),
                    TimeIncludingPauses = ConvertFromTimelineTimeToUtcTimeIncludingPauses(SelectedTimeValue, _videoSyncManager.Mapper),
                    Seeking = false,
                    InitialTime = TimeHelper.ConvertFromTimeLineTimeStamp(_recordings.Min(x => x.StartTime)),
                    ScrubberTime = SelectedTimeValue});
        }
        #endregion
        protected async override Task OnDeactivateAsync(bool close, System.Threading.CancellationToken cancellationToken)
        {
            // Unsubscribed before base deactivation so the sync manager no longer holds a handler
            // on this screen once it is closed.
            _videoSyncManager.OnMediaPositionChangedEvent -= _videoSyncManager_OnMediaPositionChangedEvent;
            await base.OnDeactivateAsync(close, cancellationToken);
        }

        private long _seekTime;
        /// <summary>
        /// Prepares a seek from the current scrubber value: it captures the target, records the
        /// fast-forward seconds in effect at that time, and stops playback. Seek then sends the
        /// target.
        /// </summary>
        public void Seeking()
        {               
            // Captured before the player is stopped, so any position event raised during Stop does
            // not change the seek target.
            _seekTime = SelectedTimeValue;

            long silverlightTime = TimeHelper.ConvertFromTimeLineTimeStamp(_seekTime);
            // Stored in shared TimeHelper state, so other code that converts times afterwards uses
            // this seek's fast-forward offset.
            TimeHelper.FastforwardSeconds = _videoSyncManager.Mapper.FastforwardSeconds(silverlightTime);

            NotifyOfPropertyChange(() => SelectedTimeValue);

            _videoSyncManager.Stop();
        }

        /// <summary>
        /// Publishes the seek target to the log and the player. When pauseAfterSeek is false,
        /// playback resumes after the seek.
        /// </summary>
        public async Task Seek(bool pauseAfterSeek = false)
        {
            // Log-only timeline: announces the log time, awaiting delivery, unless suppressed, and
            // returns without sending a player instruction because there is no video.
            if (_recordings == null || _recordings.Count == 0)
            {
                if(!_supressTimeLineUpdateOnce)
                {
                    await _events.PublishOnCurrentThreadAsync(new LogTimeChangeMessage()
                    {
                        Time = TimeHelper.ConvertFromTimeLineTimeStamp(_seekTime),
                        TimeIncludingPauses = ConvertFromTimelineTimeToUtcTimeIncludingPauses(_seekTime, _videoSyncManager.Mapper),
                        Seeking = false,
                        InitialTime = TimeHelper.ConvertFromTimeLineTimeStamp(TimeLineMinimum),
                        ScrubberTime = SelectedTimeValue
                    });

                }

                // Cleared on this path too, so a suppression never carries over to a later seek.
                _supressTimeLineUpdateOnce = false;
                return;
            }

            //if after the end of the video, put time slider at end of video
            if (_seekTime >= _recordingRange.Maximum)
            {
                // Clamps to the end of the recording and forces a pause. With a recording maximum
                // of 5000 and a seek to 6000, the seek goes to 5000 and playback stays paused.
                _seekTime = _recordingRange.Maximum;

                //don't allow it to proceed after the end
                pauseAfterSeek = true;
            }

            // Keeps the suppression check, the flag reset and the two publishes together as one
            // step for any other code that locks this instance.
            lock (this)
            {
                if (!_supressTimeLineUpdateOnce)
                {
                    // Seeking is true here, whereas the position-event handler sends false;
                    // InitialTime again needs a non-empty recording list.
                    _ = _events.PublishOnCurrentThreadAsync(new LogTimeChangeMessage()
                    {
                        Time = TimeHelper.ConvertFromTimeLineTimeStamp(_seekTime),
                        TimeIncludingPauses = ConvertFromTimelineTimeToUtcTimeIncludingPauses(_seekTime, _videoSyncManager.Mapper),
                        Seeking = true,
                        InitialTime = TimeHelper.ConvertFromTimeLineTimeStamp(_recordings.Min(x => x.StartTime)),
                        ScrubberTime = SelectedTimeValue
                    });
                    
                }

                _supressTimeLineUpdateOnce = false;

                // This instance handles PlayerInstructionMessage itself, so the instruction comes
                // back to HandleAsync below, which calls the sync manager.
                _ = _events.PublishOnCurrentThreadAsync(new PlayerInstructionMessage() { Command = PlayerCommand.Seek, SeekTime = _seekTime, PauseAfterSeek = pauseAfterSeek});
            }
        }

        // Convert the value of the timeline at the time that it was changed:
        //     * remove non-playback time that was not previously extracted as part of convert to timeline time, and  
        //     * convert UTC offset
        private long ConvertFromTimelineTimeToUtcTimeIncludingPauses(long timelineTime, VideoMapper mapper)
        {
            // The mapper first adds the pause time back, then the result is converted out of
            // timeline units.
            return TimeHelper.ConvertFromTimeLineTimeStamp(mapper.MapTimeIncludePauses(timelineTime));
        }

        #region Message handlers
        /// <summary>
        /// Moves the timeline to an externally chosen log time and seeks there, with suppression
        /// set so that this seek does not publish a LogTimeChangeMessage back.
        /// </summary>
        public async Task HandleAsync(TimeLineTimeChangeMessage message, System.Threading.CancellationToken cancellationToken)
        {
            _supressTimeLineUpdateOnce = true;



            //set the value of the timeline control
            //note: Can't just set it to message.When because we need to map silverlight -> real video time
            //Note: ConvertToTimeILineTimeStamp just adds 1, so it doesn't really matter, but let's pretend it does, for clarity's sake.
            //This _selected TimeValue is the time that is potentially affected by the video position changed event
            long offset = _videoSyncManager.Mapper.FastforwardSeconds((int)message.When_Msec);
            // Fast-forwarded time is removed from the converted offset. With a minimum of 1000, a
            // converted time of 500 and 200 fast-forwarded, the new value is 1000 + 500 - 200 =
            // 1300.
            long newSelectedTimeValue = TimeLineMinimum + (TimeHelper.ConvertToTimeLineTimeStamp((int)message.When_Msec) - offset);
            _selectedTimeValue = newSelectedTimeValue;
            // If the fast-forward offset exceeds the converted time, the result would fall before
            // the timeline start, so it is clamped to TimeLineMinimum.
            if (_selectedTimeValue < TimeLineMinimum)
            {
                _selectedTimeValue = TimeLineMinimum;
            }

            // Seek reads _seekTime, not SelectedTimeValue, so it is set here instead of calling
            // Seeking, which would also stop playback.
            _seekTime = _selectedTimeValue;
            
            await Seek(message.Pause);
            
            // Notified only after the seek has been sent, because the assignments above went to
            // the backing field directly.
            NotifyOfPropertyChange (() => SelectedTimeValue);


        }

        /// <summary>
        /// Recomputes the range and then refreshes the four marker lists, which all depend on
        /// TimeLineMinimum and TimeLineMaximum.
        /// </summary>
        public async Task HandleAsync(UpdateUIMessage message, System.Threading.CancellationToken cancellationToken)
        {
            await InitializeTimeLine();
            NotifyOfPropertyChange(() => EventMarkers);
            NotifyOfPropertyChange(() => Bookmarks);
            NotifyOfPropertyChange(() => FastForwardMarkers);
            NotifyOfPropertyChange(() => PauseMarkers);
        }
        #endregion

        /// <summary>
        /// Passes player commands on to the sync manager on a thread-pool thread; any command not
        /// listed here is ignored.
        /// </summary>
        public async Task HandleAsync(PlayerInstructionMessage message, System.Threading.CancellationToken cancellationToken)
        {
            await Task.Run(() => {
                switch (message.Command)
                {
                    case PlayerCommand.Play:
                        _videoSyncManager.Play();
                        break;
                    case PlayerCommand.Stop:
                        _videoSyncManager.Stop(message.Callback);
                        break;
                    case PlayerCommand.Pause:
                        _videoSyncManager.Pause(message.Callback);
                        break;
                    case PlayerCommand.Seek:
                        // Seek times arrive in compressed timeline units; pause time is added back
                        // before converting to player time.
                        long silverlightTime = _videoSyncManager.Mapper.MapTimeIncludePauses(message.SeekTime);
                        _videoSyncManager.Seek(TimeHelper.ConvertFromTimeLineTimeStamp(silverlightTime), message.PauseAfterSeek);
                        break;
                }
            });

        }

        /// <summary>
        /// Works out the timeline range, preferring recordings and falling back to the log's first
        /// and last entries; with neither, the previous range stays. The timeline and charts are
        /// hidden while this runs and shown again at the end.
        /// </summary>
        public Task InitializeTimeLine()
        {
            // Uses the null-conditional operator, so with no log this compares null with the
            // string and gives false.
            IsDebriefViewer = LogFile?.GeneratedBy == "DEBRIEFVIEWER";
          

            // Hidden and disabled first, so bound controls do not show the old range while the new
            // one is being set.
            TimeLineEnabled = false;
            TimeLineVisible = false;
            ChartsVisible = false;


            if (_recordings != null && _recordings.Count > 0)
            {
                // The start is the earliest recording start and the end is the mapper's maximum,
                // so the range covers the video as the mapper knows it.
                _recordingRange = new Range(_recordings.Min(x => x.StartTime), _videoSyncManager.Mapper.Maximum);
            }
            else if (_logFile != null && _logFile.LogElements != null && _logFile.LogElements.LogElementCol.Count > 0)
            {
                var firstEntry = _logFile.LogElements.LogElementCol.FirstOrDefault();
                var lastEntry = _logFile.LogElements.LogElementCol.LastOrDefault();

                long minTime;
                long maxTime;
                // Uses stored timestamps only when both ends have one; otherwise both ends are
                // rebuilt from the session's UTC start plus each entry's millisecond offset, as
                // file time.
                if (firstEntry.IsValidTimestamp && lastEntry.IsValidTimestamp)
                {
                    minTime = firstEntry.Timestamp;
                    maxTime = lastEntry.Timestamp;
                }
                else
                {
                    var sessionDateTime = _logFile.SessionDateTime_UTC.AsUtcDateTime;
                    minTime = sessionDateTime.AddMilliseconds(firstEntry.When_msec).ToFileTimeUtc();
                    maxTime = sessionDateTime.AddMilliseconds(lastEntry.When_msec).ToFileTimeUtc();
                }
                // Called with the raw start time before the conversion to timeline units on the
                // next lines, and again with the converted minimum at the end of this method.
                TimeHelper.InitializeAdjustedDateTime(minTime, false);
                var start = TimeHelper.ConvertToTimeLineTimeStamp(minTime);
                var end = TimeHelper.ConvertToTimeLineTimeStamp(maxTime);

 
                _recordingRange = new Range(start, end);
            }

            // Goes through SetTimeLineMinMax, so the maximum is written before the minimum.
            SetTimeLineMinMax(_recordingRange.Minimum, _recordingRange.Maximum);
           
            // The scrubber starts at the beginning of the range.
            SelectedTimeValue = TimeLineMinimum;

            TimeLineVisible = true;
            ChartsVisible = true;
            TimeLineEnabled = true;
      
            // Called on every path, including the one where the previous range was kept.
            TimeHelper.InitializeAdjustedDateTime(_recordingRange.Minimum, false);

            // All the work above is synchronous, so an already completed task is returned.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Maximum is assigned before Minimum, and each setter raises its own notifications, so
        /// bound controls see the new maximum first.
        /// </summary>
        private void SetTimeLineMinMax(long min, long max)
        {
            TimeLineMaximum = max;
            TimeLineMinimum = min;
        }

#region Compressions
        /// <summary>
        /// Each get returns a new list sorted by Time, so changes made to the returned list do not
        /// reach the stored data; null stays null. The setter raises no change notification.
        /// </summary>
        public List<GraphDataPoint> CompressionsDepthCorrect
        {
            get
            {
                if (_compressionsDepthCorrect != null)
                {
                    var copy =_compressionsDepthCorrect.OrderBy(x => x.Time);
                    return copy.ToList();
                }
                else
                {
                    return null;

                }
            }
            set
            {
                _compressionsDepthCorrect = value;
            }

        }

        /// <summary>
        /// Same sorted copy as the correct-depth list; the setter also raises no notification.
        /// </summary>
        public List<GraphDataPoint> CompressionsDepthWrong
        {
            get
            {
                if (_compressionsDepthWrong != null)
                {
                    var copy =_compressionsDepthWrong.OrderBy(x => x.Time);
                    return copy.ToList();
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _compressionsDepthWrong = value;
            }
        }

        /// <summary>
        /// Shown only once correct-depth data exists, and then reads the bounds from
        /// CompressionCorrectDepth, so that property should be set whenever the list is.
        /// </summary>
        public string CompressionCorrectDepthLowLabel
        {
            get
            {
                if (_compressionsDepthCorrect != null)
                {
                    return $"{CompressionCorrectDepth.Low}mm";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string CompressionCorrectDepthHighLabel
        {
            get
            {
                if (_compressionsDepthCorrect != null)
                {
                    return $"{CompressionCorrectDepth.High}mm";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Qualified as Model.Range because the nested Range class in this view model would
        /// otherwise be chosen for the name.
        /// </summary>
        public Model.Range CompressionCorrectDepth { get; set; }
        private List<GraphDataPoint> _compressionsDepthCorrect;
        private List<GraphDataPoint> _compressionsDepthWrong;
        private long _timeLineMinimum;
        private long _timeLineMaximum;
#endregion
#endregion
    }
}
