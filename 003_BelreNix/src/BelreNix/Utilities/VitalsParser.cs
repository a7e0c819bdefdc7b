/*
 * Turns recorded vital signs into time-ordered chart series for heart rate, blood pressure,
 * respiratory rate and SpO2, and for all but SpO2 also picks a vertical axis range that is
 * returned through the ref arguments. Each kind has two entry points. One reads parameter records
 * from an event Log and timestamps them through TimeHelper and an optional VideoMapper. The other
 * reads an ID-matched sample series from VitalSigns and offsets each sample by the simulation
 * start time. The VitalSigns path runs FixSingularities, then AdjustSamplesforFastforwards, then
 * ExtendGraph, then the axis step, and returns only readings not flagged InFastForward, sorted by
 * time; because ExtendGraph skips flagged readings, running it after the fast-forward step makes
 * the series extend from the last reading that stays visible.
 */
using Zalrevel.UnifiedLogLib;
using BelreNix.Feed;
using BelreNix.Helpers;
using BelreNix.Model.Vitals;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelreNix.Utilities
{
    public static class VitalsParser
    {
        /// <summary>
        /// Added to chartEndTime when ExtendGraph places its extra point; at 0 the point lands
        /// exactly on chartEndTime.
        /// </summary>
        private static int GRAPH_POINT_EXTENSION_AMOUNT = 0;

        #region heartrate constants

        /// <summary>
        /// If the bpm spread (max minus min) reaches this value the axis uses the raw extremes;
        /// otherwise the padding below is applied. Example: readings 70 to 80 spread 10, so the
        /// axis becomes 30 to 100.
        /// </summary>
        private static int GRAPH_HEARTRATE_SIGNIFICANTCHANGE = 20;
        /// <summary>
        /// Subtracted from the minimum when the spread is small; a result below 0 is clamped to 0,
        /// so readings from 30 to 40 give a bottom of 0.
        /// </summary>
        private static int GRAPH_HEARTRATE_MIN_MAX_VALUE_PADDING_BOTTOM = 40;
        private static int GRAPH_HEARTRATE_MIN_MAX_VALUE_PADDING_TOP = 20;

        #endregion

        #region blood pressure constants

        /// <summary>
        /// Same scheme as heart rate but applied to the MAP of each reading: a MAP spread under 20
        /// widens the axis by 30 on each side, so MAP 85 to 95 gives 55 to 125.
        /// </summary>
        private static int GRAPH_BLOODPRESSURE_SIGNIFICANTCHANGE = 20;
        private static int GRAPH_BLOODPRESSURE_MIN_MAX_VALUE_PADDING_BOTTOM = 30;
        private static int GRAPH_BLOODPRESSURE_MIN_MAX_VALUE_PADDING_TOP = 30;

        #endregion

        #region respiratory rate constants

        /// <summary>
        /// Respiratory rate needs a spread of 40 before the raw extremes are used; 12 to 20 breaths
        /// gives a top of 55 and a bottom of -18, clamped to 0.
        /// </summary>
        private static int GRAPH_RESPIRATORYRATE_SIGNIFICANTCHANGE = 40;
        private static int GRAPH_RESPIRATORYRATE_MIN_MAX_VALUE_PADDING_BOTTOM = 30;
        private static int GRAPH_RESPIRATORYRATE_MIN_MAX_VALUE_PADDING_TOP = 35;

        #endregion

        #region 'public' methods

        /// <summary>
        /// Log-based heart rate: every parameter value whose id ends in HeartRate_bpm becomes one
        /// reading, in log order, with no singularity or fast-forward handling. When no reading is
        /// found the ref min and max keep the caller's values, since the axis step only writes them
        /// for a non-empty list.
        /// </summary>
        public static IList<HeartRate> ParseHeartRateVitals(Log eventlog, ref int minHeartRate, ref int maxHeartRate, VideoMapper videomapper, long chartEndTime = 0)
        {
            IList<HeartRate> heartRateReadings = new List<HeartRate>();

            foreach (LogElementType item in GetAllParameterLogItems(eventlog))
            {
                var parameterValues = GetParametersLogElement(item);

                foreach (ParameterValueType value in parameterValues.ParameterValueCol)
                {
                    if (value.ParamId.EndsWith("HeartRate_bpm"))
                    {
                        var newHeartRateReading = new HeartRate();
                        int heartrateValue = 0;
                        int.TryParse(value.ParamValue, out heartrateValue);
                        newHeartRateReading.BeatsPerMinute = heartrateValue;
                        // Several matching values in one log item share that item's adjusted
                        // timestamp.
                        newHeartRateReading.Time = GetAdjustedTime(eventlog, videomapper, item);

                        heartRateReadings.Add(newHeartRateReading);
                    }
                }
            }

            // The log-order list is not sorted, but ExtendGraph orders its own view to find the
            // latest reading, and with chartEndTime 0 it adds nothing.
            ExtendGraph(chartEndTime, heartRateReadings);

            SetVerticalAxisHeartRateVitalsRange(ref minHeartRate, ref maxHeartRate, heartRateReadings);

            return heartRateReadings;
        }

        /// <summary>
        /// Only the first series whose Id ends in HeartRate_bpm is used. Each sample's T is added
        /// to the start time for Time and multiplied by 1000 for TimeIncludingFastForwardsMs, the
        /// scale the fast-forward step compares against; V is cast to int, so a fractional rate is
        /// truncated.
        /// </summary>
        public static IList<HeartRate> ParseHeartRateVitals(VitalSigns vitalSigns, ref int minHeartRate, ref int maxHeartRate, long simulationTimeLineStartTime, long chartEndTime = 0)
        {
            var heartRateReadings = new List<HeartRate>();

            VitalSignType heartRateVitals = vitalSigns.VitalSignCol.Where(x => x.Id.EndsWith("HeartRate_bpm")).FirstOrDefault();
            // With no matching series the list stays empty, and every later step leaves both it
            // and the ref values untouched.
            if(heartRateVitals != null)
            {
                heartRateReadings = heartRateVitals.VTCol.OrderBy(x => x.T).Select(x => new HeartRate { Time = simulationTimeLineStartTime + x.T, BeatsPerMinute = (int)x.V, TimeIncludingFastForwardsMs = x.T*1000 }).ToList();
            }

            FixSingularities(heartRateReadings);

            AdjustSamplesforFastforwards(heartRateReadings);

            ExtendGraph(chartEndTime, heartRateReadings);

            SetVerticalAxisHeartRateVitalsRange(ref minHeartRate, ref maxHeartRate, heartRateReadings);

            // FixSingularities and ExtendGraph append to the end of the list, so the result is
            // re-sorted after dropping the readings the fast-forward step hid.
            return heartRateReadings.Where(x => x.InFastForward == false).OrderBy(x => x.Time).ToList();
        }

        /// <summary>
        /// Writes the ref bounds only when there is at least one reading; otherwise the caller's
        /// values are left as they were.
        /// </summary>
        private static void SetVerticalAxisHeartRateVitalsRange(ref int minHeartRate, ref int maxHeartRate, IList<HeartRate> heartRateReadings)
        {
            if (heartRateReadings.Count > 0)
            {
                var maxHeartrate = heartRateReadings.Max(x => x.BeatsPerMinute);
                var minHeartrate = heartRateReadings.Min(x => x.BeatsPerMinute);

                if (Math.Abs(maxHeartrate - minHeartrate) >= GRAPH_HEARTRATE_SIGNIFICANTCHANGE)
                {
                    maxHeartRate = maxHeartrate;
                    minHeartRate = minHeartrate;
                }
                else
                {
                    maxHeartRate = maxHeartrate + (GRAPH_HEARTRATE_MIN_MAX_VALUE_PADDING_TOP);
                    minHeartRate = minHeartrate - GRAPH_HEARTRATE_MIN_MAX_VALUE_PADDING_BOTTOM;
                    minHeartRate = AdjustNegativeValue(minHeartRate);
                }
            }
        }

        /// <summary>
        /// Keeps the line running to chartEndTime by appending a copy of the latest visible reading
        /// at chartEndTime plus GRAPH_POINT_EXTENSION_AMOUNT. A chartEndTime of 0 or a list with no
        /// visible reading leaves the list as is. Example: last reading at 120 and chartEndTime 100
        /// adds a copy at 100 and removes the reading at 120; with the last reading at 80 the copy
        /// is added at 100 and nothing is removed. Only that one reading is removed.
        /// </summary>
        private static void ExtendGraph<T>(long chartEndTime, IList<T> readings) where T : VitalsBase
        {
            var lastReading = readings.Where(x => x.InFastForward == false).OrderBy(x => x.Time).LastOrDefault();

            //If the last reading in the event log is AFTER the lockin Time, just delete the last reading and make the last 
            // reading be the same reading as being locked in... Otherwise if the last reading is BEFORE the lockin date/time, just extend it...
            if (lastReading != null && chartEndTime != 0 && lastReading.Time != chartEndTime)
            {
                var newReading = (T)lastReading.Copy();
                newReading.Time = chartEndTime + GRAPH_POINT_EXTENSION_AMOUNT;
                readings.Add(newReading);
                if (lastReading.Time > chartEndTime)
                {
                    readings.Remove(lastReading);
                }
            }

        }

        /// <summary>
        /// Turns the sloped segment between two samples into a step: for each pair of consecutive
        /// readings more than one time unit apart it adds a copy of the earlier reading one unit
        /// before the later one, so the old value holds until just before the new one appears.
        /// Example: 70 at Time 10 and 90 at Time 15 gain a 70 at Time 14, with
        /// TimeIncludingFastForwardsMs 1000 below the later reading's. A gap of exactly 1 gets
        /// nothing, as the copy would sit on the earlier reading.
        /// </summary>
        private static void FixSingularities<T>(IList<T> readings) where T : VitalsBase
        {
            // OrderBy buffers the whole list when the loop begins, so the copies added inside the
            // loop are not visited and do not disturb the enumeration.
            var readingsOrdered = readings.OrderBy(x => x.Time);

            VitalsBase previousReading = null;

            foreach (var currentReading in readingsOrdered)
            {
                if (previousReading == null)
                    previousReading = currentReading;
                else
                {
                    if ((currentReading.Time - 1) > previousReading.Time)
                    {
                        var duplicate = (T)previousReading.Copy();
                        duplicate.Time = currentReading.Time - 1;
                        duplicate.TimeIncludingFastForwardsMs = currentReading.TimeIncludingFastForwardsMs - 1000;

                        readings.Add(duplicate);
                    }
                    // The next comparison is against this real reading, not the inserted copy.
                    previousReading = currentReading;
                }
            }
        }

        /// <summary>
        /// Log-based blood pressure, where systolic and diastolic can arrive in separate log items.
        /// The last value seen of each is carried forward, and once both are known each item
        /// bringing a new value builds a pending reading at its own timestamp, stored only when a
        /// later timestamp or the end of the log arrives, so items sharing a timestamp collapse
        /// into one reading. Example: systolic 120 at t=100, diastolic 80 at t=100, systolic 125 at
        /// t=105 yield 120/80 at 100 and 125/80 at 105.
        /// </summary>
        public static IList<BloodPressure> ParseBloodPressureVitals(Log eventlog, ref int minBloodPressureMAP, ref int maxBloodPressureMAP, VideoMapper videomapper, long chartEndTime = 0)
        {
            IList<BloodPressure> bloodPressureReadings = new List<BloodPressure>();

            // -1 marks a pressure not yet seen; these carry across log items, while
            // currSysPressure and currDiasPressure below are reset for each item.
            int currentSystolicPressure = -1;
            int currentDiastolicPressure = -1;
            BloodPressure bloodPressureRedings = null;

            foreach (var item in GetAllParameterLogItems(eventlog))
            {
                var parameterValues = GetParametersLogElement(item);

                // Need to merge blood pressure and time for blood pressure 
                // Since they appear as separate records in the log file, we
                // have to be a bit clever about this... 
                // this logic might need to be changed in the future if they decide to include all this data in one time stamp... 
                // for the time being, traverse over all the records while collecting both values from various entries in the log file...
                long itemTimeStamp = GetAdjustedTime(eventlog, videomapper, item);

                // Any item at a new timestamp, even one with no pressure values, commits the
                // pending reading first.
                if (bloodPressureRedings != null && itemTimeStamp != bloodPressureRedings.Time)
                {
                    bloodPressureReadings.Add(bloodPressureRedings);
                    bloodPressureRedings = null;
                }

                int currSysPressure = -1;
                int currDiasPressure = -1;

                foreach (ParameterValueType value in parameterValues.ParameterValueCol)
                {
                    // The ids must match exactly here, unlike the suffix match used by the
                    // VitalSigns overload.
                    if (value.ParamId.Equals("Zalrevel.Response.BloodPressure.Systolic_mmHg"))
                    {
                        int.TryParse(value.ParamValue, out currSysPressure);
                    }
                    if (value.ParamId.Equals("Zalrevel.Response.BloodPressure.Diastolic_mmHg"))
                    {
                        int.TryParse(value.ParamValue, out currDiasPressure);
                    }
                }
                if (currSysPressure != -1 && currDiasPressure != -1)
                {
                    currentSystolicPressure = currSysPressure;
                    currentDiastolicPressure = currDiasPressure;

                    // we are certain that we have gotten both systolic, and diastolic pressure for one moment in time,
                    // so add it to the list of blood pressure readings...
                    bloodPressureRedings = new BloodPressure
                    {
                        Diastolic = currentDiastolicPressure,
                        Systolic = currentSystolicPressure,
                        Time = GetAdjustedTime(eventlog, videomapper, item)
                    };
                }
                else if (currSysPressure != -1)
                {
                    currentSystolicPressure = currSysPressure;
                    if (currentDiastolicPressure != -1)
                    {
                        // we are certain that we have gotten both systolic, and diastolic pressure for one moment in time,
                        // so add it to the list of blood pressure readings...
                        bloodPressureRedings = new BloodPressure
                        {
                            Diastolic = currentDiastolicPressure,
                            Systolic = currentSystolicPressure,
                            Time = GetAdjustedTime(eventlog, videomapper, item)
                        };
                    }
                }
                else if (currDiasPressure != -1)
                {
                    currentDiastolicPressure = currDiasPressure;
                    if (currentSystolicPressure != -1)
                    {
                        //we are certain that we have gotten both systolic, and diastolic pressure for one moment in time,
                        // so add it to the list of bloodpressure readings...
                        bloodPressureRedings = new BloodPressure
                        {
                            Diastolic = currentDiastolicPressure,
                            Systolic = currentSystolicPressure,
                            Time = GetAdjustedTime(eventlog, videomapper, item)
                        };
                    }
                }

            }
            // The last pending reading has no later item to commit it, so it is added here.
            if (bloodPressureRedings != null)
            {
                bloodPressureReadings.Add(bloodPressureRedings);
            }

            ExtendGraph(chartEndTime, bloodPressureReadings);

            SetVerticalAxisBloodPressureRange(ref minBloodPressureMAP, ref maxBloodPressureMAP, bloodPressureReadings);

            return bloodPressureReadings;
        }

        /// <summary>
        /// Builds a reading at every time either series changes. Each systolic sample is paired
        /// with the last diastolic sample in collection order whose T is not later, then each
        /// diastolic sample with the last such systolic sample. Example: systolic at T 0 and 10,
        /// diastolic at T 0 and 5 give readings at 0 (s0/d0), 10 (s10/d5) and 5 (s0/d5).
        /// </summary>
        public static IList<BloodPressure> ParseBloodPressureVitals(VitalSigns vitalSigns, ref int minBloodPressureMAP, ref int maxBloodPressureMAP, long simulationTimeLineStartTime, long chartEndTime = 0)
        {
            var bloodPressureReadings = new List<BloodPressure>();

            VitalSignType systolicVitals = vitalSigns.VitalSignCol.Where(x => x.Id.EndsWith(".BloodPressure.Systolic_mmHg")).FirstOrDefault();
            VitalSignType diastolicVitals = vitalSigns.VitalSignCol.Where(x => x.Id.EndsWith(".BloodPressure.Diastolic_mmHg")).FirstOrDefault();

            // If either series is missing the method returns at once, before any fix-up, and the
            // ref bounds are left as passed.
            if (systolicVitals == null || diastolicVitals == null)
                return bloodPressureReadings;

            foreach (var systolicPressure in systolicVitals.VTCol)
            {
                var diastolicPressure = diastolicVitals.VTCol.Where(x => x.T <= systolicPressure.T).LastOrDefault();
                // A systolic sample earlier than every diastolic sample has no partner and is
                // dropped.
                if (diastolicPressure != null)
                {
                    bloodPressureReadings.Add(new BloodPressure { Diastolic = diastolicPressure.V, Systolic = systolicPressure.V, Time = simulationTimeLineStartTime + systolicPressure.T, TimeIncludingFastForwardsMs = systolicPressure.T * 1000 });
                }
            }
            foreach (var diastolicPressure in diastolicVitals.VTCol)
            {
                var systolicPressure = systolicVitals.VTCol.Where(x => x.T <= diastolicPressure.T).LastOrDefault();
                // A diastolic sample whose partner shares its T is skipped, because the first loop
                // already made a reading for that systolic sample at that time.
                if (systolicPressure != null && systolicPressure.T != diastolicPressure.T)
                {
                    bloodPressureReadings.Add(new BloodPressure { Diastolic = diastolicPressure.V, Systolic = systolicPressure.V, Time = simulationTimeLineStartTime + diastolicPressure.T, TimeIncludingFastForwardsMs = diastolicPressure.T * 1000 });
                }
            }

            // The two loops append out of time order; FixSingularities sorts its own view, and the
            // return statement sorts the result.
            FixSingularities(bloodPressureReadings);

            AdjustSamplesforFastforwards(bloodPressureReadings);

            ExtendGraph(chartEndTime, bloodPressureReadings);

            SetVerticalAxisBloodPressureRange(ref minBloodPressureMAP, ref maxBloodPressureMAP, bloodPressureReadings);

            return bloodPressureReadings.Where(x => x.InFastForward == false).OrderBy(x => x.Time).ToList();
        }

        /// <summary>
        /// Uses each reading's MAP rather than systolic or diastolic values; bounds are written
        /// only for a non-empty list.
        /// </summary>
        private static void SetVerticalAxisBloodPressureRange(ref int minBloodPressureMAP, ref int maxBloodPressureMAP, IList<BloodPressure> bloodPressureReadings)
        {
            if (bloodPressureReadings.Count > 0)
            {
                var maxBP = bloodPressureReadings.Max(x => x.MAP);
                var minBP = bloodPressureReadings.Min(x => x.MAP);

                if (Math.Abs(maxBP - minBP) >= GRAPH_BLOODPRESSURE_SIGNIFICANTCHANGE)
                {
                    maxBloodPressureMAP = maxBP;
                    minBloodPressureMAP = minBP;
                }
                else
                {
                    maxBloodPressureMAP = maxBP + (GRAPH_BLOODPRESSURE_MIN_MAX_VALUE_PADDING_TOP);
                    minBloodPressureMAP = minBP - GRAPH_BLOODPRESSURE_MIN_MAX_VALUE_PADDING_BOTTOM;
                    minBloodPressureMAP = AdjustNegativeValue(minBloodPressureMAP);
                }
            }
        }

        /// <summary>
        /// Log-based respiratory rate, matching parameter ids by the caller's suffix; like the
        /// heart rate overload it keeps log order and does no singularity or fast-forward handling.
        /// </summary>
        public static IList<RespiratoryRate> ParseRespiratoryRateVitals(Log eventlog, string respiratoryRateIdentifier, ref int minRespiratoryRate, ref int maxRespiratoryRate, VideoMapper videomapper, long chartEndTime = 0)
        {
            IList<RespiratoryRate> respiratoryRateReadings = new List<RespiratoryRate>();

            foreach (LogElementType item in GetAllParameterLogItems(eventlog))
            {
                var parameterValues = GetParametersLogElement(item);

                foreach (ParameterValueType value in parameterValues.ParameterValueCol)
                {
                    if (value.ParamId.EndsWith(respiratoryRateIdentifier))
                    {
                        var newRespiratoryRateReading = new RespiratoryRate();
                        int respValue = -1;
                        int.TryParse(value.ParamValue, out respValue);
                        newRespiratoryRateReading.BreathsPerMinute = respValue;
                        newRespiratoryRateReading.Time = GetAdjustedTime(eventlog, videomapper, item);
                        if (respValue != -1)
                        {
                            respiratoryRateReadings.Add(newRespiratoryRateReading);
                        }

                    }
                }
            }

            ExtendGraph(chartEndTime, respiratoryRateReadings);

            SetVerticalAxisRespiratoryRateRange(ref minRespiratoryRate, ref maxRespiratoryRate, respiratoryRateReadings);

            return respiratoryRateReadings;
        }

        /// <summary>
        /// Same pipeline as the VitalSigns heart rate overload, using the first series whose Id
        /// ends with respiratoryRateIdentifier and truncating V to int.
        /// </summary>
        public static IList<RespiratoryRate> ParseRespiratoryRateVitals(VitalSigns vitalSigns, string respiratoryRateIdentifier, ref int minRespiratoryRate, ref int maxRespiratoryRate, long simulationTimeLineStartTime, long chartEndTime = 0)
        {
            var respiratoryRateReadings = new List<RespiratoryRate>();

            VitalSignType respiratoryRateVitals = vitalSigns.VitalSignCol.Where(x => x.Id.EndsWith(respiratoryRateIdentifier)).FirstOrDefault();
            if (respiratoryRateVitals != null)
            {
                respiratoryRateReadings = respiratoryRateVitals.VTCol.OrderBy(x => x.T).Select(x => new RespiratoryRate {TimeIncludingFastForwardsMs = x.T * 1000, Time = simulationTimeLineStartTime + x.T, BreathsPerMinute = (int)x.V }).ToList();
            }

            FixSingularities(respiratoryRateReadings);

            AdjustSamplesforFastforwards(respiratoryRateReadings);

            ExtendGraph(chartEndTime, respiratoryRateReadings);

            SetVerticalAxisRespiratoryRateRange(ref minRespiratoryRate, ref maxRespiratoryRate, respiratoryRateReadings);

            return respiratoryRateReadings.Where(x => x.InFastForward == false).OrderBy(x => x.Time).ToList();
        }

        /// <summary>
        /// Same rule as the other axis helpers with the respiratory thresholds; the ref bounds
        /// change only when readings exist.
        /// </summary>
        private static void SetVerticalAxisRespiratoryRateRange(ref int minRespiratoryRate, ref int maxRespiratoryRate, IList<RespiratoryRate> respiratoryRateReadings)
        {
            if (respiratoryRateReadings.Count > 0)
            {
                var maxRR = respiratoryRateReadings.Max(x => x.BreathsPerMinute);
                var minRR = respiratoryRateReadings.Min(x => x.BreathsPerMinute);

                if (Math.Abs(maxRR - minRR) >= GRAPH_RESPIRATORYRATE_SIGNIFICANTCHANGE)
                {
                    maxRespiratoryRate = maxRR;
                    minRespiratoryRate = minRR;
                }
                else
                {
                    maxRespiratoryRate = maxRR + (GRAPH_RESPIRATORYRATE_MIN_MAX_VALUE_PADDING_TOP);
                    minRespiratoryRate = minRR - GRAPH_RESPIRATORYRATE_MIN_MAX_VALUE_PADDING_BOTTOM;
                    minRespiratoryRate = AdjustNegativeValue(minRespiratoryRate);
                }
            }

        }

        /// <summary>
        /// SpO2 values are parsed as double, and this method sets no axis range.
        /// </summary>
        public static IList<SpO2> ParseSPO2Vitals(Log eventlog, VideoMapper videomapper, long chartEndTime = 0)
        {
            IList<SpO2> spo2readings = new List<SpO2>();

            foreach (LogElementType item in GetAllParameterLogItems(eventlog))
            {
                var parameterValues = GetParametersLogElement(item);

                foreach (ParameterValueType value in parameterValues.ParameterValueCol)
                {
                    if (value.ParamId.EndsWith("SpO2.Value_Percent"))
                    {
                        var newSpO2Reading = new SpO2();
                        double spo2value = 0;
                        double.TryParse(value.ParamValue, out spo2value);
                        newSpO2Reading.SPO2Percentage = spo2value;
                        newSpO2Reading.Time = GetAdjustedTime(eventlog, videomapper, item);
                        spo2readings.Add(newSpO2Reading);
                    }
                }
            }

            ExtendGraph(chartEndTime, spo2readings);

            return spo2readings;
        }

        /// <summary>
        /// V is kept as a double, unlike the integer series; otherwise the pipeline matches the
        /// other VitalSigns overloads without the axis step.
        /// </summary>
        public static IList<SpO2> ParseSPO2Vitals(VitalSigns vitalSigns, long simulationTimeLineStartTime, long chartEndTime = 0)
        {
            var spO2Readings = new List<SpO2>();

            VitalSignType spo2Vitals = vitalSigns.VitalSignCol.Where(x => x.Id.EndsWith("SpO2.Value_Percent")).FirstOrDefault();
            if (spo2Vitals != null)
            {
                spO2Readings = spo2Vitals.VTCol.OrderBy(x => x.T).Select(x => new SpO2 { Time = simulationTimeLineStartTime + x.T, SPO2Percentage = x.V, TimeIncludingFastForwardsMs = x.T*1000 }).ToList();
            }

            FixSingularities(spO2Readings);

            AdjustSamplesforFastforwards(spO2Readings);

            ExtendGraph(chartEndTime, spO2Readings);

            return spO2Readings.Where(x => x.InFastForward == false).OrderBy(x => x.Time).ToList();
        }
        #endregion

        #region private/shared methods
        /// <summary>
        /// Keeps a padded axis minimum from dropping below 0.
        /// </summary>
        private static int AdjustNegativeValue(int value)
        {
            if (value < 0) return 0;

            return value;
        }

        /// <summary>
        /// When an item has both, ParameterValues wins over InitialParameterValues. Returns null if
        /// neither is set, which GetAllParameterLogItems rules out for the items the parse methods
        /// pass in.
        /// </summary>
        private static ParameterValuesType GetParametersLogElement(LogElementType item)
        {
            ParameterValuesType parameters = null;

            if (item.LogItem.InitialParameterValues != null)
            {
                parameters = item.LogItem.InitialParameterValues;
            }
            if (item.LogItem.ParameterValues != null)
            {
                parameters = item.LogItem.ParameterValues;
            }

            return parameters;
        }

        /// <summary>
        /// Keeps only log elements with some parameter block, in log order, so
        /// GetParametersLogElement never returns null for them.
        /// </summary>
        private static List<LogElementType> GetAllParameterLogItems(Log eventlog)
        {
            return eventlog.LogElements.LogElementCol.Where(x => x.LogItem.ParameterValues != null || x.LogItem.InitialParameterValues != null).ToList();
        }


        /// <summary>
        /// With a mapper that reports pauses, the log timestamp is mapped to exclude pause time;
        /// with no mapper or no pauses the timestamp from TimeHelper is used as is.
        /// </summary>
        private static long GetAdjustedTime(Log eventlog, VideoMapper videomapper, LogElementType item)
        {
            long itemTimeStamp = 0;

            if (videomapper != null && videomapper.NumberOfPauses > 0)
            {
                itemTimeStamp = videomapper.MapTimeExcludePauses(TimeHelper.GetLogElementTypeTimeStamp(item, eventlog, true), 1);
            }
            else
            {
                itemTimeStamp = TimeHelper.GetLogElementTypeTimeStamp(item, eventlog, true);
            }

            return itemTimeStamp;
        }

        /// <summary>
        /// Removes fast-forwarded stretches from the timeline. For each fast-forward, samples
        /// inside it have Time pulled back to its start and are thinned to at most two visible
        /// points, and later samples move back by the skipped seconds; shifts add up over
        /// successive fast-forwards, while TimeIncludingFastForwardsMs, used for ordering, never
        /// changes. Example, start time 0, fast-forward at 10000 ms for 5 s, samples at T 10, 12
        /// and 16: T10 moves to 9, T12 sits at 10, T16 moves to 11, all visible.
        /// </summary>
        private static void AdjustSamplesforFastforwards(IEnumerable<VitalsBase> samples)
        {
            foreach (var ff in TimeHelper.GetFastForwards())
            {
                VitalsBase sampleBeforeFastForward = null;
                VitalsBase firstSampleInFastForward = null;
                VitalsBase lastSampleInFastForward = null;
                // The window starts one second before the fast-forward so the sample just before
                // it can be compared with the first sample inside.
                foreach (var sample in samples.Where(x => x.TimeIncludingFastForwardsMs >= ff.modelTime - 1000).OrderBy(x => x.TimeIncludingFastForwardsMs))
                {
                    if (sample.TimeIncludingFastForwardsMs < ff.modelTime)
                    {
                        sampleBeforeFastForward = sample;
                    }
                    else if (sample.TimeIncludingFastForwardsMs < (ff.modelTime + (ff.fastForwardSeconds * 1000)))
                    {
                        if (sample.TimeIncludingFastForwardsMs > ff.modelTime)
                        {
                            // Subtracts the whole seconds elapsed since the fast-forward began,
                            // putting the sample at the fast-forward's start on the Time axis; a
                            // sample exactly at the start needs no shift.
                            sample.Time -= (sample.TimeIncludingFastForwardsMs - ff.modelTime) / 1000;
                        }

                        if (firstSampleInFastForward == null)
                        {
                            firstSampleInFastForward = sample;
                        }
                        else if (lastSampleInFastForward == null)
                        {
                            // If the sample before is more than one unit earlier, the first inside
                            // sample moves back one unit to leave room for a step; otherwise there
                            // is no room, so the first is hidden and this second sample moves one
                            // unit forward.
                            if (sampleBeforeFastForward == null || (sampleBeforeFastForward.Time < (firstSampleInFastForward.Time - 1)))
                            {
                                firstSampleInFastForward.Time -= 1;
                            }
                            else
                            {
                                sample.Time += 1;
                                firstSampleInFastForward.InFastForward = true;
                            }
                            lastSampleInFastForward = sample;
                        }
                        else
                        {
                            // Only the latest inside sample stays as the candidate end point; each
                            // one it replaces is hidden.
                            lastSampleInFastForward.InFastForward = true;

                            lastSampleInFastForward = sample;
                        }
                    }
                    else {
                        // The skipped seconds are removed from every later sample; if one lands on
                        // the same Time as the last inside sample, that inside sample is hidden so
                        // two points do not share a time.
                        sample.Time -= ff.fastForwardSeconds;
                        if (lastSampleInFastForward != null && sample.Time == lastSampleInFastForward.Time)
                        {
                            lastSampleInFastForward.InFastForward = true;
                        }
                    }
                }
            }

        }
        #endregion
    }
}
