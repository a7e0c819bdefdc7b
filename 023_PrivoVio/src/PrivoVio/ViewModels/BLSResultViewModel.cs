/*
 * Turns one recorded CPR session into the values and graph series a results screen binds to.
 * Assigning Guidelines replaces the built-in correct ranges for compression rate, depth and
 * release, ventilation volume and ventilation rate, then recomputes the graph axes. The processing
 * methods read optional depth samples from a wave stream and fill in missing compression end
 * times. They then walk the compressions in time order, adding points to correct and wrong series.
 * A sample cursor and the last-point fields carry state from one compression to the next. Setting
 * Ventilations builds the summary bars, and setting EventTimes builds the hands-off intervals;
 * both read values that must already be set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Dramevan.Shared;
using PrivoVio.Helpers;
using PrivoVio.Model;
using Caliburn.Micro;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;

namespace PrivoVio.ViewModels
{
	[Export(typeof(BLSResultViewModel))]
	public class BLSResultViewModel : Screen
	{
		#region Constructor
		/// <summary>
		/// Puts the built-in defaults in place so that labels, gauges and graph axes have values
		/// before any Guidelines object is assigned. With these defaults the ventilation axis is 0
		/// to 1100 and the rate axis is 90 to 130.
		/// </summary>
		[ImportingConstructorAttribute]
		public BLSResultViewModel()
		{
			this.Zoom                           = new Size(1, 1);
			this.PanOffset                      = new Point(0, 0);
			this.VentilationSummaryItems        = new List<GraphDataPoint>();
			this._compressionsDepthCorrect      = new List<GraphDataPoint>();
			this._compressionsDepthWrong        = new List<GraphDataPoint>();
			CompressionMeanRateCorrectRange     = new Range(COMP_MEAN_RATE_CORRECT_DEFAULT_MIN, COMP_MEAN_RATE_CORRECT_DEFAULT_MAX);
			CompressionCorrectDepth             = new Range(COMP_DEPTH_CORRECT_MIN, COMP_DEPTH_CORRECT_MAX);
			CompressionAcceptableReleaseDepth   = COMP_ACCEPT_RELEASE_DEPTH;
			VentilationCorrectVolume            = new Range(VENT_VOLUME_CORRECT_MIN, VENT_VOLUME_CORRECT_MAX);
			VentilationActualVolRange           = new Range(0, 0);
			// Both axis ranges are derived from the ranges assigned just above, so these calls
			// must come after those assignments.
			SetVentilationGraphRange();
			SetCompressionMeanRateGraphRange();
		}
		#endregion

		#region StubCode

		/// <summary>
		/// Pairs the sample format with the stream of raw depth samples. The processing methods
		/// read it only when IsRqiOrHeartcode is false; otherwise depth graphs use only the peak
		/// and release points of each compression.
		/// </summary>
		public Tuple<WaveForm, Stream> CompressionWaveData { get; set; }

		enum SimulationTypeEnum
		{
			RqiBLS      = 0,
			RqiRAST     = 1,
			RqiACLS     = 2,
			HcBLS       = 3,
			HcRAST      = 4,
			HcACLS      = 5,
			SimpadBls   = 6,
			Invalid     = UInt16.MaxValue
		}

		/// <summary>
		/// Returns true for the seven named members only, so Invalid or any other integer cast to
		/// the enum is rejected.
		/// </summary>
		private static bool IsSimulationTypeValid(SimulationTypeEnum type)
		{

			return type == SimulationTypeEnum.RqiBLS             || 
				   type == SimulationTypeEnum.RqiRAST            || 
				   type == SimulationTypeEnum.RqiACLS            || 
				   type == SimulationTypeEnum.HcBLS              || 
				   type == SimulationTypeEnum.HcRAST             || 
				   type == SimulationTypeEnum.HcACLS             || 
				   type == SimulationTypeEnum.SimpadBls;
		}

		/// <summary>
		/// Starts as Invalid, so until SimulationType is set IsRqiOrHeartcode is false and
		/// CprProtocolVisible is true.
		/// </summary>
		private int _simulationType = (int)SimulationTypeEnum.Invalid;

		/// <summary>
		/// -1 matches no case in CprProtocolTwoRescuer, so it counts as one rescuer.
		/// </summary>
		private int _cprProtocol = -1;

		enum ManikinTypeEnum
		{
			ALS_SIM					= 1,
			MCK_BASIC             	= 2,
			SOUNDS_TRAINER        	= 3,
			MCK_ADULT_MALE        	= 4,
			MCK_ADULT_FEMALE      	= 5,
			MCK_CHILD             	= 6,
			BP_TRAINER            	= 7,
			MCK_INFANT            	= 8,
			ECG_TRAINER           	= 9,
			RA_SIM                	= 20,
			SIM_JUNIOR            	= 21,
			SIM_MOM               	= 22,
			ADV_SKILLTRAINER      	= 23,
			SIM_NEW_B             	= 30,
			SIM_NEW_B_ADV         	= 31,
			SIMMAN_ALS				= 32,
			RESUSCI_BABY_MK_II    	= 38,
			RESUSCI_ANNE_PLUS_MK_II	= 39,
			RESUSCI_ANNE_PLUS	  	= 40,
			RESUSCI_BABY	  		= 41,
			RESUSCI_ANNE_PLUS_CPR_D = 42,
			RESUSCI_JUNIOR			= 43,
			LITTLE_ANNE_QCPR_PLUGIN	= 44,
			RESUSCI_ANNE_SKILLREPORTER	= 45,
			LEGACY_INFANT			= 46,
			LITTLE_JUNIOR_QCPR_PLUGIN	= 48,
			PREMATURE_ANNE			= 50,
			CAN_SIMBABY           	= 100,
			CAN_SIMNEWB           	= 101,
			CAN_P77               	= 150,
			SIMMAN3G				= 200,
			NOT_DEFINED				= 255
		}
		
		#endregion

		#region Private Members
		private Zalrevel.UnifiedLogLib.GuideLineSettings _guidelines;
		/// <summary>
		/// Set by SetRanges when a depth or release guideline is in millimetres or has no valid
		/// unit, and never cleared afterwards. It makes every wave sample be divided by 100 so that
		/// samples match the divided guideline ranges.
		/// </summary>
		private bool       _divideBinaryDepthValueBy100;
		private Point      _panOffset;
		private Size       _zoom;
		private List<GraphDataPoint> _compressionsDepthCorrect;
		private List<GraphDataPoint> _compressionsDepthWrong;
		private List<Compression> _compressions;
		/// <summary>
		/// Deepest compression depth seen in the last non-empty Compressions assignment; used to
		/// size the depth axis.
		/// </summary>
		private double _maxDepth;
		private List<GraphDataPoint> _compressionsForMeanRateCorrect;
		private List<GraphDataPoint> _compressionsForMeanRateWrong;
		/// <summary>
		/// Bottom point of the previous compression when it was classified correct; null when it
		/// was wrong. At most one of this field and the next is non-null after a compression is
		/// processed.
		/// </summary>
		private GraphDataPoint _lastOKDepthDataPoint;
		private GraphDataPoint _lastNOKDepthDataPoint;
		/// <summary>
		/// Index of the next unread wave sample. It is shared across all compressions in one
		/// processing pass, so each sample is consumed by at most one compression.
		/// </summary>
		private int    _binaryDataPos;
		/// <summary>
		/// Null means no guideline rate was found, and the VentRateMin and VentRateMax getters fall
		/// back to defaults chosen by CompCount.
		/// </summary>
		private double? _ventRateMin;
		private double? _ventRateMax;
		private List<Ventilation> _ventilations;
		private List<GraphDataPoint> _ventilationsCorrect;
		private List<GraphDataPoint> _ventilationsWrong;
		/// <summary>
		/// Each tuple holds an event's start and end in milliseconds; the gaps between consecutive
		/// tuples define the hands-off intervals.
		/// </summary>
		private List<Tuple<long, long>> _eventTimes;
		private List<GraphDataPoint> _handsOffPoints;
		private string _participant;
		private string _manikingName;
		private bool _excludeFlowFraction;
		#endregion

		#region Declarations

		/// <summary>
		/// Added below and above the correct rate range to give the rate axis a margin, for example
		/// 100–120 becomes 90–130.
		/// </summary>
		private static int COMPRESSION_MEANRATE_YAXIS_PADDING = 10;
		/// <summary>
		/// Span in milliseconds one screen shows at maximum horizontal zoom; see MaxZoomRange.
		/// </summary>
		private static int MAX_HORIZONTALZOOM_MILLISECONDS = 30 * 1000; // 30 seconds
		/// <summary>
		/// A gap of at least this many milliseconds between one event's end and the next event's
		/// start is drawn as hands-off time.
		/// </summary>
		private static int HANDS_OFF_THRESHOLD_MILLISECONDS = 4 * 1000; // 4 seconds
		/// <summary>
		/// Fixed y values at which markers are drawn, since these series carry times rather than
		/// measurements.
		/// </summary>
		private static int HANDS_OFF_FAKE_GRAPH_VALUE   = 2;
		private static int SHOCKS_FAKE_GRAPH_VALUE   = 2;
		private static int EVENTS_FAKE_GRAPH_VALUE = 0;

		#region Compression Depth
		private static int COMP_DEPTH_CORRECT_MIN               = 0;
		private static int COMP_DEPTH_CORRECT_MAX               = 50;
		private static int COMP_ACCEPT_RELEASE_DEPTH            = 5;
		/// <summary>
		/// Compared as a string with Guidelines.CompressionTooDeepSetting.Value in
		/// AddCompressionDepth to decide whether the upper depth limit applies.
		/// </summary>
		private static int COMP_TOO_DEEP_NO_SCORE_REDUCTION     = 1;
		#endregion

		#region Compression Mean Rate
		private static int COMP_MEAN_RATE_CORRECT_DEFAULT_MIN   = 100;
		private static int COMP_MEAN_RATE_CORRECT_DEFAULT_MAX   = 120;
		#endregion

		#region Ventilation Volume
		private static int VENT_VOLUME_CORRECT_MIN              = 400;
		private static int VENT_VOLUME_CORRECT_MAX              = 700;
		#endregion

		#region Ventilation Mean Rate
		/// <summary>
		/// Used by the ventilation rate getters when no guideline rate is set: the first pair when
		/// CompCount is above zero, the ventilations-only pair when it is zero.
		/// </summary>
		private static int VENT_MEAN_RATE_CORRECT_MIN           = 4;
		private static int VENT_MEAN_RATE_CORRECT_MAX           = 8;
		private static int VENT_MEAN_RATE_CORRECT_MIN_VENT_ONLY = 4;
		private static int VENT_MEAN_RATE_CORRECT_MAX_VENT_ONLY = 15;
		#endregion

		#region View Data
		/// <summary>
		/// Used by ScoreExplanationText when either category threshold is zero.
		/// </summary>
		public static int CatergoryThresholdBasicDefault = 50;
		public static int CatergoryThresholdAdvancedDefault = 75;
		#endregion

		#endregion

		#region Public members
		public System.Windows.Visibility ShowDebugComponents { get { return Visibility.Collapsed; } }
		#endregion

		#region Get/Set
		/// <summary>
		/// Ranges are recomputed only for a non-null value; assigning null keeps the previous
		/// ranges. SetRanges reads CompCount and CprProtocol, so set those first to pick the right
		/// ventilation rate guideline.
		/// </summary>
		public GuideLineSettings Guidelines
		{
			get { return _guidelines; }
			set
			{
				_guidelines = value;
				if (_guidelines != null)
				{
					SetRanges();
				}
				
				NotifyOfPropertyChange(() => Guidelines);
			}
		}

		public WaveFormList WaveForms { get; set; }

		/// <summary>
		/// Each range is replaced only when every value it needs is valid; otherwise the previous
		/// value stays, which is the constructor default on first use. Double.Parse uses the
		/// current culture and throws if a valid value is not numeric.
		/// </summary>
		private void SetRanges()
		{
			//For these 5 ranges that cannot be null, check that they are not null before using them (eg. use default value in the UI if not available)
			//They can be null: CompressionAcceptableReleaseDepth, VentilationRateMax, VentilationRateMin, VentilationVolumeMin, VentilationVolumeMax
			if (Guidelines.CompressionRateMin.IsValidValue && Guidelines.CompressionRateMax.IsValidValue)
			{
				CompressionMeanRateCorrectRange = new Range(Double.Parse(Guidelines.CompressionRateMin.Value),
														Double.Parse(Guidelines.CompressionRateMax.Value));
			}
			
			if (Guidelines.CompressionDepthMin.IsValidValue && Guidelines.CompressionDepthMax.IsValidValue)
			{
				var min = Double.Parse(Guidelines.CompressionDepthMin.Value);
				var max = Double.Parse(Guidelines.CompressionDepthMax.Value);

				// Only the unit of the minimum is checked, and that unit is applied to both
				// bounds. For example, 50 and 60 with a millimetre unit become 0.5 and 0.6, and
				// wave samples are divided by 100 to match.
				if (!Guidelines.CompressionDepthMin.IsValidUnit || ( Guidelines.CompressionDepthMin.IsValidUnit && Guidelines.CompressionDepthMin.Unit == TYPEUnit.Mm ))
				{
					_divideBinaryDepthValueBy100 = true;
					min = min/100;
					max = max/100;
				}

				CompressionCorrectDepth = new Range(min, max);
			}
			
			if (Guidelines.CompressionAcceptableReleaseDepth.IsValidValue)
			{
				var releaseDepth = Double.Parse(Guidelines.CompressionAcceptableReleaseDepth.Value);

				// Same unit rule as depth: a millimetre or missing unit divides by 100 and also
				// turns on sample division, so either guideline can set the flag.
				if (!Guidelines.CompressionAcceptableReleaseDepth.IsValidUnit || (Guidelines.CompressionAcceptableReleaseDepth.IsValidUnit && Guidelines.CompressionAcceptableReleaseDepth.Unit == TYPEUnit.Mm))
				{
					_divideBinaryDepthValueBy100 = true;
					releaseDepth = releaseDepth/100;
				}

				CompressionAcceptableReleaseDepth = releaseDepth;
			}

			if (Guidelines.VentilationVolumeMin.IsValidValue && Guidelines.VentilationVolumeMax.IsValidValue)
			{
				VentilationCorrectVolume = new Range(Double.Parse(Guidelines.VentilationVolumeMin.Value),
													 Double.Parse(Guidelines.VentilationVolumeMax.Value));
			}
			
			// Picks which ventilation rate guideline applies. With CompCount 0 it is ventilations
			// only. With CompCount 120 and CprProtocol 4 it is two rescuer. With CompCount 120 and
			// CprProtocol 0 it is one rescuer.
			var rateModelToUse = CompCount > 0 ? CprProtocolTwoRescuer ? CprRateModelSelect.CprTwoRescuer : CprRateModelSelect.CprOneRescuer : CprRateModelSelect.VentilationsOnly;
			switch (rateModelToUse)
			{
				case CprRateModelSelect.VentilationsOnly:
					if (Guidelines.VentilationRateMaxForVentilationsOnly.IsValidValue && Guidelines.VentilationRateMinForVentilationsOnly.IsValidValue)
					{
						VentRateMax = Double.Parse(Guidelines.VentilationRateMaxForVentilationsOnly.Value);
						VentRateMin = Double.Parse(Guidelines.VentilationRateMinForVentilationsOnly.Value);
					}
					break;

				case CprRateModelSelect.CprOneRescuer:
					if (Guidelines.VentilationRateMaxDuringCPR.IsValidValue && Guidelines.VentilationRateMinDuringCPR.IsValidValue)
					{
						VentRateMax = Double.Parse(Guidelines.VentilationRateMaxDuringCPR.Value);
						VentRateMin = Double.Parse(Guidelines.VentilationRateMinDuringCPR.Value);
					}
					break;

				case CprRateModelSelect.CprTwoRescuer:
					if (Guidelines.VentilationRateMaxDuringTwoRescuerCPR.IsValidValue && Guidelines.VentilationRateMinDuringTwoRescuerCPR.IsValidValue)
					{
						VentRateMax = Double.Parse(Guidelines.VentilationRateMaxDuringTwoRescuerCPR.Value);
						VentRateMin = Double.Parse(Guidelines.VentilationRateMinDuringTwoRescuerCPR.Value);
					}
					break;

				default:
					break;
			}

			// The axes depend on the volume and rate ranges just set, so they are recomputed last.
			SetVentilationGraphRange();
			SetCompressionMeanRateGraphRange();
		}

		public Point PanOffset
		{
			get { return this._panOffset; }
			set
			{
				// Raises a change notification only when the value actually differs.
				if (this._panOffset != value)
				{
					this._panOffset = value;
					NotifyOfPropertyChange(() => PanOffset);
				}
			}
		}

		public Size Zoom
		{
			get { return this._zoom; }
			set
			{
				if (this._zoom != value)
				{
					this._zoom = value;
					NotifyOfPropertyChange(() => Zoom);
				}
			}
		}

		/// <summary>
		/// The division is done in integers before the result becomes a double. For example, 95000
		/// ms gives 3, not 3.17. Sessions shorter than 30 s give 0, which is raised to 1. The
		/// vertical zoom is always 1.
		/// </summary>
		public Size MaxZoomRange
		{
			get
			{
				double zoomX = TotalSessionMilliSeconds / MAX_HORIZONTALZOOM_MILLISECONDS;

				if (zoomX == 0)
				{
					zoomX = 1;
				}

				return new Size(zoomX, 1);
			}
		}

		private void SetVentilationGraphRange()
		{
			// The axis top is the sum of the two bounds, not the upper bound. For example, 400 +
			// 700 gives an axis of 0 to 1100.
			var ventHigh = VentilationCorrectVolume.High + VentilationCorrectVolume.Low;
			VentilationYAxisRange = new Range(0, ventHigh);
		}

		private void SetCompressionMeanRateGraphRange()
		{
			CompressionMeanRateRange = new Range(CompressionMeanRateCorrectRange.Low - COMPRESSION_MEANRATE_YAXIS_PADDING,
												CompressionMeanRateCorrectRange.High + COMPRESSION_MEANRATE_YAXIS_PADDING);
		}
        
		#endregion

		#region Top 5 elements
		public int CompCount { get; set; }	
		public int CompMeanDepth { get; set; }	
		public int CompStdDeviationDepth { get; set; }
		public int CompCorrectReleasePercentage { get; set; } 
		public int CompCorrectDepthPercentage { get; set; } 
		public int CompCorrectRatePercentage { get; set; }
		public int CompTooLowRatePercentage { get; set; }
		public int CompMeanRate { get; set; }

		/// <summary>
		/// Maps a mean rate to one of three fixed gauge positions. The correct range includes both
		/// bounds. With 100–120, a rate of 120 gives 50, 125 gives 83 and 95 gives 17.
		/// </summary>
		private static class CompressionMeanRate
		{
			private enum NeedlePosition
			{
				Slow = 17,
				Ok = 50,
				Fast = 83,
			}

			public static int GetNeedlePos(double meanRate, double upperCorrectRate, double lowerCorrectRate)
			{
				if (meanRate >= lowerCorrectRate && meanRate <= upperCorrectRate)
				{
					return (int)NeedlePosition.Ok;
				}
				if (meanRate > upperCorrectRate)
				{
					return (int)NeedlePosition.Fast;
				}
				return (int)NeedlePosition.Slow;
			}
		}

		public int PcntCompMeanRate
		{
			// The upper bound is passed before the lower, matching GetNeedlePos's parameter order.
			get { return BLSResultViewModel.CompressionMeanRate.GetNeedlePos(CompMeanRate, this.CompressionMeanRateCorrectRange.High, this.CompressionMeanRateCorrectRange.Low); }
		}
		#endregion

		#region Compression Depth
		public Range CompressionCorrectDepth { get; set; }
		public double CompressionAcceptableReleaseDepth { get; set; }
		public double NegativeMaxDepth 
		{
			get
			{
				// Uses the lower correct bound when nothing went that deep, then scales by 1.1 and
				// negates. For example, a deepest value of 62 with a lower bound of 50 gives
				// -68.2.
				var max = Math.Max(this._maxDepth, CompressionCorrectDepth.Low);
				return max*-1.1; // Make space for error markers
			}
		}

		public List<GraphDataPoint> CompressionsDepthCorrect
		{
			// Returns a new list sorted by time on each read. Points are added out of time order,
			// such as the joining point appended after a compression's own points, so sorting puts
			// them in drawing order.
			get { return this._compressionsDepthCorrect.OrderBy(x => x.Time).ToList(); }
		}
		
		public List<GraphDataPoint> CompressionsDepthWrong
		{
			get { return this._compressionsDepthWrong.OrderBy(x => x.Time).ToList(); }
		}

		public string CompressionCorrectDepthLowLabel
		{
			// Formats the stored bound as it is, after any division by 100 done in SetRanges.
			get { return string.Format("{0}mm", this.CompressionCorrectDepth.Low); }
		}

		public string CompressionCorrectDepthHighLabel
		{
			get { return string.Format("{0}mm", this.CompressionCorrectDepth.High); }
		}

		/// <summary>
		/// The processing methods enumerate this list without a null check, so it must be set
		/// before they run.
		/// </summary>
		public List<Compression> Compressions 
		{
			get { return this._compressions; }
			set
			{
				this._compressions = value;
				if (this._compressions != null && this._compressions.Count > 0)
				{
					// A null depth counts as 0. A null or empty list leaves the previous maximum
					// in place.
					this._maxDepth = this._compressions.Max(r => r.CompDepth == null ? 0 : r.CompDepth.Value);
				}
			} 
		}
		#endregion

		#region Compression Mean Rate
		public List<GraphDataPoint> CompressionsForMeanRateCorrect
		{
			// Returns the live list rather than a sorted copy; it stays null until a processing
			// pass adds points.
			get { return this._compressionsForMeanRateCorrect; }
		}
		
		public List<GraphDataPoint> CompressionsForMeanRateWrong
		{
			get { return this._compressionsForMeanRateWrong; }
		}

		public Range CompressionMeanRateCorrectRange { get; set; }
		public Range CompressionMeanRateRange { get; set; }
		
		public string CompressionMeanRateRangeLowLabel
		{
			get { return string.Format("{0}/min", this.CompressionMeanRateCorrectRange.Low); }
		}

		public string CompressionMeanRateRangeHighLabel
		{
			get { return string.Format("{0}/min", this.CompressionMeanRateCorrectRange.High); }
		}
		#endregion

		#region Compression Processing

		/// <summary>
		/// Get compression depth binary values from .WAV file (uncompressed sound file). The first sample is when PWA detected
		/// compression and has to be removed.
		/// </summary>
		/// <param name="w">Waveform file parameters</param>
		/// <param name="s">Stream conaining byte array</param>
		/// <returns></returns>
		private List<double> GetBinaryCompressionValues(WaveForm w,Stream s, out int msInterval, out int msPreroll)
		{
			// Both outputs stay 0 when the method returns early.
			msInterval = 0;
			msPreroll  = 0;

			int binarySeriesWithNoDepthValue = 0;
			// Returns null for a missing waveform or stream, a zero sample rate, or a stream with
			// no non-zero sample.
			if (w == null || s == null)
			{
				return null;
			}

			if (w.SampleRate == 0)
			{
				return null;
			}

			List<double> binaryData = null;
			int bytesPerSample      = w.BitsPerSample/8;
			int frequency           = w.SampleRate;
			// Integer division, so 100 Hz gives 10 ms between samples and any rate above 1000 Hz
			// gives 0.
			msInterval              = 1000/frequency;

			bool hasValue           = false;

			var reader              = new BinaryReader(s);
			if (reader != null)
			{
				while (true)
				{
					byte[] samples = reader.ReadBytes(bytesPerSample);
					if (samples.Length < bytesPerSample)
					{
						break;
					}

					dynamic depth = 0;
					// Sample sizes other than 2, 4 or 8 bytes leave depth at 0, so no sample is
					// ever kept and the method returns null.
					switch(bytesPerSample)
					{
						case 2:
							depth = BitConverter.ToInt16(samples, 0);
							break;
						
						case 4:
							depth = BitConverter.ToInt32(samples, 0);
							break;
						
						case 8:
							depth = BitConverter.ToInt64(samples, 0);
							break;
					}

					// Leading zero samples are counted as preroll. Once the first non-zero sample
					// is seen, every later sample is kept, zeros included.
					if (!hasValue)
					{
						hasValue = !(depth == 0);
					}

					if (hasValue)
					{
						// The absolute value is taken so that depth is positive whatever the sign
						// of the recorded sample.
						var nextDepth = Math.Abs((double)depth);
						if(_divideBinaryDepthValueBy100)
						{
							nextDepth /= 100;
						}

						if (binaryData == null)
						{
							binaryData = new List<double>();
						}
						binaryData.Add(nextDepth);
					}
					else
					{
						binarySeriesWithNoDepthValue++;
					}
				}
			}
		    // The time before the first non-zero sample. For example, 20 leading zeros at 10 ms
		    // each give 200 ms, which places the first kept sample at 200 ms.
		    msPreroll = binarySeriesWithNoDepthValue*msInterval;
			return binaryData;
		}

		/// <summary>
		/// AddCompressionDepth reads Guidelines, so Guidelines and Compressions must be set first.
		/// The series lists are not cleared here, so a second call appends a second set of points.
		/// </summary>
		public void ProcessBLSCompressions()
		{
			int msInterval = 0;
			int msPreroll  = 0;
			List<double> binaryData = null;
			if (CompressionWaveData != null && !IsRqiOrHeartcode)
			{
				binaryData = GetBinaryCompressionValues(CompressionWaveData.Item1, CompressionWaveData.Item2, out msInterval, out msPreroll);
			}

			// The cursor restarts at the first sample, and compressions are walked in Msecs order
			// so that it only moves forward.
			_binaryDataPos = 0;
			// Must run before the loop, because the rate and depth points use each compression's
			// EndTime.
			ProcessMissingCompressionEndTimes();
			
			foreach(var item in Compressions.OrderBy(x => x.Msecs))
			{
				AddCompressionRate(item);
				AddCompressionDepth(item, binaryData, msInterval, msPreroll);
			}
		}

		/// <summary>
		/// Same pass as ProcessBLSCompressions, but every sample time is shifted by offset. For
		/// example, a preroll of 200 ms with an offset of 1500 places the first sample at 1700 ms.
		/// </summary>
		public void ProcessBLSCompressionsForHPCPR(int offset)
		{
			int msInterval = 0;
			int msPreroll  = 0;
			List<double> binaryData = null;
			if (CompressionWaveData != null && !IsRqiOrHeartcode)
			{
				binaryData = GetBinaryCompressionValues(CompressionWaveData.Item1, CompressionWaveData.Item2, out msInterval, out msPreroll);
			}

			//For HeartCode+ABC the preroll is different for the different CPR Protocols.
			//"Compressions starts" signal is very important log event in these cases and has to be used as a reference
			msPreroll += offset;

			_binaryDataPos = 0;
			ProcessMissingCompressionEndTimes();
			
			foreach(var item in Compressions.OrderBy(x => x.Msecs))
			{
				AddCompressionRate(item);
				AddCompressionDepth(item, binaryData, msInterval, msPreroll);
			}
		}

		/// <summary>
		/// Gives every entry without an EndTime an end, so that each rate and depth segment has a
		/// finish time.
		/// </summary>
		private void ProcessMissingCompressionEndTimes()
		{
			Compression prevCompression = null;
			foreach (var compression in Compressions.OrderBy(c => c.Msecs))
			{
				if (prevCompression != null)
				{
					//These fills in holes.  This tries to guess their end time.
					if (!prevCompression.EndTime.HasValue)
					{
						// When the next entry has the same type, it ends where the next starts;
						// otherwise it gets zero length. For example, a compression at 1000
						// followed by a compression at 1550 ends at 1550, but followed by another
						// type it ends at 1000.
						prevCompression.EndTime = Math.Max(prevCompression.Msecs, (prevCompression.Type == compression.Type ? compression.Msecs : prevCompression.Msecs));
					}
				}
				prevCompression = compression;
			}

			//This fixes the last compression which won't have a compDoneEvent.
			if (prevCompression != null)
			{
				if (!prevCompression.EndTime.HasValue)
				{
					prevCompression.EndTime = prevCompression.Msecs;
				}
			}
		}

		private void AddCompressionDepth(Compression comp, List<double> binaryData, int msInterval, int msPreroll)
		{
			// These null-valued points put a gap in a series across this entry's span, so its line
			// is not drawn there.
			GraphDataPoint start = new GraphDataPoint
			{
				Time    = comp.Msecs,
				Value   = null
			};
			GraphDataPoint end = new GraphDataPoint
			{
				Time    = comp.EndTime,
				Value   = null
			};

			if (this._compressionsDepthCorrect == null)
			{
				this._compressionsDepthCorrect = new List<GraphDataPoint>();
			}
			if (this._compressionsDepthWrong == null)
			{
				this._compressionsDepthWrong = new List<GraphDataPoint>();
			}

			if (comp.Type == CompressionType.Compression)
			{
				GraphDataPoint topPoint = new GraphDataPoint();
				GraphDataPoint bottomPoint = new GraphDataPoint();

				topPoint.Value = comp.CompDepth;
				topPoint.Time  = comp.CompPeakTime;
				bottomPoint.Value = comp.CompReleaseDepth;
				bottomPoint.Time = comp.EndTime;
				//The compression depth value is limited to 1000 in the Platform, that's why we have to check max 1000 also. In case of High > 1000
				var min = (0 == CompressionCorrectDepth.Low ? CompressionCorrectDepth.High : CompressionCorrectDepth.Low);
				var max = (0 == CompressionCorrectDepth.Low ? 1000 :  CompressionCorrectDepth.High);
				// A null hand-position error counts as correct hand position.
				bool handPos = (comp.CompHandposError == null || !comp.CompHandposError.Value);
				bool isTooDeepScoreReductionOn = false;
				if (Guidelines.CompressionTooDeepSetting != null)
				{
					isTooDeepScoreReductionOn = Guidelines.CompressionTooDeepSetting.Value == System.Convert.ToString(COMP_TOO_DEEP_NO_SCORE_REDUCTION);
				}
				List<GraphDataPoint> compressionDepthPath   = null;
				List<GraphDataPoint> compressionDepthPath2  = null;
				GraphDataPoint lastWrongDepthDataPoint      = null;
				bool isOk;
				// A null depth or release depth fails these lifted comparisons, so the compression
				// is classified wrong. The upper depth limit is checked only when the too-deep
				// setting equals "1".
				if (handPos && comp.CompDepth >= min && (comp.CompDepth <= max || !isTooDeepScoreReductionOn) && comp.CompReleaseDepth <= CompressionAcceptableReleaseDepth)
				{
					compressionDepthPath    = this._compressionsDepthCorrect;
					compressionDepthPath2  = this._compressionsDepthWrong;
					// The previous compression's bottom point is taken only when it belongs to the
					// other series, so that this series can join up from where that one ended.
					lastWrongDepthDataPoint = this._lastNOKDepthDataPoint;
					isOk = true;
				}
				else
				{
					compressionDepthPath    = this._compressionsDepthWrong;
					compressionDepthPath2  = this._compressionsDepthCorrect;
					lastWrongDepthDataPoint = this._lastOKDepthDataPoint;
					isOk = false;
				}

				// Adds the downstroke: samples from the compression's start up to the peak that
				// are shallower than the peak depth. Samples timed before Msecs are consumed but
				// not drawn.
				while (binaryData != null && this._binaryDataPos < binaryData.Count)
				{
					var depthTime = msPreroll + this._binaryDataPos * msInterval;
					double depth = binaryData[this._binaryDataPos++];
					if (depth < topPoint.Value && depthTime < topPoint.Time)
					{
						if(depthTime < comp.Msecs)
						{
							continue;
						}
						compressionDepthPath.Add(
							new GraphDataPoint
							{
								Time    = depthTime,
								Value   = depth
							});
					}
					else
					{
						// Together with the read above, this moves the cursor past the sample that
						// ended the loop and one more.
						this._binaryDataPos++;
						break;
					}
				}

				compressionDepthPath.Add(topPoint);
				
				// Adds the upstroke from the same cursor: samples deeper than the release depth
				// and timed before the end.
				while (binaryData != null && this._binaryDataPos < binaryData.Count)
				{
					var depthTime = msPreroll + this._binaryDataPos * msInterval;
					double depth = binaryData[this._binaryDataPos++];
					if (depth > bottomPoint.Value && depthTime < bottomPoint.Time)
					{
						compressionDepthPath.Add(
							new GraphDataPoint 
							{
								Time = depthTime, 
								Value = depth
							});
					}
					else
					{
						this._binaryDataPos++;
						break;
					}
				}
				// Closes the path at the release point. The other series then gets this
				// compression's null-valued start and end, putting a gap there.
				compressionDepthPath.Add(bottomPoint);

				//underlying path
				compressionDepthPath2.Add(start);
				compressionDepthPath2.Add(end);
				// Appended last, but the sorted getter moves it before this compression's points,
				// so the new colour starts where the previous one ended.
				if(lastWrongDepthDataPoint != null)
				{
					//add the same last point color that ends last color path
					compressionDepthPath.Add(lastWrongDepthDataPoint);
				}

				// Remembers this bottom point for the series it was drawn in and clears the other,
				// so the next compression joins only across a colour change.
				if (isOk)
				{
					this._lastNOKDepthDataPoint = null; //clear old
					this._lastOKDepthDataPoint = new GraphDataPoint() { Time = bottomPoint.Time, Value = bottomPoint.Value };
				}
				else
				{
					this._lastOKDepthDataPoint = null; //clear old
					this._lastNOKDepthDataPoint = new GraphDataPoint() { Time = bottomPoint.Time, Value = bottomPoint.Value };
				}

				return;
			}
			// Entries that are not compressions put a gap in both series.
			this._compressionsDepthCorrect.Add(start);
			this._compressionsDepthCorrect.Add(end);
			this._compressionsDepthWrong.Add(start);
			this._compressionsDepthWrong.Add(end);
		}

		/// <summary>
		/// With this function we build two lists of DataPoints to display compression rates.
		/// One list with correct compression rates points and one list with wrong compression rates.
		/// </summary>
		/// <param name="comp">Compression to add to lists</param>
		private void AddCompressionRate(Compression comp)
		{
			GraphDataPoint start = new GraphDataPoint
			{
				Time    = comp.Msecs,
				Value   = null
			};
			GraphDataPoint end = new GraphDataPoint
			{
				Time    = comp.EndTime,
				Value   = null
			};
			if (this._compressionsForMeanRateCorrect == null)
			{
				this._compressionsForMeanRateCorrect = new List<GraphDataPoint>();
			}
			if (this._compressionsForMeanRateWrong == null)
			{
				this._compressionsForMeanRateWrong = new List<GraphDataPoint>();
			}

			if (comp.Type == CompressionType.Compression)
			{
				// Both bounds are inclusive, and a null rate counts as not correct. With 100–120,
				// a rate of 118 is correct and 125 is not.
				bool rateOK = (comp.CompMeanRate <= this.CompressionMeanRateCorrectRange.High && comp.CompMeanRate >= this.CompressionMeanRateCorrectRange.Low);
				GraphDataPoint start2 = new GraphDataPoint 
				{
					Time = comp.Msecs,
					Value = LimitCompressionRateWithinGraph(comp.CompMeanRate)
				};
				GraphDataPoint end2 = new GraphDataPoint
				{
					Time = comp.EndTime,
					Value = LimitCompressionRateWithinGraph(comp.CompMeanRate)
				};
				// The wrong series receives every compression's segment. The correct series
				// receives the same points only when the rate is correct, so it covers the wrong
				// one there and has a gap elsewhere.
				this._compressionsForMeanRateWrong.Add(start2);
				this._compressionsForMeanRateWrong.Add(end2);
				if (rateOK)
				{
					this._compressionsForMeanRateCorrect.Add(start2);
					this._compressionsForMeanRateCorrect.Add(end2);
					return;
				}
				this._compressionsForMeanRateCorrect.Add(start);
				this._compressionsForMeanRateCorrect.Add(end);
				return;
			}
			// Entries that are not compressions put a gap in both rate series.
			this._compressionsForMeanRateCorrect.Add(start);
			this._compressionsForMeanRateCorrect.Add(end);
			this._compressionsForMeanRateWrong.Add(start);
			this._compressionsForMeanRateWrong.Add(end);
		}

		/// <summary>
		/// This method is used to see if we should add error markers at the beginning and the end of the compression rate bar. This was previously
		/// done on to correct border, but this has now been changed to protect for unexpected edge cases.
		/// </summary>
		/// <param name="compRate"></param>
		/// <returns></returns>
		private double? LimitCompressionRateWithinGraph(double? compRate)
		{
			// Keeps a rate one unit inside the padded axis. With an axis of 90–130, a rate of 140
			// becomes 129, 80 becomes 91, and 100 is unchanged. Null passes through.
			if (compRate.HasValue)
			{
				if (compRate >= this.CompressionMeanRateRange.High)
				{
					return this.CompressionMeanRateRange.High - 1;
				}
				if (compRate <= this.CompressionMeanRateRange.Low)
				{
					return this.CompressionMeanRateRange.Low + 1;
				}
			}
			return compRate;
		}
		#endregion

		#region Ventilation Summary Graph

		/// <summary>
		/// Used to determine the state of the "Ok","Too much" and "Too little" bars in the summary graph
		/// </summary>
		private static class VentilationSummaryModel
		{
			/// <summary>
			/// Each pair holds two bar heights for one bar kind; GetValues picks which member of
			/// each pair to use for which bar.
			/// </summary>
			private static readonly Tuple<int, int> VENT_TOOMUCH_PERCENTAGE = new Tuple<int, int>(90, 85);
			private static readonly Tuple<int, int> VENT_TOOLITTLE_PERCENTAGE = new Tuple<int, int>(23, 20);
			private static readonly Tuple<int, int> VENT_OK_PERCENTAGE = new Tuple<int, int>(73, 58);
			/// <summary>
			/// Bounds of the band, exclusive at both ends, in which a bar height is coloured as OK.
			/// </summary>
			private static readonly Tuple<int, int> VENT_OK_PERCENTILE = new Tuple<int, int>(25, 75);

			enum State
			{
				TooLittle_TooMuch,
				Ok_TooMuch,
				TooMuch_TooMuch,
				TooLittle_Ok,
				TooLittle_TooLittle,
				Ok_Ok,
				Empty,
			}

			/// <summary>
			/// Checks are made in priority order, so any too-much share decides the first three
			/// states. For example, 60 correct, 30 too much and 10 too little gives
			/// TooLittle_TooMuch. Only a correct share gives Ok_Ok, and all zeros gives Empty.
			/// </summary>
			private static State GetState(int ventCorrectVolumePercentage, int ventTooMuchVolumePercentage, int ventNotEnoughVolumePercentage)
			{
				if (ventTooMuchVolumePercentage > 0 && ventNotEnoughVolumePercentage > 0) return State.TooLittle_TooMuch;
				if (ventTooMuchVolumePercentage > 0 && ventCorrectVolumePercentage > 0)   return State.Ok_TooMuch;
				if (ventTooMuchVolumePercentage > 0)                                      return State.TooMuch_TooMuch;
				if (ventNotEnoughVolumePercentage > 0 && ventCorrectVolumePercentage > 0) return State.TooLittle_Ok;
				if (ventNotEnoughVolumePercentage > 0)                                    return State.TooLittle_TooLittle;
				if (ventCorrectVolumePercentage == 0)                                     return State.Empty;
				else return State.Ok_Ok;
			}

			/// <summary>
			/// For example, TooLittle_TooMuch gives 23 and 90, Ok_Ok gives 73 and 58, and Empty
			/// gives 0 and 0.
			/// </summary>
			public static Tuple<int, int> GetValues(int ventCorrectVolumePercentage, int ventTooMuchVolumePercentage, int ventNotEnoughVolumePercentage)
			{
				int first = 0;
				int second = 0;

				switch (GetState(ventCorrectVolumePercentage, ventTooMuchVolumePercentage, ventNotEnoughVolumePercentage))
				{
					case State.TooLittle_TooMuch:
						first = VENT_TOOLITTLE_PERCENTAGE.Item1;
						second = VENT_TOOMUCH_PERCENTAGE.Item1;
						break;

					case State.Ok_TooMuch:
						first = VENT_OK_PERCENTAGE.Item1;
						second = VENT_TOOMUCH_PERCENTAGE.Item1;
						break;

					case State.TooMuch_TooMuch:
						first = VENT_TOOMUCH_PERCENTAGE.Item1;
						second = VENT_TOOMUCH_PERCENTAGE.Item2;
						break;

					case State.TooLittle_Ok:
						first = VENT_TOOLITTLE_PERCENTAGE.Item1;
						second = VENT_OK_PERCENTAGE.Item1;
						break;

					case State.TooLittle_TooLittle:
						first = VENT_TOOLITTLE_PERCENTAGE.Item2;
						second = VENT_TOOLITTLE_PERCENTAGE.Item1;
						break;

					case State.Ok_Ok:
						first = VENT_OK_PERCENTAGE.Item1;
						second = VENT_OK_PERCENTAGE.Item2;
						break;

					case State.Empty:
						first = 0;
						second = 0;
						break;
				}

				return new Tuple<int, int>(first, second);
			}

			/// <summary>
			/// Both bounds are excluded, so the OK heights 73 and 58 pass, while 20, 23, 85, 90 and
			/// 0 do not.
			/// </summary>
			public static bool IsValueOk(int value)
			{
				if (value > VENT_OK_PERCENTILE.Item1 && value < VENT_OK_PERCENTILE.Item2)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// The three volume percentages must be set before Ventilations is assigned, since that
		/// assignment calls this. The list is not cleared, so each assignment appends two more
		/// bars.
		/// </summary>
		private void DetermineValuesForVentilationsSummaryGraph()
		{
			var values = VentilationSummaryModel.GetValues(VentCorrectVolumePercentage, VentTooMuchVolumePercentage, VentNotEnoughVolumePercentage);

			AddValueToSummaryItems(values.Item1, 1);
			AddValueToSummaryItems(values.Item2, 2);
		}

		private void AddValueToSummaryItems(int value, int index)
		{
			// Time holds the bar's position, 1 or 2, and Color holds a resource key name rather
			// than a colour value.
			VentilationSummaryItems.Add(new GraphDataPoint() { Time = index, Value = value, Color = GetSummaryItemColor(value)});
		}

		private string GetSummaryItemColor(int value)
		{
			if (VentilationSummaryModel.IsValueOk(value))
			{
				return "VentilationOKColor";
			}
			return "VentilationNOKColor";
		}

		#endregion

		#region Ventilations
		public List<GraphDataPoint> VentilationSummaryItems { get; set; }

		public Range VentilationActualVolRange { get; set; }
		public int VentCorrectRateCprPercentage { get; set; } 
		public int VentTooHighRateCprPercentage { get; set; }
		public int VentCount { get; set; }	
		public int VentMeanVolume { get; set; }	
		public string VentMeanVolumeUnit { get; set; }	

		private static class VentilationMeanRate
		{
			private enum NeedlePosition
			{
				Low        = 17,
				SweetSpot  = 50,
				High       = 83,
			}

			/// <summary>
			/// Same mapping as the compression gauge. With 4–8, a mean rate of 10 gives 83 and 6
			/// gives 50.
			/// </summary>
			public static int GetNeedlePos(double meanRate, double upperCorrectRate, double lowerCorrectRate)
			{
				if (meanRate >= lowerCorrectRate && meanRate <= upperCorrectRate)
				{
					return (int)NeedlePosition.SweetSpot;
				}
				if (meanRate > upperCorrectRate)
				{
					return (int)NeedlePosition.High;
				}
				return (int)NeedlePosition.Low;
			}
		}

		public int PcntMeanRate
		{
			get { return BLSResultViewModel.VentilationMeanRate.GetNeedlePos(VentMeanRate, this.VentRateMax, this.VentRateMin); }
		}

		public int VentMeanRate { get; set; }
		public string VentMeanRateUnit { get; set; }
		public int VentsPerMinute { get; set; }	
		public string VentsPerMinuteUnit { get; set; }	

		public double VentRateMin 
		{ 
			get
			{
				// The fallback depends on CompCount at the time of reading: 4 with compressions
				// and 4 without. The paired maximum falls back to 8 with compressions and 15
				// without.
				if(!_ventRateMin.HasValue)
				{
					return CompCount > 0 ? VENT_MEAN_RATE_CORRECT_MIN : VENT_MEAN_RATE_CORRECT_MIN_VENT_ONLY;
				}
				else
				{
					return _ventRateMin.Value;
				}
			}
			set
			{
				_ventRateMin = value;
				NotifyOfPropertyChange(() => VentRateMin);
			}
		}

		public double VentRateMax 
		{
			get
			{
				if(!_ventRateMax.HasValue)
				{
					return CompCount > 0 ? VENT_MEAN_RATE_CORRECT_MAX : VENT_MEAN_RATE_CORRECT_MAX_VENT_ONLY;
				}
				else
				{
					return _ventRateMax.Value;
				}
			}
			set
			{
				_ventRateMax = value;
				NotifyOfPropertyChange(() => VentRateMax);
			}
		}
		
		public int VentTooMuchVolumePercentage { get; set; }     
		public int VentCorrectVolumePercentage { get; set; }   
		public int VentNotEnoughVolumePercentage { get; set; }

		public List<Ventilation> Ventilations 
		{
			get { return this._ventilations; }
			set
			{
				this._ventilations = value;
				DetermineValuesForVentilationsSummaryGraph();
			} 
		}

		public Range VentilationCorrectVolume { get; set; }
		public Range VentilationYAxisRange { get; set; }

		public List<GraphDataPoint> VentilationsCorrect 
		{ 
			// Returns a new list sorted by time on each read.
			get { return this._ventilationsCorrect.OrderBy(x => x.Time).ToList(); } 
		}
		
		public List<GraphDataPoint> VentilationsWrong
		{ 
			get { return this._ventilationsWrong.OrderBy(x => x.Time).ToList(); } 
		}

		public string VentilationVolumeLowLabel
		{
			get { return string.Format("{0}ml", this.VentilationCorrectVolume.Low); }
		}

		public string VentilationVolumeHighLabel
		{
			get { return string.Format("{0}ml", this.VentilationCorrectVolume.High); }
		}
		#endregion

		#region Event List

		/// <summary>
		/// TotalSessionMilliSeconds must be set before this, because the hands-off series is built
		/// from it at assignment time.
		/// </summary>
		public List<Tuple<long, long>> EventTimes 
		{ 
			get { return this._eventTimes; }
			set
			{
				this._eventTimes = value;
				DetermineHandsOffTime();
			}
		}

		public List<GraphDataPoint> HandsOffPoints 
		{ 
			get { return this._handsOffPoints; } 
		}

		/// <summary>
		/// Rebuilds the list on every assignment. It starts with two valueless points at 0 and at
		/// the session end, then adds one point for each gap that reaches the threshold.
		/// </summary>
		private void DetermineHandsOffTime()
		{
			this._handsOffPoints = new List<GraphDataPoint>();
			long? prevEnd = null;
			this._handsOffPoints.Add(new GraphDataPoint {  Time = 0 });
			this._handsOffPoints.Add(new GraphDataPoint { Time = TotalSessionMilliSeconds });
			foreach (var curr in this._eventTimes)
			{
				if (prevEnd != null)
				{
					// Gaps are measured in list order from the previous end to the current start.
					// For example, the events (1000, 3000) and (7500, 9000) give a 4500 ms gap and
					// a point spanning 3000 to 7500. A following event starting at 12000 leaves
					// only 3000 ms and adds nothing. Overlaps give negative gaps and never
					// qualify.
					if ((curr.Item1 - prevEnd) >= HANDS_OFF_THRESHOLD_MILLISECONDS)
					{
						this._handsOffPoints.Add(new GraphDataPoint
						{
							Time = prevEnd,
							EndTime = curr.Item1,
							Value = HANDS_OFF_FAKE_GRAPH_VALUE
						});
					}
				}

				prevEnd = curr.Item2;
			}
		}

		public List<BLSEvent> Shocks { get; set; }

		public List<GraphDataPoint> ShockDataPoints
		{
			get
			{
				// Builds a new list on each read, with every shock at a fixed height and its event
				// type kept in Id; returns null when Shocks is null.
				if (Shocks == null) return null;
				else return Shocks.Select(x => new GraphDataPoint
				{
					Time = x.Msecs,
					Value = SHOCKS_FAKE_GRAPH_VALUE,
					Id = (int?) x.EventType
				}).ToList();
			}
		}

		public List<BLSEvent> Events { get; set; }

		public List<GraphDataPoint> EventPoints
		{
			get
			{
				if (this.Events != null)
				{
					// Each event is placed at a fixed height, with a description translated from
					// its EventId.
					return Events.Select(x => new GraphDataPoint
					{
						Time = x.Msecs,
						Value = EVENTS_FAKE_GRAPH_VALUE,
						Description = ResourcesManager.LogFileInstance.TryTranslate(x.EventId)
					}).ToList();
				}
				return null;
			}
		}
		#endregion

		#region Performance Data
		public double OverallScore { get; set; }	
		public double CompOverallScore { get; set; }	
		public double VentOverallScore { get; set; }	

		public double CategoryThresholdBasic { get; set; }	
		public double CategoryThresholdAdvanced { get; set; }	

		/// <summary><see cref="BLSFeedbackModel.IsLowScoreType"/></summary>
		public int PrimaryAdvice { get; set; }

		/// <summary><see cref="BLSFeedbackModel.IsLowScoreType"/></summary>
		public int SecondaryAdvice { get; set; }

		/// <summary><see cref="BLSFeedbackModel.IsLowScoreType"/></summary>
		public int PrimaryScoreContributor { get; set; }

		/// <summary><see cref="BLSFeedbackModel.IsLowScoreType"/></summary>
		public int SecondaryScoreContributor { get; set; }

		public double CompReleaseScoreReduction { get; set; }	
		public double CompDepthScoreReduction { get; set; }	
		public double CompDeepDepthScoreReduction { get; set; }	
		public double CompRateLowScoreReduction { get; set; }	
		public double CompRateHighScoreReduction { get; set; }	
		public double CompHandposScoreReduction { get; set; }	
		public double CompCyclesScoreReduction { get; set; }
		public double CompFlowtimeScoreReduction { get; set; }	
		public double CompDepthStrokeLengthScoreReduction { get; set; }	
		public double VentShallowScoreReduction { get; set; }	
		public double VentExcessiveScoreReduction { get; set; }	
		public double VentRateLowScoreReduction { get; set; }	
		public double VentRateHighScoreReduction { get; set; }	
		public double VentPauseScoreReduction { get; set; }	
		public double VentCyclesScoreReduction { get; set; }	

		/// <summary>
		/// Gets explanation text.
		/// </summary>
		public string ScoreExplanationText
		{
			get
			{
				string ret = AppResources.LogViewBLSResultOverallScorePerformaceLevelTooltip;
				// If either threshold is zero, the defaults fill all three placeholders, giving
				// "75-100", "50-74" and "0-49". With thresholds of 60 and 80, the result is
				// "80-100", "60-79" and "0-59".
				if (this.CategoryThresholdBasic == 0 || this.CategoryThresholdAdvanced == 0)
				{
					ret = ret.Replace("{AdvancedLevel}", Range(BLSResultViewModel.CatergoryThresholdAdvancedDefault, 100));
					ret = ret.Replace("{IntermediateLevel}", Range(BLSResultViewModel.CatergoryThresholdBasicDefault, BLSResultViewModel.CatergoryThresholdAdvancedDefault - 1));
					ret = ret.Replace("{BasicLevel}", Range(0, BLSResultViewModel.CatergoryThresholdBasicDefault - 1));
					return ret;
				}

				// The double overload formats here, so fractional thresholds appear with decimals
				// in the current culture's format.
				ret = ret.Replace("{AdvancedLevel}", Range(CategoryThresholdAdvanced, 100));
				ret = ret.Replace("{IntermediateLevel}", Range(CategoryThresholdBasic, CategoryThresholdAdvanced - 1));
				ret = ret.Replace("{BasicLevel}", Range(0, CategoryThresholdBasic - 1));
				return ret;
			}
		}

		string Range(int start, int end)
		{
			return start.ToString() + "-" + end.ToString();
		}

		string Range(double start, double end)
		{
			return start.ToString() + "-" + end.ToString();
		}
		#endregion

		#region Session Data
		public string Participant
		{
			get
			{
				// Precedence is: an explicitly set value, then the temporary user name, then the
				// name parsed from App.SsxPath, then the fixed fallback text. Without a set value,
				// this is recomputed on every read, and exceptions in either lookup are swallowed
				// so that the next source is tried.
				if (_participant != null)
					return _participant;
				string ret = "User name not available";
				try
				{
					if (!string.IsNullOrEmpty(TempInfo.TempInfoInstance.UserName))
					{
						ret = string.Format(TempInfo.TempInfoInstance.UserName);
						return ret;
					}
				}
				catch {}
				
				try	
				{
					string patternUserName = "[A-Za-z0-9]+";
					string patternNumber = "[0-9]+";
					// bls_session_username_2011-11-24-09-57-48.ssx
					string pattern = string.Format(@"bls_session_(?<userName>{0})_{1}-{1}-{1}-{1}-{1}-{1}.ssx", patternUserName, patternNumber);
					// Any failed match returns the fallback text unchanged.
					Match match = Regex.Match(App.SsxPath, pattern);
					if (!match.Success)
					{
						return ret;
					}

					Group g = match.Groups["userName"];
					if (g == null)
					{
						return ret;
					}

					ret = g.Value;
				}
				catch{}
				
				return ret;
			}
			set
			{
				_participant = value;
			}
		}

		public int TotalSessionSeconds { get; set; }
		public long TotalSessionMilliSeconds { get; set; }
		public int Cycles { get; set; }
		public int InactivityTimeSeconds { get; set; }
		public int InactivityAverageTimeSeconds { get; set; }
		public double FlowTimePercentage { get; set; }
		public double CorrectHandPositionPercentage { get; set; }
		public int ManikinType { get; set; }
		public int ManikinStiffness { get; set; }
		public DateTime StartTime { get; set; }
		public DateTime EndTime { get; set; }
		public TimeSpan TotalTime { get; set; }

		public string ManikinName
		{
			get
			{
				return _manikingName;
			}
			set
			{
				// The tab title is derived from this name, so a change notification is raised for
				// both.
				_manikingName = value;
				NotifyOfPropertyChange(() => ManikinName);
				NotifyOfPropertyChange(() => BLSResultTabTitle);
			}
		}

		/// <summary>
		/// Performance Tab title depends on whether the ManikinName is "Little Anne QCPR  SkillReporter"
		/// "Little Anne QCPR SkillReporter" => Performance (as we do not have guidelines available for this manikin)
		/// any other manikin =>                Assessment
		/// </summary>
		public string BLSResultTabTitle 
		{
			 get
			 {
				 if (ManikinName == null)
				 {
					 return AppResources.LogViewBLSResultTabHeaderTitle;
				 }

				 // Compares case-insensitively against "skill" as a substring anywhere in the
				 // name.
				 if (ManikinName.ToLowerInvariant().Contains("skill"))
				 {
					 return AppResources.LogViewBLSResultTabHeaderTitle_SkillReporter;
				 }
				 return AppResources.LogViewBLSResultTabHeaderTitle;
			 }
		}

		/// <summary>
		/// True only for RqiBLS, RqiACLS, HcBLS and HcACLS. The other valid types and invalid
		/// values give false, which lets processing use wave samples.
		/// </summary>
		public bool IsRqiOrHeartcode
		{
			get
			{
				var type = (SimulationTypeEnum)_simulationType;

				if(!IsSimulationTypeValid(type))
				{
					return false;
				}

				switch (type)
				{
					case SimulationTypeEnum.RqiBLS:
					case SimulationTypeEnum.RqiACLS: 
					case SimulationTypeEnum.HcBLS: 
					case SimulationTypeEnum.HcACLS:
						return true;
					default: 
						return false;
				}
			}
		}

		public int SimulationType 
		{ 
			get { return this._simulationType; }
			// Any integer is stored. Values outside the enum are treated as invalid wherever the
			// type is checked.
			set 
			{
				this._simulationType = value;
				NotifyOfPropertyChange(() => SimulationType);
			}
		}

		
		private enum CprRateModelSelect
		{
			VentilationsOnly = 0,
			CprOneRescuer = 1,
			CprTwoRescuer = 2,
		}

		public int CprProtocol 
		{ 
			get { return this._cprProtocol; }
			// Changing the protocol does not rerun SetRanges, so the ventilation rate guideline
			// chosen earlier stays until Guidelines is assigned again.
			set 
			{
				this._cprProtocol = value;
				NotifyOfPropertyChange(() => CprProtocol);
				NotifyOfPropertyChange(() => CprProtocolTwoRescuer);
			}
		}

		public bool CprProtocolTwoRescuer
		{
			get
			{
				// Only 4 and 6 count as two rescuers; every other value, including the initial -1,
				// gives false.
				switch(this._cprProtocol)
				{
					//One rescuer
					case 0: //PROTOCOL_2010_30_2
					case 1: //PROTOCOL_2010_END
					case 2: //PROTOCOL_2010_15_2
					case 3: //PROTOCOL_2010_ENDTROLL_15
					case 5: //PROTOCOL_2010_ENDTROLL_5 
					case 7: //PROTOCOL_ZERO_OVERHEAD
						return false;

					//Two rescuers
					case 4: //PROTOCOL_2010_30_2_2RESC
					case 6: //PROTOCOL_2010_15_2_2RESC
						return true;
					
					default:
						return false;
				}
			}
		}

		public bool CprProtocolVisible
		{
			get
			{
				// Visible only while the simulation type is not one of the seven valid types,
				// which includes the initial Invalid.
				return !IsSimulationTypeValid((SimulationTypeEnum)this._simulationType);
			}
		}

		public bool ExcludeFlowFraction
		{
			get { return this._excludeFlowFraction; }
			set 
			{ 
				// IncludeFlowFraction is the inverse of this value, so a change notification is
				// raised for both.
				this._excludeFlowFraction = value;
				NotifyOfPropertyChange(() => ExcludeFlowFraction);
				NotifyOfPropertyChange(() => IncludeFlowFraction);
			}
		}

		public bool IncludeFlowFraction
		{
			get { return !this._excludeFlowFraction; }
		}
		#endregion

		public void EventClicked()
		{
		}
	}
}
