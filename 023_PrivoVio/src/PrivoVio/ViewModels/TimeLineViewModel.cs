/*
 * Drives a playback time-line and its vitals charts from device recordings, a parsed log and
 * optional vital-sign data. InitializeTimeLine sets the time-line bounds from the earliest
 * recording or from the log's first and last elements. UpdateEventMarkersAndVitals then parses the
 * vitals, clipped to those bounds, while the marker lists are rebuilt from the log on every read.
 * A user seek is two steps: Seeking stores the scrubber value and stops playback, then Seek
 * publishes a LogTimeChangeMessage and a PlayerInstructionMessage, which
 * Handle(PlayerInstructionMessage) turns into a sync-manager seek. Media position events move the
 * scrubber the other way, and a one-shot flag keeps an externally requested time change from being
 * published back.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using PrivoVio.Feed;
using PrivoVio.Helpers;
using PrivoVio.Messages;
using PrivoVio.Model;
using PrivoVio.Model.Vitals;
using PrivoVio.Utilities;
using Caliburn.Micro;
using Zalrevel.UnifiedLogLib;
using IResult = Caliburn.Micro.IResult;

namespace PrivoVio.ViewModels
{
	/// <summary>
	/// Exported to MEF under its own type; the constructor subscribes it to the event aggregator,
	/// so it receives the three handled message types from then on.
	/// </summary>
	[Export(typeof(TimeLineViewModel))]
	public class TimeLineViewModel : Screen, IHandle<TimeLineTimeChangeMessage>, IHandle<UpdateUIMessage>, IHandle<PlayerInstructionMessage>
	{
		private readonly IEventAggregator _events;
		private readonly IVideoSyncManager _videoSyncManager;
		/// <summary>
		/// Time-line span in time-line stamps, 0..0 until InitializeTimeLine replaces it; Seek
		/// clamps the seek time to its Maximum.
		/// </summary>
		private Range _recordingRange = new Range();
		private readonly Range _logRange = new Range();
		private readonly IDiagnosticsTracer _tracer;
		/// <summary>
		/// Set by Handle(TimeLineTimeChangeMessage) and cleared by every path of the next Seek, so
		/// exactly one LogTimeChangeMessage is skipped.
		/// </summary>
		private bool _supressTimeLineUpdateOnce;
		private BLSResultViewModel _blsResult;
		private Log _logFile;
		private VitalSigns _vitalSigns;
		private bool isDebriefViewer;
		private bool _showCompressions;

		/// <summary>
		/// The position handler is attached here and removed in OnDeactivate. All four vitals
		/// series start visible, and LogFile starts as a new Log rather than null, so
		/// UpdateEventMarkersAndVitals passes its null check.
		/// </summary>
		[ImportingConstructor]
		public TimeLineViewModel(IEventAggregator events, IVideoSyncManager videosyncmanager, IDiagnosticsTracer tracer)
		{
			_events = events;
			_tracer = tracer;
			_videoSyncManager = videosyncmanager;
			_videoSyncManager.OnMediaPositionChangedEvent += _videoSyncManager_OnMediaPositionChangedEvent;
			BloodPressureVitalsVisibility = true;
			SpO2VitalsVisibility = true;
			RespiratoryRateVitalsVisibility = true;
			HeartRateVitalsVisibility = true;
			_events.Subscribe(this);
			LogFile = new Log();
		}

		public BLSResultViewModel BLSResult
		{
			get
			{
				return _blsResult;
			}
			set
			{
				_blsResult = value;
				NotifyOfPropertyChange(() => BLSResult);
			}
		}

		public Log LogFile
		{
			get
			{
				return _logFile;
			}
			set
			{
				_logFile = value;
				NotifyOfPropertyChange(() => LogFile);
			}
		}

		/// <summary>
		/// When set, vitals are parsed from it instead of the log, and markers are not mapped
		/// through the video mapper. Its setter raises no change notification; the derived lists
		/// change only when UpdateEventMarkersAndVitals runs.
		/// </summary>
		public VitalSigns VitalSigns
		{
			get
			{
				return _vitalSigns;
			}
			set
			{
				_vitalSigns = value;
			}
		}

		private List<DeviceRecording> _recordings;

		public IVideoMapper VideoMapper
		{
			get { return _videoSyncManager.Mapper; }
		}

		public bool IsDebriefViewer
		{
			get
			{
				return isDebriefViewer;
			}
			set
			{
				isDebriefViewer = value;
			}
		}

		/// <summary>
		/// Reparses all four vitals series, clipped at TimeLineMaximum, so the time-line bounds
		/// should be set first. Without VitalSigns it reads the log through the video mapper; with
		/// VitalSigns it uses a numeric start time. Nothing happens if LogFile is null.
		/// </summary>
		public void UpdateEventMarkersAndVitals()
		{
			if (LogFile != null)
			{
				// Both respiratory parses pass the same min/max fields by ref, so the bounds left
				// by the later call are the ones that remain.
				List<RespiratoryRate> awRR = new List<RespiratoryRate>();
				List<RespiratoryRate> rr = new List<RespiratoryRate>();
				if (VitalSigns == null)
				{
					SpO2Vitals =
						VitalsParser.ParseSPO2Vitals(LogFile, _videoSyncManager.Mapper, TimeLineMaximum).ToList();
					HeartRateVitals =
						VitalsParser.ParseHeartRateVitals(LogFile, ref _minHeartRateRange, ref _maxHeartRateRange,
							_videoSyncManager.Mapper, TimeLineMaximum).ToList();
					BloodPressureVitals =
						VitalsParser.ParseBloodPressureVitals(LogFile, ref _minBloodPressureRange,
							ref _maxBloodPressureRange, _videoSyncManager.Mapper, TimeLineMaximum).ToList();
					awRR =
						VitalsParser.ParseRespiratoryRateVitals(LogFile, ".awRR_BreathsPerMinute",
							ref _minRespiratoryRateRange, ref _maxRespiratoryRateRange, _videoSyncManager.Mapper,
							TimeLineMaximum).ToList();
					rr =
						VitalsParser.ParseRespiratoryRateVitals(LogFile, ".RR_BreathsPerMinute", ref _minRespiratoryRateRange,
							ref _maxRespiratoryRateRange, _videoSyncManager.Mapper, TimeLineMaximum).ToList();
				}
				else
				{
					// Uses the mapper's Minimum only when the mapper has a nonzero length; with no
					// mapped video (Length 0) the parse starts at TimeLineMinimum.
					long minimum = _videoSyncManager.Mapper.Length > 0 ? _videoSyncManager.Mapper.Minimum : TimeLineMinimum;

					SpO2Vitals =
						VitalsParser.ParseSPO2Vitals(VitalSigns, minimum, TimeLineMaximum).ToList();
					HeartRateVitals =
						VitalsParser.ParseHeartRateVitals(VitalSigns, ref _minHeartRateRange, ref _maxHeartRateRange, minimum,
							TimeLineMaximum).ToList();
					BloodPressureVitals =
						VitalsParser.ParseBloodPressureVitals(VitalSigns, ref _minBloodPressureRange,
							ref _maxBloodPressureRange, minimum, TimeLineMaximum).ToList();
					awRR =
						VitalsParser.ParseRespiratoryRateVitals(VitalSigns, ".awRR_BreathsPerMinute",
							ref _minRespiratoryRateRange, ref _maxRespiratoryRateRange, minimum,
							TimeLineMaximum).ToList();
					rr =
						VitalsParser.ParseRespiratoryRateVitals(VitalSigns, ".RR_BreathsPerMinute",
							ref _minRespiratoryRateRange, ref _maxRespiratoryRateRange, minimum,
							TimeLineMaximum).ToList();
				}

				// The awRR series wins whenever it has at least one point; otherwise rr is used,
				// even if it is empty too.
				if (awRR.Count > 0)
				{
					RespiratoryRateVitals = awRR;
				}
				else
				{
					RespiratoryRateVitals = rr;
				}

				// The parsers wrote the range fields by ref, bypassing the property setters, so
				// these notifications are what update the bound chart axes.
				NotifyOfPropertyChange(() => MinHeartRateRange);
				NotifyOfPropertyChange(() => MaxHeartRateRange);
				NotifyOfPropertyChange(() => MinBloodPressureRange);
				NotifyOfPropertyChange(() => MaxBloodPressureRange);
				NotifyOfPropertyChange(() => MinRespiratoryRateRange);
				NotifyOfPropertyChange(() => MaxRespiratoryRateRange);

				// Marker lists are computed on read, so notifying them makes the view re-query
				// them against the new data and bounds.
				NotifyOfPropertyChange(() => EventMarkers);
				NotifyOfPropertyChange(() => Bookmarks);
			    NotifyOfPropertyChange(() => FastForwardMarkers);
				NotifyOfPropertyChange(() => ContainsVitals);
			}
		}

		/// <summary>
		/// True when at least one recording exists or ContainsVitals is true. Because
		/// ContainsVitals also needs ChartsVisible, vitals alone count only while the charts are
		/// shown.
		/// </summary>
		public bool HasContent
		{
			get
			{
				int count = (!((_recordings != null) && _recordings.Count > 0) ? 0 : 1);
				count = count | (ContainsVitals ? 1 : 0);
				return count != 0;
			}
		}

		public bool ShowCompressions
		{
			get { return _showCompressions; }
			set
			{
				_showCompressions = value;
				NotifyOfPropertyChange(() => ShowCompressions);
				NotifyOfPropertyChange(() => ChartsVisible);
				NotifyOfPropertyChange(() => ContainsVitals);
				NotifyOfPropertyChange(() => LayoutRootHeight);
			}
		}

		/// <summary>
		/// 250 while compressions are shown. Otherwise 100 with vitals and 22 without.
		/// ChartsVisible is false while ShowCompressions is true, so ContainsVitals cannot raise
		/// the height in that case.
		/// </summary>
		public int LayoutRootHeight
		{
			get
			{
				if (ShowCompressions)
				{
					return 250;
				}

				return ContainsVitals ? 100 : 22;
			}
		}

		/// <summary>
		/// True when any of the four series has a point and ChartsVisible is true. It is false
		/// during InitializeTimeLine's hidden phase and whenever compressions are shown.
		/// </summary>
		public bool ContainsVitals
		{
			get
			{
				return ((HeartRateVitals != null && HeartRateVitals.Count > 0 ||
						(BloodPressureVitals != null && BloodPressureVitals.Count > 0 ||
						(RespiratoryRateVitals != null && RespiratoryRateVitals.Count > 0 ||
						 (SpO2Vitals != null && SpO2Vitals.Count > 0))))) && ChartsVisible;

			}
		}

		/// <summary>
		/// The setter also notifies PauseMarkers, because that list is null unless at least one
		/// recording exists.
		/// </summary>
		public List<DeviceRecording> Recordings
		{
			get
			{
				return _recordings;
			}
			set
			{
				_recordings = value;
				NotifyOfPropertyChange(() => Recordings);
				NotifyOfPropertyChange(() => PauseMarkers);
			}
		}

		/// <summary>
		/// Rebuilt on every read from each log element that has a comment whose message is not
		/// "BOOKMARK". A comment with a null Message also qualifies, since the null-conditional
		/// yields null, which differs from "BOOKMARK".
		/// </summary>
		public List<ChartEventMarker> EventMarkers
		{
			get
			{
				if (_logFile == null)
				{
					return null;
				}

				var result = new List<ChartEventMarker>();

				var items = _logFile.LogElements.LogElementCol.ToList();
				foreach (var item in items)
				{
					if (item.LogItem.Comment != null && item.LogItem.Comment.Message?.PrimitiveValue != "BOOKMARK")
					{
						var marker = CreateChartEventMarker(item);
                        
						// Polarity rules: CORRECT gives true and WRONG gives false. NOT_APPLICABLE
						// with a valid numeric grade gives false below zero and true above zero. A
						// grade of 0, or any other type, leaves IsFeedbackPositive as the marker
						// was constructed.
						if (item.LogItem.Comment.IsValidCommentType)
						{
							if (item.LogItem.Comment.CommentTypeA == Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.CORRECT)
							{
								marker.IsFeedbackPositive = true;
							}
							else if (item.LogItem.Comment.CommentTypeA == Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.WRONG)
							{
								marker.IsFeedbackPositive = false;
							}
							else if (item.LogItem.Comment.CommentTypeA ==
									 Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NOT_APPLICABLE
									 && item.LogItem.Comment.IsValidNumericGrade)
							{
								if(item.LogItem.Comment.NumericGrade < 0)
								{
									marker.IsFeedbackPositive = false;
								}
								else if(item.LogItem.Comment.NumericGrade > 0)
								{
									marker.IsFeedbackPositive = true;
								}
							}
						}

						// Half-open window: with minimum 1000 and maximum 5000, a marker at 1000
						// is dropped and one at 5000 is kept.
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
		/// The counterpart of EventMarkers: it takes only comments whose message value is exactly
		/// "BOOKMARK", with the same time mapping and window.
		/// </summary>
		public List<ChartEventMarker> Bookmarks
		{
			get
			{
				if (_logFile == null)
				{
					return null;
				}

				var result = new List<ChartEventMarker>();

				var items = _logFile.LogElements.LogElementCol.ToList();
				foreach (var item in items)
				{
					if (item.LogItem.Comment != null && item.LogItem.Comment.Message != null && item.LogItem.Comment.Message.PrimitiveValue == "BOOKMARK")
					{
						var marker = CreateChartEventMarker(item);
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
	    /// The element's When_msec is converted to time-line units and added to TimeLineMinimum.
	    /// For log sources the result then goes through MapTimeExcludePauses, putting it on the
	    /// same pause-free axis as the scrubber.
	    /// </summary>
	    private ChartEventMarker CreateChartEventMarker(LogElementType item)
	    {
            var time = TimeLineMinimum + TimeHelper.ConvertToTimeLineTimeStamp(item.When_msec);
            if (VitalSigns == null) // Use mapped time for log files (markers need to move with scrubber)
            {
                time = _videoSyncManager.Mapper.MapTimeExcludePauses(time, 1L);
            }

            return new ChartEventMarker { Time = time, ChartValue = 0 };
        }

		/// <summary>
		/// Rebuilt on every read from elements with a FastForwardStart. Their time comes from
		/// TimeHelper.GetLogElementTypeTimeStamp, not from an offset of TimeLineMinimum, and uses
		/// the same mapping and window as the other markers.
		/// </summary>
		public List<ChartFastForwardMarker> FastForwardMarkers
		{
			get
			{
				if (_logFile == null)
				{
					return null;
				}

				var result = new List<ChartFastForwardMarker>();

				var items = _logFile.LogElements.LogElementCol.ToList();
				foreach (var item in items)
				{
					if (item.LogItem.FastForwardStart != null)
					{
                        long time = TimeHelper.GetLogElementTypeTimeStamp(item, _logFile, true);
					    if (VitalSigns == null) // Use mapped time for log files (fast forward markers need to move with scrubber)
					    {
					        time = _videoSyncManager.Mapper.MapTimeExcludePauses(time, 1L);
					    }

                        if (time <= TimeLineMaximum && time > TimeLineMinimum)
                        {
                            var marker = new ChartFastForwardMarker { Time = time, ChartValue = 0 };
                            result.Add(marker);
                        }
                    }
				}

				return result;
			}
		}

		/// <summary>
		/// One marker for each mapper pause, placed at the pause start mapped onto the pause-free
		/// axis. Unlike the other markers, these are not filtered to the time-line window.
		/// </summary>
		public List<ChartPauseMarker> PauseMarkers
		{
			get
			{
				if (Recordings == null || Recordings.Count < 1)
				{
					return null;
				}

				var result = new List<ChartPauseMarker>();
				foreach (var pause in _videoSyncManager.Mapper.Pauses)
				{
					result.Add(new ChartPauseMarker()
					{
						Time = _videoSyncManager.Mapper.MapTimeExcludePauses(pause.StartTime, 1L),
						ChartValue = 0
					});
				}

				return result;
			}
		}

		/// <summary>
		/// The Minimum and Maximum setters also notify TimeLineEnd, which simply mirrors Maximum.
		/// </summary>
		public long TimeLineMinimum
		{
			get
			{
				return _timeLineMinimum;
			}
			set
			{
				_timeLineMinimum = value;
				NotifyOfPropertyChange(() => TimeLineMinimum);
				NotifyOfPropertyChange(() => TimeLineEnd);
			}
		}

		public long TimeLineMaximum
		{
			get
			{
				return _timeLineMaximum;
			}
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

		private long _timeLineMinimum;
		private long _timeLineMaximum;

		public long SelectedTimeValue
		{
			get { return _selectedTimeValue; }
			set
			{
				_selectedTimeValue = value;
				NotifyOfPropertyChange(() => SelectedTimeValue);
			}
		}

		public bool TimeLineEnabled
		{
			get { return _timeLineEnabled; }
			set
			{
				_timeLineEnabled = value;
				NotifyOfPropertyChange(() => TimeLineEnabled);
			}
		}

		public bool TimeLineVisible
		{
			get { return _timeLineVisible; }
			set
			{
				_timeLineVisible = value;
				NotifyOfPropertyChange(() => TimeLineVisible);
			}
		}

		/// <summary>
		/// Reads false whenever ShowCompressions is set, whatever the stored flag holds.
		/// </summary>
		public bool ChartsVisible
		{
			get { return _chartsVisible && !ShowCompressions; }
			set
			{
				_chartsVisible = value;
				NotifyOfPropertyChange(() => ChartsVisible);
				NotifyOfPropertyChange(() => LayoutRootHeight);
			}
		}

		public IVideoSyncManager SyncManager
		{
			get { return _videoSyncManager; }
		}

		/// <summary>
		/// Reads an application-wide flag and raises no change notification of its own.
		/// </summary>
		public bool ShowDiagnostics
		{
			get
			{
				return App.ShowDiagnostics;
			}
		}

		private long _selectedTimeValue;
		private bool _timeLineEnabled;
		private bool _timeLineVisible;
		private bool _chartsVisible;

		#region Vitals
		private bool _heartRateVitalsVisibility;
		private int _minHeartRateRange;
		private int _maxHeartRateRange;
		private List<HeartRate> _heartRateVitals;

		private bool _bloodPressureVitalsVisibility;
		private int _minBloodPressureRange;
		private int _maxBloodPressureRange;
		private List<BloodPressure> _bloodPressureVitals;

		private bool _respiratoryRateVitalsVisibility;
		private int _minRespiratoryRateRange;
		private int _maxRespiratoryRateRange;
		private List<RespiratoryRate> _respiratoryRateVitals;

		private bool _spO2VitalsVisibility;
		private List<SpO2> _spO2Vitals;

		private bool _timeLineMaximized;

		public bool HeartRateVitalsVisibility
		{
			get { return _heartRateVitalsVisibility; }
			set
			{
				_heartRateVitalsVisibility = value;
				NotifyOfPropertyChange(() => HeartRateVitalsVisibility);
			}
		}

		public int MinHeartRateRange
		{
			get { return _minHeartRateRange; }
			set
			{
				_minHeartRateRange = value;
				NotifyOfPropertyChange(() => MinHeartRateRange);
			}
		}

		public int MaxHeartRateRange
		{
			get { return _maxHeartRateRange; }
			set
			{
				_maxHeartRateRange = value;
				NotifyOfPropertyChange(() => MaxHeartRateRange);
			}
		}

		public List<HeartRate> HeartRateVitals
		{
			get { return _heartRateVitals; }
			set
			{
				_heartRateVitals = value;
				NotifyOfPropertyChange(() => HeartRateVitals);
			}
		}

		public bool BloodPressureVitalsVisibility
		{
			get { return _bloodPressureVitalsVisibility; }
			set
			{
				_bloodPressureVitalsVisibility = value;
				NotifyOfPropertyChange(() => BloodPressureVitalsVisibility);
			}
		}

		public int MinBloodPressureRange
		{
			get { return _minBloodPressureRange; }
			set
			{
				_minBloodPressureRange = value;
				NotifyOfPropertyChange(() => MinBloodPressureRange);
			}
		}

		public int MaxBloodPressureRange
		{
			get { return _maxBloodPressureRange; }
			set
			{
				_maxBloodPressureRange = value;
				NotifyOfPropertyChange(() => MaxBloodPressureRange);
			}
		}

		public List<BloodPressure> BloodPressureVitals
		{
			get { return _bloodPressureVitals; }
			set
			{
				_bloodPressureVitals = value;
				NotifyOfPropertyChange(() => BloodPressureVitals);
			}
		}

		public bool RespiratoryRateVitalsVisibility
		{
			get { return _respiratoryRateVitalsVisibility; }
			set
			{
				_respiratoryRateVitalsVisibility = value;
				NotifyOfPropertyChange(() => RespiratoryRateVitalsVisibility);
			}
		}

		public int MinRespiratoryRateRange
		{
			get { return _minRespiratoryRateRange; }
			set
			{
				_minRespiratoryRateRange = value;
				NotifyOfPropertyChange(() => MinRespiratoryRateRange);
			}
		}

		public int MaxRespiratoryRateRange
		{
			get { return _maxRespiratoryRateRange; }
			set
			{
				_maxRespiratoryRateRange = value;
				NotifyOfPropertyChange(() => MaxRespiratoryRateRange);
			}
		}

		public List<RespiratoryRate> RespiratoryRateVitals
		{
			get { return _respiratoryRateVitals; }
			set
			{
				_respiratoryRateVitals = value;
				NotifyOfPropertyChange(() => RespiratoryRateVitals);
			}
		}

		public bool SpO2VitalsVisibility
		{
			get { return _spO2VitalsVisibility; }
			set
			{
				_spO2VitalsVisibility = value;
				NotifyOfPropertyChange(() => SpO2VitalsVisibility);
			}
		}

		public List<SpO2> SpO2Vitals
		{
			get { return _spO2Vitals; }
			set
			{
				_spO2Vitals = value;
				NotifyOfPropertyChange(() => SpO2Vitals);
			}
		}

		public bool TimeLineMaximized
		{
			get { return _timeLineMaximized; }
			set
			{
				_timeLineMaximized = value;
				NotifyOfPropertyChange(() => TimeLineMaximized);
			}
		}

		private string _vitalsToolTipTime;
		private BloodPressure _bloodPressureTooltip;
		private RespiratoryRate _respiratoryRateTooltip;
		private HeartRate _heartRateTooltip;
		private SpO2 _sPo2Tooltip;

		public string VitalsToolTipTime
		{
			get
			{
				return _vitalsToolTipTime;
			}
			set
			{
				_vitalsToolTipTime = value;
				NotifyOfPropertyChange(() => VitalsToolTipTime);
			}
		}

		public BloodPressure BloodPressureTooltip
		{
			get { return _bloodPressureTooltip; }
			set
			{
				_bloodPressureTooltip = value;
				NotifyOfPropertyChange(() => BloodPressureTooltip);
			}
		}

		public RespiratoryRate RespiratoryRateTooltip
		{
			get { return _respiratoryRateTooltip; }
			set
			{
				_respiratoryRateTooltip = value;
				NotifyOfPropertyChange(() => RespiratoryRateTooltip);
			}
		}

		public HeartRate HeartRateTooltip
		{
			get { return _heartRateTooltip; }
			set
			{
				_heartRateTooltip = value;
				NotifyOfPropertyChange(() => HeartRateTooltip);
			}
		}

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
		/// If VitalSigns text does not parse, TryParse leaves tooltipTime at 0. All four tooltips
		/// are cleared, then each gets the last point in list order with Time at or before that
		/// value. For example, points at 10, 20 and 30 with time 25 give the point at 20. Each
		/// vitals list must be non-null here.
		/// </summary>
		public void UpdateVitalsTooltip()
		{
			if (!string.IsNullOrEmpty(VitalsToolTipTime))
			{
				long tooltipTime;
				long.TryParse(VitalsToolTipTime, out tooltipTime);

				BloodPressureTooltip = null;
				HeartRateTooltip = null;
				SPo2Tooltip = null;
				RespiratoryRateTooltip = null;

				var tmpBp = BloodPressureVitals.Where(x => x.Time <= tooltipTime).LastOrDefault();
				if (tmpBp != null)
				{
					BloodPressureTooltip = tmpBp;
				}

				var tmpHr = HeartRateVitals.Where(x => x.Time <= tooltipTime).LastOrDefault();
				if (tmpHr != null)
				{
					HeartRateTooltip = tmpHr;
				}

				var tmpSpo2 = SpO2Vitals.Where(x => x.Time <= tooltipTime).LastOrDefault();
				if (tmpSpo2 != null)
				{
					SPo2Tooltip = tmpSpo2;
				}

				var tmpRr = RespiratoryRateVitals.Where(x => x.Time <= tooltipTime).LastOrDefault();
				if (tmpRr != null)
				{
					RespiratoryRateTooltip = tmpRr;
				}
			}
		}
		#endregion

		/// <summary>
		/// Publishes the current maximized state so that other subscribers can adjust their layout.
		/// </summary>
		public void NotifyTimeLineLayoutChanged()
		{
			_events.Publish(new TimeLineLayoutChangedMessage()
			{
				IsExpanded = TimeLineMaximized
			});
		}

		/// <summary>
		/// Ignored until the sync manager reports it has started. The video position becomes a
		/// time-line stamp for the scrubber, and a non-seeking LogTimeChangeMessage is published.
		/// The Min over _recordings throws on an empty list, so this handler needs at least one
		/// recording once the manager is started.
		/// </summary>
		void _videoSyncManager_OnMediaPositionChangedEvent(object sender, MediaPositionArgs e)
		{
			if (!_videoSyncManager.IsStarted)
			{
				return;
			}

			SelectedTimeValue = TimeHelper.ConvertToTimeLineTimeStamp(TimeHelper.ConvertFromSilverlightVideoTimeStamp(e.Time));

			_events.Publish(new LogTimeChangeMessage()
									{
										Time = TimeHelper.ConvertFromTimeLineTimeStamp(SelectedTimeValue),
                                        TimeIncludingPauses = ConvertFromTimelineTimeToUtcTimeIncludingPauses(SelectedTimeValue, _videoSyncManager.Mapper),
										Seeking = false,
										InitialTime = TimeHelper.ConvertFromTimeLineTimeStamp(_recordings.Min(x => x.StartTime)),
										ScrubberTime = SelectedTimeValue
									});
		}

		/// <summary>
		/// The handler is attached only in the constructor, so after deactivation this instance no
		/// longer follows media position.
		/// </summary>
		protected override void OnDeactivate(bool close)
		{
			_videoSyncManager.OnMediaPositionChangedEvent -= _videoSyncManager_OnMediaPositionChangedEvent;
			base.OnDeactivate(close);
		}

		private long _seekTime;

		/// <summary>
		/// First half of a user seek. It snapshots the scrubber value into _seekTime, records the
		/// fast-forward amount for that log time in TimeHelper, and stops playback with no
		/// callback. Seek must follow to publish the new position.
		/// </summary>
		public void Seeking()
		{
			_seekTime = SelectedTimeValue;

			var logFilesTime = TimeHelper.ConvertFromTimeLineTimeStamp(_seekTime);
			TimeHelper.FastforwardSeconds = _videoSyncManager.Mapper.FastforwardSeconds(logFilesTime);
			
			NotifyOfPropertyChange(() => SelectedTimeValue);

			_videoSyncManager.Stop(null);
		}

		/// <summary>
		/// Without recordings, only a non-seeking LogTimeChangeMessage is sent, based on
		/// TimeLineMinimum, and there is no player instruction. With recordings, a seek past the
		/// range end is clamped and forced to pause: with maximum 9000, a seek to 9500 becomes 9000
		/// with pause.
		/// </summary>
		public void Seek(bool pauseAfterSeek = false)
		{
			if (_recordings == null || _recordings.Count == 0)
			{
				if (!_supressTimeLineUpdateOnce)
				{
					_events.Publish(new LogTimeChangeMessage()
										{
											Time = TimeHelper.ConvertFromTimeLineTimeStamp(_seekTime),
                                            TimeIncludingPauses = ConvertFromTimelineTimeToUtcTimeIncludingPauses(_seekTime, _videoSyncManager.Mapper),
											Seeking = false,
											InitialTime = TimeHelper.ConvertFromTimeLineTimeStamp(TimeLineMinimum),
											ScrubberTime = SelectedTimeValue
										});
				}
				_supressTimeLineUpdateOnce = false;

				return;
			}

			if (_seekTime >= _recordingRange.Maximum)
			{
				_seekTime = _recordingRange.Maximum;
				pauseAfterSeek = true;
			}

			// Within this class only Seek takes this lock, so the message pairs from concurrent
			// Seek calls cannot interleave with each other.
			lock (this)
			{
				if (!_supressTimeLineUpdateOnce)
				{
					_events.Publish(new LogTimeChangeMessage()
										{
											Time = TimeHelper.ConvertFromTimeLineTimeStamp(_seekTime),
                                            TimeIncludingPauses = ConvertFromTimelineTimeToUtcTimeIncludingPauses(_seekTime, _videoSyncManager.Mapper),
											Seeking = true,
											InitialTime = TimeHelper.ConvertFromTimeLineTimeStamp(_recordings.Min(x => x.StartTime)),
											ScrubberTime = SelectedTimeValue
										});
				}
				_supressTimeLineUpdateOnce = false;

				_events.Publish(new PlayerInstructionMessage()
									{
										Command = PlayerCommand.Seek,
										SeekTime = _seekTime,
										PauseAfterSeek = pauseAfterSeek
									});
			}
		}

        /// <summary>
        /// Converts a pause-free time-line value to its position including pauses through the
        /// mapper, then back to log time.
        /// </summary>
        private long ConvertFromTimelineTimeToUtcTimeIncludingPauses(long timelineTime, VideoMapper mapper)
        {
            return TimeHelper.ConvertFromTimeLineTimeStamp(mapper.MapTimeIncludePauses(timelineTime));
        }

		/// <summary>
		/// An external time jump. The flag makes the Seek below skip its LogTimeChangeMessage but
		/// still send the player seek. For example, TimeLineMinimum 1000, a converted stamp of 500
		/// and a fast-forward value of 200 give 1300. A result below the minimum is clamped to it.
		/// </summary>
		public void Handle(TimeLineTimeChangeMessage message)
		{
			_supressTimeLineUpdateOnce = true;

			long time = TimeLineMinimum + (TimeHelper.ConvertToTimeLineTimeStamp((int)message.When_Msec) - _videoSyncManager.Mapper.FastforwardSeconds((int)message.When_Msec));

			_selectedTimeValue = time;

			if (_selectedTimeValue < TimeLineMinimum)
			{
				_selectedTimeValue = TimeLineMinimum;
			}

			_seekTime = _selectedTimeValue;
			Seek(message.Pause);

			NotifyOfPropertyChange(() => SelectedTimeValue);
		}

		/// <summary>
		/// Recomputes the bounds and refreshes the marker lists; the vitals are not reparsed here.
		/// </summary>
		public void Handle(UpdateUIMessage message)
		{
			InitializeTimeLine();

			NotifyOfPropertyChange(() => EventMarkers);
			NotifyOfPropertyChange(() => Bookmarks);
			NotifyOfPropertyChange(() => FastForwardMarkers);
			NotifyOfPropertyChange(() => PauseMarkers);
		}

		/// <summary>
		/// Commands other than these four are ignored. Because this instance subscribes to the same
		/// aggregator, the Seek instruction it publishes itself can arrive here.
		/// </summary>
		public void Handle(PlayerInstructionMessage message)
		{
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
					// SeekTime is on the pause-free time-line axis, so it is mapped to include
					// pauses and converted to log time before reaching the sync manager.
					var mappedTime = _videoSyncManager.Mapper.MapTimeIncludePauses(message.SeekTime);

					_videoSyncManager.Seek(TimeHelper.ConvertFromTimeLineTimeStamp(mappedTime), message.PauseAfterSeek);
					break;
			}
		}

		/// <summary>
		/// Hides and disables the time-line while recomputing the range. Recordings win, spanning
		/// from the earliest start to the mapper maximum. Otherwise the log's first and last
		/// elements are used. If neither exists, the previous range is kept. Afterwards the
		/// scrubber goes to the minimum and everything is shown again.
		/// </summary>
		public void InitializeTimeLine()
		{
            IsDebriefViewer = _logFile != null ? _logFile.GeneratedBy == "DEBRIEFVIEWER" : false;

			TimeLineEnabled = false;
			TimeLineVisible = false;
			// With ChartsVisible false, ContainsVitals also reads false until the end of this
			// method.
			ChartsVisible = false;

			if (_recordings != null && _recordings.Count > 0)
			{
				_recordingRange = new Range(_recordings.Min(x => x.StartTime), _videoSyncManager.Mapper.Maximum);
			}
			else if (_logFile != null && _logFile.LogElements != null && _logFile.LogElements.LogElementCol.Count > 0)
			{
				var first = _logFile.LogElements.LogElementCol.FirstOrDefault();
				var last = _logFile.LogElements.LogElementCol.LastOrDefault();

			    long firstTimestamp, lastTimestamp;
                // Element timestamps are used only when both are valid; otherwise both ends come
                // from the session start, so they share one base. For example, When_msec values 0
                // and 60000 give the session start and one minute later, as UTC file times.
                if (first != null && first.IsValidTimestamp && last != null && last.IsValidTimestamp)
                {
                    firstTimestamp = first.Timestamp;
                    lastTimestamp = last.Timestamp;
                }
                else
			    {
			        var baseTime = _logFile.SessionDateTime_UTC.AsUtcDateTime;
                    firstTimestamp = baseTime.AddMilliseconds(first.When_msec).ToFileTimeUtc();
                    lastTimestamp = baseTime.AddMilliseconds(last.When_msec).ToFileTimeUtc();
			    }

				// Runs before the two conversions below; the end of the method calls it again with
				// the range minimum.
				TimeHelper.InitializeAdjustedDateTime(firstTimestamp, false);
				
				long min = TimeHelper.ConvertToTimeLineTimeStamp(firstTimestamp);
				long max = TimeHelper.ConvertToTimeLineTimeStamp(lastTimestamp);

				_recordingRange = new Range(min, max);
			}

			SetTimeLineMinMax(_recordingRange.Minimum, _recordingRange.Maximum);

			SelectedTimeValue = TimeLineMinimum;
			TimeLineVisible = true;
			ChartsVisible = true;

			TimeLineEnabled = true;

			TimeHelper.InitializeAdjustedDateTime(_recordingRange.Minimum, false);
		}

		/// <summary>
		/// Sets Maximum before Minimum, and each setter raises its own notifications.
		/// </summary>
		private void SetTimeLineMinMax(long min, long max)
		{
			TimeLineMaximum = max;
			TimeLineMinimum = min;
		}

		private List<GraphDataPoint> _compressionsDepthCorrect;
		private List<GraphDataPoint> _compressionsDepthWrong;

		/// <summary>
		/// Every read returns a new copy sorted by Time; the setter raises no change notification.
		/// </summary>
		public List<GraphDataPoint> CompressionsDepthCorrect
		{
			get
			{
                return _compressionsDepthCorrect != null ? _compressionsDepthCorrect.OrderBy(x => x.Time).ToList() : null;
			}
			set
			{
				_compressionsDepthCorrect = value;
			}
		}

		public List<GraphDataPoint> CompressionsDepthWrong
		{
			get
			{
                return _compressionsDepthWrong != null ? _compressionsDepthWrong.OrderBy(x => x.Time).ToList() : null;
			}
			set
			{
				_compressionsDepthWrong = value;
			}
		}

		/// <summary>
		/// Empty until the correct-depth list is set; once it is set, CompressionCorrectDepth must
		/// be non-null.
		/// </summary>
		public string CompressionCorrectDepthLowLabel
		{
			get { return _compressionsDepthCorrect != null ? string.Format("{0}mm", CompressionCorrectDepth.Low) : string.Empty; }
		}

		public string CompressionCorrectDepthHighLabel
		{
			get { return _compressionsDepthCorrect != null ? string.Format("{0}mm", CompressionCorrectDepth.High) : string.Empty; }
		}

		/// <summary>
		/// This uses the Model namespace's Range, not the nested Range below.
		/// </summary>
		public Model.Range CompressionCorrectDepth { get; set; }

		#region Nested type: Range

		/// <summary>
		/// A pair of longs in time-line stamps, defaulting to 0..0. Length is negative if Maximum
		/// is below Minimum. IsValid requires both ends to be above zero, so a range starting at 0
		/// is not valid.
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
			public long Length
			{
				get { return Maximum - Minimum; }
			}

			public bool IsValid
			{
				get { return Minimum > 0 && Maximum > 0; }
			}

			public override string ToString()
			{
				return string.Format("{0}->{1}", Minimum, Maximum);
			}
		}

		#endregion
	}
}
