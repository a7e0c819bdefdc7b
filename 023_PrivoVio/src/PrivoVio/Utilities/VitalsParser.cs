using System;
using System.Collections.Generic;
using System.Linq;
using Zalrevel.UnifiedLogLib;
using PrivoVio.Feed;
using PrivoVio.Model.Vitals;
using PrivoVio.Helpers;

namespace PrivoVio.Utilities
{
    /// <summary>
    /// Turns vital signs into chart readings and vertical axis ranges. Each vital has two
    /// overloads. The Log ones time readings through GetAdjustedTime. The VitalSigns ones time
    /// readings from simulationTimeLineStartTime, fill gaps, collapse fast-forwards, and return
    /// readings sorted by Time without those flagged InFastForward.
    /// </summary>
    public static class VitalsParser
    {
        /// <summary>
        /// Parse the Heart Rate Vital Signs
        /// </summary>
        /// <param name="eventlog">The event log containing the vitals</param>
        /// <param name="minHeartRate">Lowest Heart Rate in set</param>
        /// <param name="maxHeartRate">Highest Heart Rate in set</param>
        /// <param name="videomapper">The mapper for determining adjusted times</param>
        /// <param name="chartEndTime">The total length of the vitals graph</param>
        /// <returns>All heart rate readings</returns>
        public static System.Collections.Generic.IList<HeartRate> ParseHeartRateVitals(Log eventlog, 
                                                                                        ref int minHeartRate, ref int maxHeartRate,
                                                                                        VideoMapper videomapper,
                                                                                        long chartEndTime = 0)
        {
            IList<HeartRate> heartRateReadings = new List<HeartRate>();

            foreach(LogElementType item in GetAllParameterLogItems(eventlog))
            {
                foreach (ParameterValueType paramvalue in GetParametersLogElement(item).ParameterValueCol)
                {
                    if (paramvalue.ParamId.EndsWith("HeartRate_bpm"))
                    {
                        var hrRate = new HeartRate();
                        int val = 0;
                        // TryParse writes 0 when it fails, so an unparsable value becomes a 0 bpm
                        // reading rather than being skipped.
                        int.TryParse(paramvalue.ParamValue, out val);
                        hrRate.BeatsPerMinute = val;
                        hrRate.Time = GetAdjustedTime(eventlog, videomapper, item);
                        
                        heartRateReadings.Add(hrRate);
                    }
                }
            }

            // The log-based overloads return readings in log order with any extension point
            // appended last; they are not sorted.
            ExtendGraph(chartEndTime, heartRateReadings);

            SetVerticalAxisHeartRateVitalsRange(ref minHeartRate, ref maxHeartRate, heartRateReadings);

            return heartRateReadings;
        }

		  /// <summary>
		  /// Parse the Heart Rate Vital Signs
		  /// </summary>
		  /// <param name="vitalSigns">The vital signs of the event log</param>
		  /// <param name="minHeartRate">Lowest Heart Rate in set</param>
		  /// <param name="maxHeartRate">Highest Heart Rate in set</param>
		  /// <param name="simulationTimeLineStartTime">The datetime of the series start time</param>
		  /// <returns>All heart rate readings</returns>
		  public static System.Collections.Generic.IList<HeartRate> ParseHeartRateVitals(VitalSigns vitalSigns, ref int minHeartRate, ref int maxHeartRate, long simulationTimeLineStartTime, long chartEndTime = 0)	  {
		      IList<HeartRate> heartRateReadings = new List<HeartRate>();
            // Only the first series whose Id ends with the suffix is used. With none, an empty
            // list still goes through the steps below and min and max stay unchanged.
            var hr = vitalSigns.VitalSignCol.Where(x => x.Id.EndsWith("HeartRate_bpm")).FirstOrDefault();
            if (hr != null)
            {
                // TimeIncludingFastForwardsMs is T in milliseconds, and Time is T seconds after
                // simulationTimeLineStartTime. Example: T 12 gives 12000 ms.
                heartRateReadings = hr.VTCol.OrderBy(x => x.T).Select(x => new HeartRate()
                {
                    Time = simulationTimeLineStartTime + x.T,
                    BeatsPerMinute = (int)x.V,
                    TimeIncludingFastForwardsMs = x.T * 1000
                }).ToList();
            }

            // Runs before AdjustSamplesforFastforwards, which works from
            // TimeIncludingFastForwardsMs. The step points it inserts carry that value too and are
            // shifted with the rest.
            FixSingularities(heartRateReadings);

            AdjustSamplesforFastforwards(heartRateReadings);

            // Runs after the fast-forward adjustment. chartEndTime is compared against adjusted
            // Time, and only readings not flagged InFastForward can supply the last reading.
            ExtendGraph(chartEndTime, heartRateReadings);

            // The range is computed over all readings, including those flagged InFastForward that
            // are dropped on return.
            SetVerticalAxisHeartRateVitalsRange(ref minHeartRate, ref maxHeartRate, heartRateReadings);

            // FixSingularities and ExtendGraph append out of order, so the result is sorted again.
            return heartRateReadings.Where(x => !x.InFastForward).OrderBy(x => x.Time).ToList();
		  }
		
		  /// <summary>
		  /// Set the range in the vitals graph based on the significance of change in the vitals. Makes the flatline look better.
		  /// </summary>
		  /// <param name="minHeartRate">Lowest Heart Rate in set</param>
		  /// <param name="maxHeartRate">Highest Heart Rate in set</param>
		  /// <param name="heartRateReadings">Heart rate readings from log</param>
		  private static void SetVerticalAxisHeartRateVitalsRange(ref int minHeartRate, ref int maxHeartRate, IList<HeartRate> heartRateReadings)
		  {
				if (heartRateReadings.Count > 0)
				{
					var max = heartRateReadings.Max(x => x.BeatsPerMinute);
					var min = heartRateReadings.Min(x => x.BeatsPerMinute);

                    // A spread of at least 20 bpm uses the exact extremes. A flatter series is
                    // padded so small variations do not fill the whole axis. Example: all readings
                    // at 72 give 32 to 92; all at 30 give -10, clamped to 0, up to 50. An empty
                    // list leaves the min and max arguments unchanged.
                    if (Math.Abs(max - min) >= GRAPH_HEARTRATE_SIGNIFICANTCHANGE)
					{
						 maxHeartRate = max;
						 minHeartRate = min;
					}
					else
					{
						 maxHeartRate = max + GRAPH_HEARTRATE_MIN_MAX_VALUE_PADDING_TOP;
						 minHeartRate = min - GRAPH_HEARTRATE_MIN_MAX_VALUE_PADDING_BOTTOM;
						 minHeartRate = AdjustNegativeValue(minHeartRate);
					}
				}
		  }

        /// <summary>
        /// Adds a point at the end to ensure that the chart is extended
        /// </summary>
        /// <typeparam name="T">A Vitals item</typeparam>
        /// <param name="chartEndTime">The time in seconds of the graph.  An extra reading will be added at this time</param>
        /// <param name="readings">vitals reading</param>
        private static void ExtendGraph<T>(long chartEndTime, IList<T> readings) where T : VitalsBase
        {
            // if the point at the end already equals the time of the graph then don't add
            var lastReading = readings.Where(x => !x.InFastForward).OrderBy(x => x.Time).LastOrDefault();
            // chartEndTime 0, the default, turns extension off. Otherwise a point built from the
            // last reading not flagged InFastForward is placed at chartEndTime, because
            // GRAPH_POINT_EXTENSION_AMOUNT is 0, so the line reaches the end of the graph.
            if (lastReading != null && chartEndTime != 0 && lastReading.Time != chartEndTime)
            {
                var clonedObject = (T)lastReading.Copy();
                clonedObject.Time = chartEndTime + GRAPH_POINT_EXTENSION_AMOUNT;
                readings.Add(clonedObject);
            }
		  }

        private static int GRAPH_POINT_EXTENSION_AMOUNT = 0;

        private static int GRAPH_HEARTRATE_SIGNIFICANTCHANGE = 20;
        private static int GRAPH_HEARTRATE_MIN_MAX_VALUE_PADDING_BOTTOM = 40;
        private static int GRAPH_HEARTRATE_MIN_MAX_VALUE_PADDING_TOP = 20;

        /// <summary>
        /// Fill in the glitches in the display line cause by something the Manikin did.
        /// </summary>
        /// <typeparam name="T">The Vitals reading type</typeparam>
        /// <param name="readings">The readings to clean up</param>
        private static void FixSingularities<T>(IList<T> readings) where T : VitalsBase
        {
            VitalsBase previousReading = null;
            // OrderBy buffers the whole list before yielding anything, so readings.Add inside the
            // loop does not break this enumeration. Iterating readings directly would throw
            // InvalidOperationException on the first Add. Inserted readings are appended unsorted
            // and are not visited in this pass.
            foreach (T item in readings.OrderBy(x=>x.Time))
            {
                if (previousReading == null)
                {
                    previousReading = item;
                }
                else
                {
                    // A gap of more than one second gets a copy of the previous value one second
                    // before the next reading, so the chart draws a step instead of a slope.
                    // Example: 80 at 10 s and 60 at 15 s adds 80 at 14 s. Readings one second
                    // apart or less get nothing.
                    if (item.Time - 1 > previousReading.Time)
                    {
                        var reading = (T)previousReading.Copy();
                        reading.Time = item.Time - 1;
                        // The model time moves back by the same second, in milliseconds, so
                        // AdjustSamplesforFastforwards places the inserted reading consistently
                        // with the others.
                        reading.TimeIncludingFastForwardsMs = item.TimeIncludingFastForwardsMs - 1 * 1000;
                        readings.Add(reading);
                    }
                    previousReading = item;
                }
            }
        }

        /// <summary>
        /// Parse the Blood Pressure Vital Signs
        /// </summary>
        /// <param name="eventlog">The event log containing the vitals</param>
        /// <param name="minBloodPressureMAP">Lowest MAP in set</param>
        /// <param name="maxBloodPressureMAP">Highest MAP in set</param>
        /// <param name="videomapper">The mapper for determining adjusted times</param>
        /// <param name="chartEndTime">The total length of the vitals graph</param>
        /// <returns>All blood pressure readings</returns>
        public static System.Collections.Generic.IList<BloodPressure> ParseBloodPressureVitals(Log eventlog, 
                                                                                                ref int minBloodPressureMAP, ref int maxBloodPressureMAP,
                                                                                                VideoMapper videomapper,
                                                                                                long chartEndTime = 0)
        {
            IList<BloodPressure> bpReadings = new List<BloodPressure>();
            // syst and dias hold the last known value across log items, with -1 meaning none yet,
            // so an item carrying only one of the two is completed with the other's earlier value.
            // Example: systolic 120 at 5 s with no diastolic yet gives nothing; diastolic 80 at 7
            // s then gives 120/80 at 7 s.
            int syst = -1;
            int dias = -1;
            BloodPressure currentCompiledBPReading = null;

            foreach (LogElementType item in GetAllParameterLogItems(eventlog))
            {
                ParameterValuesType logitem = GetParametersLogElement(item);
                long time = GetAdjustedTime(eventlog, videomapper, item);

                // A reading is stored only when the adjusted time moves on. Several log items with
                // the same time therefore merge into one reading, and the last complete pair at
                // that time wins.
                if (currentCompiledBPReading != null && time != currentCompiledBPReading.Time)
                {
                    bpReadings.Add(currentCompiledBPReading);
                    currentCompiledBPReading = null;
                }

                int systolic = -1;
                int diastolic = -1;
                foreach (ParameterValueType paramvalue in logitem.ParameterValueCol)
                {
                    if (paramvalue.ParamId.Equals("Zalrevel.Response.BloodPressure.Systolic_mmHg"))  
                    {
                        // TryParse writes 0 when it fails, so the -1 "absent" marker is restored.
                        // A logged value of -1 is likewise treated as absent.
                        if (!int.TryParse(paramvalue.ParamValue, out systolic))
                            systolic = -1;
                    }                                        
                    if (paramvalue.ParamId.Equals("Zalrevel.Response.BloodPressure.Diastolic_mmHg"))  
                    {
                        if (!int.TryParse(paramvalue.ParamValue, out diastolic))
                            diastolic = -1;
                    }                    
                }                         
                     
                if (systolic != -1 && diastolic != -1)
                {
                    syst = systolic;
                    dias = diastolic;
                    currentCompiledBPReading = new BloodPressure()
                    {
                        Diastolic = dias,
                        Systolic = syst,
                        Time = GetAdjustedTime(eventlog, videomapper, item)
                    };
                } 
                else if (systolic != -1)
                {
                    syst = systolic;
                    if (dias != -1)
                    {
                        currentCompiledBPReading = new BloodPressure()
                        {
                            Diastolic = dias,
                            Systolic = syst,
                            Time = GetAdjustedTime(eventlog, videomapper, item)
                        };
                    }
                }
                else if (diastolic != -1)
                {
                    dias = diastolic;
                    if (syst != -1)
                    {
                        currentCompiledBPReading = new BloodPressure()
                        {
                            Diastolic = dias,
                            Systolic = syst,
                            Time = GetAdjustedTime(eventlog, videomapper, item)
                        };
                    }
                }
            }

            // Stores the reading still pending after the last log item.
            if (currentCompiledBPReading != null)
            {
                bpReadings.Add(currentCompiledBPReading);
            }

            ExtendGraph(chartEndTime, bpReadings);

            SetVerticalAxisBloodPressureRange(ref minBloodPressureMAP, ref maxBloodPressureMAP, bpReadings);

            return bpReadings;
        }

		  /// <summary>
		  /// Parse the Blood Pressure Vital Signs
		  /// </summary>
		  /// <param name="vitalSigns">The vital signs of the event log</param>
		  /// <param name="minBloodPressureMAP">Lowest MAP in set</param>
		  /// <param name="maxBloodPressureMAP">Highest MAP in set</param>
		  /// <param name="simulationTimeLineStartTime">The datetime of the series start time</param>
		  /// <returns>All blood pressure readings</returns>
		  public static System.Collections.Generic.IList<BloodPressure> ParseBloodPressureVitals(VitalSigns vitalSigns, ref int minBloodPressureMAP, ref int maxBloodPressureMAP, long simulationTimeLineStartTime, long chartEndTime = 0)
		  {
            IList<BloodPressure> bpReadings = new List<BloodPressure>();
            
            var systVitalSign = vitalSigns.VitalSignCol.Where(x => x.Id.EndsWith(".BloodPressure.Systolic_mmHg")).FirstOrDefault();
            var diasVitalSign = vitalSigns.VitalSignCol.Where(x => x.Id.EndsWith(".BloodPressure.Diastolic_mmHg")).FirstOrDefault();
            // A reading needs both series. Otherwise an empty list returns early, without
            // extension, and the min and max arguments stay as passed in.
            if (systVitalSign == null || diasVitalSign == null)
            {
                return bpReadings;
            }
            // Each systolic change is paired with the latest diastolic at or before it; systolic
            // values earlier than any diastolic give no reading. LastOrDefault takes the last
            // match in collection order, so this is the latest one only while VTCol is ordered by
            // T.
            foreach (var systolicPressure in systVitalSign.VTCol)
            {
                // id est value change at time T
                var nearestDastolicPressure = diasVitalSign.VTCol.Where(x => x.T <= systolicPressure.T).LastOrDefault();
                if (nearestDastolicPressure != null)
                {
                    bpReadings.Add(new BloodPressure()
                    {
                        Diastolic = nearestDastolicPressure.V,
                        Systolic = systolicPressure.V,
                        Time = simulationTimeLineStartTime + systolicPressure.T,                        
                        TimeIncludingFastForwardsMs = systolicPressure.T * 1000
                    });                
                }
            }
            // Adds points where only the diastolic changed, using the systolic in force at that
            // time. Equal T is skipped because the loop above already produced that point.
            // Example: systolic 120@0, 130@10 and diastolic 80@0, 85@5 give 120/80@0, 130/85@10
            // and 120/85@5, appended out of order and sorted on return.
            foreach (var diastolicPressure in diasVitalSign.VTCol)
            {
                // id est value change at time T
                var nearestSystolicPressure = systVitalSign.VTCol.Where(x => x.T <= diastolicPressure.T).LastOrDefault();
                if (nearestSystolicPressure != null && nearestSystolicPressure.T != diastolicPressure.T)
                {
                    bpReadings.Add(new BloodPressure()
                    {
                        Diastolic = diastolicPressure.V,
                        Systolic = nearestSystolicPressure.V,
                        Time = simulationTimeLineStartTime + diastolicPressure.T,                        
                        TimeIncludingFastForwardsMs = diastolicPressure.T * 1000
                    });                
                }
            }

            FixSingularities(bpReadings);

            AdjustSamplesforFastforwards(bpReadings);

            ExtendGraph(chartEndTime, bpReadings);

            SetVerticalAxisBloodPressureRange(ref minBloodPressureMAP, ref maxBloodPressureMAP, bpReadings);

            return bpReadings.Where(x => !x.InFastForward).OrderBy(x => x.Time).ToList();            
		  }

		  /// <summary>
		  /// Set the range in the vitals graph based on the significance of change in the vitals. Makes the flatline look better.
		  /// </summary>
		  /// <param name="minBloodPressureMAP">Lowest MAP in set</param>
		  /// <param name="maxBloodPressureMAP">Highest MAP in set</param>
		  /// <param name="bloodPressureReadings">Blood Pressure readings from log</param>
		  private static void SetVerticalAxisBloodPressureRange(ref int minBloodPressureMAP, ref int maxBloodPressureMAP, IList<BloodPressure> bloodPressureReadings)
		  {
				if (bloodPressureReadings.Count > 0)
				{
					var max = bloodPressureReadings.Max(x => x.MAP);
					var min = bloodPressureReadings.Min(x => x.MAP);

                    // Same rule applied to MAP, with a threshold of 20 and padding of 30 on both
                    // sides. Example: MAP from 90 to 100 gives 60 to 130.
                    if (Math.Abs(max - min) >= GRAPH_BLOODPRESSURE_SIGNIFICANTCHANGE)
					{
						 maxBloodPressureMAP = max;
						 minBloodPressureMAP = min;
					}
					else
					{
						 maxBloodPressureMAP = max + GRAPH_BLOODPRESSURE_MIN_MAX_VALUE_PADDING_TOP;
						 minBloodPressureMAP = min - GRAPH_BLOODPRESSURE_MIN_MAX_VALUE_PADDING_BOTTOM;
						 minBloodPressureMAP = AdjustNegativeValue(minBloodPressureMAP);
					}
				}
		  }

        private static int GRAPH_BLOODPRESSURE_SIGNIFICANTCHANGE = 20;
        private static int GRAPH_BLOODPRESSURE_MIN_MAX_VALUE_PADDING_BOTTOM = 30;
        private static int GRAPH_BLOODPRESSURE_MIN_MAX_VALUE_PADDING_TOP = 30;

        /// <summary>
        /// Parse the Respiratory Rate Vital Signs.
        /// </summary>
        /// <param name="eventlog">The event log containing the vitals</param>
        /// <param name="respiratoryRateIdentifier">Client dependent identifier pointing to the Vital Sign</param>
        /// <param name="minRespiratoryRate">Lowest Respiratory Rate in set</param>
        /// <param name="maxRespiratoryRate">Highest Respiratory Rate in set</param>
        /// <param name="videomapper">The mapper for determining adjusted times</param>
        /// <param name="chartEndTime">The total length of the vitals graph</param>
        /// <returns>All respiratory rate readings</returns>
        public static System.Collections.Generic.IList<RespiratoryRate> ParseRespiratoryRateVitals(Log eventlog,
                                                                                                    string respiratoryRateIdentifier,
                                                                                                    ref int minRespiratoryRate, ref int maxRespiratoryRate, 
                                                                                                    VideoMapper videomapper, 
                                                                                                    long chartEndTime = 0)
        {
            IList<RespiratoryRate> respiratoryRateReadings = new List<RespiratoryRate>();

            foreach (LogElementType item in GetAllParameterLogItems(eventlog))
            {
                foreach (ParameterValueType paramvalue in GetParametersLogElement(item).ParameterValueCol)
                {
                    if (paramvalue.ParamId.EndsWith(respiratoryRateIdentifier))
                    {
                        var respRate = new RespiratoryRate();
                        int val = -1;
                        // Unparsable values are marked -1 and left out below.
                        if (!int.TryParse(paramvalue.ParamValue, out val))
                            val = -1;
                        respRate.BreathsPerMinute = val;
                        respRate.Time = GetAdjustedTime(eventlog, videomapper, item);

                        if (val != -1)
                        {
                            respiratoryRateReadings.Add(respRate);
                        }
                    }
                }
            }

            ExtendGraph(chartEndTime, respiratoryRateReadings);
            SetVerticalAxisRespiratoryRateRange(ref minRespiratoryRate, ref maxRespiratoryRate, respiratoryRateReadings);

            return respiratoryRateReadings;
        }

		  /// <summary>
		  /// Parse the Respiratory Rate Vital Signs.
		  /// </summary>
		  /// <param name="vitalSigns">The vital signs of the event log</param>
		  /// <param name="respiratoryRateIdentifier">Client dependent identifier pointing to the Vital Sign</param>
		  /// <param name="minRespiratoryRate">Lowest Respiratory Rate in set</param>
		  /// <param name="maxRespiratoryRate">Highest Respiratory Rate in set</param>
		  /// <param name="simulationTimeLineStartTime">The datetime of the series start time</param>
		  /// <returns>All respiratory rate readings</returns>
		  public static System.Collections.Generic.IList<RespiratoryRate> ParseRespiratoryRateVitals(VitalSigns vitalSigns, string respiratoryRateIdentifier, ref int minRespiratoryRate, ref int maxRespiratoryRate, long simulationTimeLineStartTime, long chartEndTime = 0)
		  {
            IList<RespiratoryRate> respiratoryRateReadings = new List<RespiratoryRate>();
            var rr = vitalSigns.VitalSignCol.Where(x => x.Id.EndsWith(respiratoryRateIdentifier)).FirstOrDefault();
            if (rr != null)
            {
                respiratoryRateReadings = rr.VTCol.OrderBy(x => x.T).Select(x => new RespiratoryRate()
                {
                    TimeIncludingFastForwardsMs = x.T * 1000,
                    Time = simulationTimeLineStartTime + x.T,
                    BreathsPerMinute = (int)x.V
                }).ToList();
            }

            FixSingularities(respiratoryRateReadings);

            AdjustSamplesforFastforwards(respiratoryRateReadings);

            ExtendGraph(chartEndTime, respiratoryRateReadings);

            SetVerticalAxisRespiratoryRateRange(ref minRespiratoryRate, ref maxRespiratoryRate, respiratoryRateReadings);

            return respiratoryRateReadings.Where(x=>!x.InFastForward).OrderBy(x=>x.Time).ToList();
		  }

		  /// <summary>
		  /// Set the range in the vitals graph based on the significance of change in the vitals. Makes the flatline look better.
		  /// </summary>
		  /// <param name="minRespiratoryRate">Lowest Respiratory Rate in set</param>
		  /// <param name="maxRespiratoryRate">Highest Respiratory Rate in set</param>
		  /// <param name="respiratoryRateReadings">Respiratory rate readings from log</param>
		  private static void SetVerticalAxisRespiratoryRateRange(ref int minRespiratoryRate, ref int maxRespiratoryRate, IList<RespiratoryRate> respiratoryRateReadings)
		  {
				if (respiratoryRateReadings.Count > 0)
				{
					var max = respiratoryRateReadings.Max(x => x.BreathsPerMinute);
					var min = respiratoryRateReadings.Min(x => x.BreathsPerMinute);

                    // Threshold 40, padding 30 below and 35 above. Example: 12 to 20 breaths gives
                    // -18, clamped to 0, up to 55.
                    if (Math.Abs(max - min) >= GRAPH_RESPIRATORYRATE_SIGNIFICANTCHANGE)
					{
						 maxRespiratoryRate = max;
						 minRespiratoryRate = min;
					}
					else
					{
						 maxRespiratoryRate = max + GRAPH_RESPIRATORYRATE_MIN_MAX_VALUE_PADDING_TOP;
						 minRespiratoryRate = min - GRAPH_RESPIRATORYRATE_MIN_MAX_VALUE_PADDING_BOTTOM;
						 minRespiratoryRate = AdjustNegativeValue(minRespiratoryRate);
					}
				}
		  }

        private static int GRAPH_RESPIRATORYRATE_SIGNIFICANTCHANGE = 40;
        private static int GRAPH_RESPIRATORYRATE_MIN_MAX_VALUE_PADDING_BOTTOM = 30;
        private static int GRAPH_RESPIRATORYRATE_MIN_MAX_VALUE_PADDING_TOP = 35;

        /// <summary>
        /// Parse the SPO2 Vital Signs
        /// </summary>
        /// <param name="eventlog">The event log containing the vitals</param>
        /// <param name="videomapper">The mapper for determining adjusted times</param>
        /// <param name="chartEndTime">The total length of the vitals graph</param>
        /// <returns>All SPO2 readings</returns>
        public static System.Collections.Generic.IList<SpO2> ParseSPO2Vitals(Log eventlog, VideoMapper videomapper, long chartEndTime = 0)
        {
            IList<SpO2> spO2Readings = new List<SpO2>();

            foreach (LogElementType item in GetAllParameterLogItems(eventlog))
            {
                foreach (ParameterValueType paramvalue in GetParametersLogElement(item).ParameterValueCol)
                {
                    if (paramvalue.ParamId.EndsWith("SpO2.Value_Percent"))
                    {
                        var spo2Rate = new SpO2();
                        double val = 0;
                        // TryParse writes 0 when it fails, so an unparsable value becomes a 0
                        // percent reading.
                        double.TryParse(paramvalue.ParamValue, out val);
                        spo2Rate.SPO2Percentage = val;
                        spo2Rate.Time = GetAdjustedTime(eventlog, videomapper, item);

                        spO2Readings.Add(spo2Rate);                        
                    }
                }
            }

            ExtendGraph(chartEndTime, spO2Readings);

            return spO2Readings;
        }

		  /// <summary>
		  /// Parse the SPO2 Vital Signs
		  /// </summary>
		  /// <param name="vitalSigns">The vital signs of the event log</param>
		  /// <param name="simulationTimeLineStartTime">The datetime of the series start time</param>
		  /// <returns>All SPO2 readings</returns>
		  public static System.Collections.Generic.IList<SpO2> ParseSPO2Vitals(VitalSigns vitalSigns, long simulationTimeLineStartTime, long chartEndTime = 0)
		  {
            IList<SpO2> spO2Readings = new List<SpO2>();

            var s = vitalSigns.VitalSignCol.Where(x => x.Id.EndsWith("SpO2.Value_Percent")).FirstOrDefault();
            if (s != null)
            {
                spO2Readings = s.VTCol.OrderBy(x => x.T).Select(x => new SpO2()
                {
                    Time = simulationTimeLineStartTime + x.T,
                    SPO2Percentage = x.V,
                    TimeIncludingFastForwardsMs = x.T * 1000
				}).ToList();		 
            }

            FixSingularities(spO2Readings);

            AdjustSamplesforFastforwards(spO2Readings);

            ExtendGraph(chartEndTime, spO2Readings);

            return spO2Readings.Where(x => !x.InFastForward).OrderBy(x => x.Time).ToList();		  
        }

        /// <summary>
        /// Clamps only the lower bound, at zero; used for padded axis minimums.
        /// </summary>
        private static int AdjustNegativeValue(int value)
        {
            return value < 0 ? 0 : value;
        }

        /// <summary>
        /// Gets the parameters of the event log item
        /// </summary>
        /// <param name="item">The event whose params are needed</param>
        /// <returns>The parameters of a log element</returns>
        private static ParameterValuesType GetParametersLogElement(LogElementType item)
        {
            ParameterValuesType logitem = null;

            // ParameterValues wins when an item has both. Null is returned when neither is set,
            // but callers pass only items from GetAllParameterLogItems, which have at least one.
            if (item.LogItem.InitialParameterValues != null)
            {
                logitem = item.LogItem.InitialParameterValues;
            }
            if (item.LogItem.ParameterValues != null)
            {
                logitem = item.LogItem.ParameterValues;
            }

            return logitem;
        }

        /// <summary>
        /// Gets all the log items that have parameters
        /// </summary>
        /// <param name="eventlog">The event log to scan</param>
        /// <returns>All log items that have parameters</returns>
        private static List<LogElementType> GetAllParameterLogItems(Log eventlog)
        {
            return eventlog.LogElements.LogElementCol.Where(x => x.LogItem.ParameterValues != null || x.LogItem.InitialParameterValues != null).ToList();
        }

        /// <summary>
        /// Allows for the syncing of log time to the video time
        /// </summary>
        /// <param name="eventlog">The event log</param>
        /// <param name="videomapper">The mapper object that translates event log time to video time</param>
        /// <param name="item">The log item that has the timestamp</param>
        /// <returns>Returns the adjusted time</returns>
        private static long GetAdjustedTime(Log eventlog, VideoMapper videomapper, LogElementType item)
        {
            long time = 0;

            // Pauses are removed only when a mapper with at least one pause is given; otherwise
            // the raw log timestamp is used.
            if (videomapper != null && videomapper.NumberOfPauses > 0)
            {
                time = videomapper.MapTimeExcludePauses(TimeHelper.GetLogElementTypeTimeStamp(item, eventlog, true), 1);
            }
            else
            {
                time = TimeHelper.GetLogElementTypeTimeStamp(item, eventlog, true);
            }

            return time;
        }

        /// <summary>
        /// Collapses each fast-forward period to a point on the chart by moving display Time, and
        /// marks samples to hide through InFastForward. Only Time and InFastForward change here.
        /// TimeIncludingFastForwardsMs stays the unshifted model time in milliseconds, which is why
        /// every window test compares against it. ff.fastForwardSeconds is turned into milliseconds
        /// for those tests and used as seconds when shifting Time.
        /// </summary>
        private static void AdjustSamplesforFastforwards(IEnumerable<VitalsBase> samples)
        {            
            // Periods are handled one after another, so a sample after several fast-forwards is
            // shifted back by the sum of their lengths.
            foreach (var ff in TimeHelper.GetFastForwards())
            {
                VitalsBase previousSample = null;
                VitalsBase fastforwardStartSample = null;
                VitalsBase fastforwardEndSample = null;
					 
                // The window opens one second before the period so that the last sample in that
                // second becomes previousSample.
                foreach (var s in samples.Where(x=> x.TimeIncludingFastForwardsMs >= ff.modelTime-(1*1000)).OrderBy(x=>x.TimeIncludingFastForwardsMs))
                {
                    if (s.TimeIncludingFastForwardsMs < ff.modelTime) // Sample is before FF period
                    {
                        previousSample = s;
                    }

                    if (s.TimeIncludingFastForwardsMs >= ff.modelTime && s.TimeIncludingFastForwardsMs < ff.modelTime + (ff.fastForwardSeconds*1000)) // Sample is during FF period
                    {
                        // keep the modeltime stamps from getting ahead of the count (in case more samples occur during ff)
                        if (s.TimeIncludingFastForwardsMs > ff.modelTime)
                        {
                            // Moves every sample inside the period back onto the period's start.
                            // Example: with modelTime 60000, a sample at 63000 ms loses 3 seconds
                            // and lands on the same Time as a sample at 60000 ms.
                            s.Time -= (s.TimeIncludingFastForwardsMs - ff.modelTime) / 1000;
                        }

                        // The first and second samples in the period now share a Time, which would
                        // draw a vertical jump. With no sample in the second before, the start
                        // sample moves one second earlier. Otherwise the second sample moves one
                        // second later and the start sample is hidden.
                        if (fastforwardStartSample == null) 
                        {
                            fastforwardStartSample = s;
                        }
                        else if (fastforwardEndSample == null) // This is the second sample in the FF
                        {
                            // Possible singularity issue
                            if (previousSample == null || previousSample.Time < fastforwardStartSample.Time - 1)
                            {
                                // Example: samples at 60 s and 62 s both land on 60; with nothing
                                // at 59 the start sample becomes 59 and the second stays at 60.
                                fastforwardStartSample.Time -= 1;
                            }
                            else
                            {
                                // offset
                                s.Time += 1;
                                // indicate to other code that this sample should be ignored 
                                fastforwardStartSample.InFastForward = true;
                            }
                            fastforwardEndSample = s;
                        }
                        else // all other samples in the FF 
                        {
                            // indicate to other code that this sample should be ignored 
                            fastforwardEndSample.InFastForward = true;
                            // Each later sample hides the one kept before it, so inside a period
                            // at most the start sample and the last sample stay visible.
                            fastforwardEndSample = s;
                        }
                    }

                    if (s.TimeIncludingFastForwardsMs >= ff.modelTime + (ff.fastForwardSeconds * 1000)) // Sample is post ff 
                    {
                        // Shifts by the whole period length in seconds, so the chart resumes right
                        // after the collapsed point. Example: a 30 s fast-forward moves a sample
                        // from Time 100 to 70.
                        s.Time -= ff.fastForwardSeconds;

                        if (fastforwardEndSample != null)
                        {
                            // When a post-period sample lands on the Time of the last in-period
                            // sample, that in-period sample is hidden so only one point is drawn
                            // there.
                            if (s.Time == fastforwardEndSample.Time)
                            {
                                fastforwardEndSample.InFastForward = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
