/*
 * Turns a parsed CPR training session log into the fields and lists of a BLSResultViewModel; the
 * log is an EventList of typed events, each with typed string parameters. Parse is the single
 * public entry point and runs seven steps in a fixed order. Each step takes the same view model,
 * fills in whatever its events and parameters supply, and hands it back. Session info, score and
 * statistics come from the first event of their type, while compressions, ventilations, event
 * timings and AED, shock and general events come from walking the whole event list. The statistics
 * step relies on the score step having run first, and AED pad-status filtering keeps state in a
 * static flag that the event step resets on each run. Most numeric parameters go through throwing
 * Parse calls, so one malformed value ends the whole Parse call with an exception.
 */
namespace PrivoVio.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using PrivoVio.Model;
    using PrivoVio.ViewModels;

    using Zalrevel.UnifiedLogLib;

    using Enumerations = Zalrevel.UnifiedLogLib.Enumerations;

    /// <summary>
    /// Every step finds parameters by their Type name and takes the first match. A repeated
    /// parameter name on one event is resolved in favour of the earlier one, and a missing
    /// parameter leaves the matching view model field at whatever value it already had.
    /// </summary>
    public static class BLSResultParser
    {
        /// <summary>
        /// Static, so it is shared across calls: true means the next AEDPadsOK status should be
        /// reported. ParseEvents sets it true before each walk, a reported AEDPadsOK clears it, and
        /// AEDPadsLoose sets it again.
        /// </summary>
        private static bool m_showAedOkPad;
        /// <summary>
        /// Fills result in place. Each step returns the object it was given, so the reassignments
        /// only rebind the local parameter and the caller sees the changes through its own
        /// reference. Nothing is cleared first, so values from an earlier use of the same view
        /// model survive wherever this log lacks the matching event or parameter.
        /// </summary>
        public static void Parse(BLSResultViewModel result, EventList eventlist)
        {
            result = ParseCprSessionInfo(eventlist, result);
            // Must run before ParseCprSessionStatistics. That step falls back to the last event's
            // time only while TotalSessionMilliSeconds is still 0, and this step overwrites that
            // field whenever a CprSessionScore event exists.
            result = ParseCprSessionScore(eventlist, result);
            result = ParseCprSessionStatistics(eventlist, result);
            result = ParseCompressions(eventlist, result);
            result = ParseVentilations(eventlist, result);
            result = ParseEvents(eventlist, result);
            result = ParseEventCollection(eventlist, result);
        }

        /// <summary>
        /// Builds one entry per event in log order, not just per compression. A CprCompEvent
        /// becomes a Compression carrying its measured parameters. Every other event type,
        /// including ventilations and session summaries, becomes a Marker entry with only its start
        /// time. If the log has no events, the existing Compressions list is left untouched.
        /// </summary>
        private static BLSResultViewModel ParseCompressions(EventList eventlist, BLSResultViewModel result)
        {
            var compressions = eventlist.EvtCol.ToList();
            if (compressions != null && compressions.Count > 0)
            {
                var comps = new List<Compression>();
                foreach (var compression in compressions)
                {
                    if (compression.Type == "CprCompEvent")
                    {
                        var comp = new Compression();
                        comp.Msecs = compression.Msecs;
                        comp.Type = CompressionType.Compression;

                        var cMeanRate = compression.ParamCol.Where(x => x.Type == "compMeanRate").FirstOrDefault();
                        if (cMeanRate != null)
                        {
                            // int.Parse here uses the current culture and throws on non-integer
                            // text such as "102.5", which aborts the whole Parse.
                            comp.CompMeanRate = int.Parse(cMeanRate.Value);
                        }

                        var cDepth = compression.ParamCol.Where(x => x.Type == "compDepth").FirstOrDefault();
                        if (cDepth != null)
                        {
                            // Depth values are parsed with the invariant culture, so "5.4" means
                            // five point four whatever the machine's decimal separator is.
                            comp.CompDepth = double.Parse(cDepth.Value, CultureInfo.InvariantCulture);
                        }

                        var cPeakTime = compression.ParamCol.Where(x => x.Type == "compPeakTime").FirstOrDefault();
                        if (cPeakTime != null)
                        {
                            comp.CompPeakTime = long.Parse(cPeakTime.Value);
                        }

                        var cAbsPeakDepth = compression.ParamCol.Where(x => x.Type == "compAbsolutePeakDepth").FirstOrDefault();
                        if (cAbsPeakDepth != null)
                        {
                            comp.CompAbsolutePeakDepth = double.Parse(cAbsPeakDepth.Value, CultureInfo.InvariantCulture);
                        }

                        var cRelDepth = compression.ParamCol.Where(x => x.Type == "compReleaseDepth").FirstOrDefault();
                        if (cRelDepth != null)
                        {
                            comp.CompReleaseDepth = double.Parse(cRelDepth.Value, CultureInfo.InvariantCulture);
                        }

                        var cETime = compression.ParamCol.Where(x => x.Type == "endTime").FirstOrDefault();
                        if (cETime != null)
                        {
                            comp.EndTime = long.Parse(cETime.Value);
                        }
                        // Read after endTime, so when an event carries both, compEndTime wins.
                        // With only one present, that one is used; with neither, EndTime keeps the
                        // Compression default.
                        var cEnTime = compression.ParamCol.Where(x => x.Type == "compEndTime").FirstOrDefault();
                        if (cEnTime != null)
                        {
                            comp.EndTime = long.Parse(cEnTime.Value);
                        }

                        var cHandPosError = compression.ParamCol.Where(x => x.Type == "compHandposError").FirstOrDefault();
                        if (cHandPosError != null)
                        {
                            // Any nonzero code counts as a hand position error, e.g. "0" gives
                            // false and "3" gives true.
                            var cErrorInt = int.Parse(cHandPosError.Value);
                            comp.CompHandposError = cErrorInt != 0;
                        }

                        comps.Add(comp);
                    }
                    else
                    {
                        // Non-compression events still get a slot, which keeps one entry per log
                        // event in the same order as EvtCol; their EndTime is set to null
                        // explicitly.
                        comps.Add(new Compression()
                        {
                            Msecs = compression.Msecs,
                            EndTime = null,
                            Type = CompressionType.Marker
                        });
                    }
                }

                result.Compressions = comps;
            }

            return result;
        }

        /// <summary>
        /// Treats the value as seconds since the Unix epoch. The epoch is built with unspecified
        /// kind, which ToLocalTime treats as UTC, so the result is in the machine's local time
        /// zone. For example, 3600 gives one hour past the epoch in UTC, returned as its local
        /// equivalent.
        /// </summary>
        private static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            dateTime = dateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dateTime;
        }

        /// <summary>
        /// Returns DateTime.MinValue when the value is flagged invalid or its units are neither
        /// seconds nor milliseconds. Without valid units, the text is parsed as a date string in
        /// the current culture; a failed parse also yields MinValue because TryParse sets its out
        /// value to default. With Sec or Ms units, the number is an epoch offset, and non-numeric
        /// text leaves 0 and so gives the epoch itself in local time.
        /// </summary>
        private static DateTime ParseParamDateTimeField(Param p)
        {
            var dtvalue = DateTime.MinValue;

            if (!p.IsValidValue)
            {
                return dtvalue;
            }

            if (!p.IsValidUnits)
            {
                DateTime.TryParse(p.Value, out dtvalue);
                return dtvalue;
            }

            if (p.Units == Enumerations.TYPEUnit.Sec)
            {
                double seconds = 0;
                double.TryParse(p.Value, out seconds);
                dtvalue = UnixTimeStampToDateTime(seconds);
            }
            else if (p.Units == Enumerations.TYPEUnit.Ms)
            {
                double milliseconds = 0;
                double.TryParse(p.Value, out milliseconds);
                // Milliseconds are scaled to fractional seconds, e.g. 1500 becomes 1.5, and
                // AddSeconds keeps the half second.
                dtvalue = UnixTimeStampToDateTime(milliseconds / 1000);
            }

            return dtvalue;
        }

        /// <summary>
        /// TimeSpan.MinValue signals an invalid value. Only Sec units are read as seconds; every
        /// other case, including missing or invalid units, is read as milliseconds. So "90" becomes
        /// 90 seconds with Sec units but 90 ms otherwise, and unparseable text leaves 0 and gives a
        /// zero span.
        /// </summary>
        private static TimeSpan ParseParamTimeSpanField(Param p)
        {
            var tvalue = TimeSpan.MinValue;

            if (!p.IsValidValue)
            {
                return tvalue;
            }

            double value = 0;
            double.TryParse(p.Value, out value);

            if (p.IsValidUnits && p.Units == Enumerations.TYPEUnit.Sec)
            {
                tvalue = TimeSpan.FromSeconds(value);
            }
            else
            {
                tvalue = TimeSpan.FromMilliseconds(value);
            }

            return tvalue;
        }

        /// <summary>
        /// Copies manikin, timing, simulation and protocol details from the first CprSessionInfo
        /// event. Later events of that type are ignored, and with none the view model is returned
        /// unchanged.
        /// </summary>
        private static BLSResultViewModel ParseCprSessionInfo(EventList eventlist, BLSResultViewModel result)
        {
            var sessioninfo = eventlist.EvtCol.Where(x => x.Type == "CprSessionInfo").FirstOrDefault();
            if (sessioninfo != null)
            {
                var manikin = sessioninfo.ParamCol.Where(x => x.Type == "manikinType").FirstOrDefault();
                if (manikin != null)
                {
                    result.ManikinType = int.Parse(manikin.Value);
                }

                var stiffness = sessioninfo.ParamCol.Where(x => x.Type == "manikinStiffness").FirstOrDefault();
                if (stiffness != null)
                {
                    result.ManikinStiffness = int.Parse(stiffness.Value);
                }

                var manikinname = sessioninfo.ParamCol.Where(x => x.Type == "manikinName").FirstOrDefault();
                if (manikinname != null)
                {
                    result.ManikinName = manikinname.Value;
                }

                var startTime = sessioninfo.ParamCol.Where(x => x.Type == "startTime").FirstOrDefault();
                if (startTime != null)
                {
                    // Start and end times go through ParseParamDateTimeField, so their units
                    // decide between date text and epoch offsets. An invalid value is stored as
                    // DateTime.MinValue rather than being skipped.
                    var startTimeValue = ParseParamDateTimeField(startTime);
                    result.StartTime = startTimeValue;
                }

                var endTime = sessioninfo.ParamCol.Where(x => x.Type == "endTime").FirstOrDefault();
                if (endTime != null)
                {
                    var endTimeValue = ParseParamDateTimeField(endTime);
                    result.EndTime = endTimeValue;
                }

                var totalTime = sessioninfo.ParamCol.Where(x => x.Type == "totalTime").FirstOrDefault();
                if (totalTime != null)
                {
                    result.TotalTime = ParseParamTimeSpanField(totalTime);
                }

                var simtype = sessioninfo.ParamCol.Where(x => x.Type == "simulationType").FirstOrDefault();
                if (simtype != null)
                {
                    result.SimulationType = int.Parse(simtype.Value);
                }

                var cprProtocol = sessioninfo.ParamCol.Where(x => x.Type == "cprProtocol").FirstOrDefault();
                if (cprProtocol != null)
                {
                    result.CprProtocol = int.Parse(cprProtocol.Value);
                }

                var studs = sessioninfo.ParamCol.Where(x => x.Type == "students").FirstOrDefault();
                if (studs != null)
                {
                    // The students parameter is stored as raw text in Participant with no parsing.
                    result.Participant = studs.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the score breakdown from the first CprSessionScore event. Score reductions,
        /// overall scores, thresholds and the flow time percentage are parsed as invariant-culture
        /// doubles; advice and contributor codes are parsed as integers.
        /// </summary>
        private static BLSResultViewModel ParseCprSessionScore(EventList eventlist, BLSResultViewModel result)
        {
            var cprSessionScore = eventlist.EvtCol.Where(x => x.Type == "CprSessionScore").FirstOrDefault();
            if (cprSessionScore != null)
            {
                var cReleaseScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "compReleaseScoreReduction").FirstOrDefault();
                if (cReleaseScoreReduction != null)
                {
                    result.CompReleaseScoreReduction = double.Parse(cReleaseScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var cDepthScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "compDepthScoreReduction").FirstOrDefault();
                if (cDepthScoreReduction != null)
                {
                    result.CompDepthScoreReduction = double.Parse(cDepthScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var cDeepDepthScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "compDeepDepthScoreReduction").FirstOrDefault();
                if (cDeepDepthScoreReduction != null)
                {
                    result.CompDeepDepthScoreReduction = double.Parse(cDeepDepthScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var cRateLowScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "compRateLowScoreReduction").FirstOrDefault();
                if (cRateLowScoreReduction != null)
                {
                    result.CompRateLowScoreReduction = double.Parse(cRateLowScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var cRateHighScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "compRateHighScoreReduction").FirstOrDefault();
                if (cRateHighScoreReduction != null)
                {
                    result.CompRateHighScoreReduction = double.Parse(cRateHighScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var cHandposScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "compHandposScoreReduction").FirstOrDefault();
                if (cHandposScoreReduction != null)
                {
                    result.CompHandposScoreReduction = double.Parse(cHandposScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var cCyclesScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "compCyclesScoreReduction").FirstOrDefault();
                if (cCyclesScoreReduction != null)
                {
                    result.CompCyclesScoreReduction = double.Parse(cCyclesScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var cFlowtimeScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "compFlowtimeScoreReduction").FirstOrDefault();
                if (cFlowtimeScoreReduction != null)
                {
                    result.CompFlowtimeScoreReduction = double.Parse(cFlowtimeScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var cDepthStrokeLengthScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "compDepthStrokeLengthScoreReduction").FirstOrDefault();
                if (cDepthStrokeLengthScoreReduction != null)
                {
                    result.CompDepthStrokeLengthScoreReduction = double.Parse(cDepthStrokeLengthScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var vShallowScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "ventShallowScoreReduction").FirstOrDefault();
                if (vShallowScoreReduction != null)
                {
                    result.VentShallowScoreReduction = double.Parse(vShallowScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var vExcessiveScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "ventExcessiveScoreReduction").FirstOrDefault();
                if (vExcessiveScoreReduction != null)
                {
                    result.VentExcessiveScoreReduction = double.Parse(vExcessiveScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var vRateLowScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "ventRateLowScoreReduction").FirstOrDefault();
                if (vRateLowScoreReduction != null)
                {
                    result.VentRateLowScoreReduction = double.Parse(vRateLowScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var vRateHighScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "ventRateHighScoreReduction").FirstOrDefault();
                if (vRateHighScoreReduction != null)
                {
                    result.VentRateHighScoreReduction = double.Parse(vRateHighScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var vPauseScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "ventPauseScoreReduction").FirstOrDefault();
                if (vPauseScoreReduction != null)
                {
                    result.VentPauseScoreReduction = double.Parse(vPauseScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var vCyclesScoreReduction = cprSessionScore.ParamCol.Where(x => x.Type == "ventCyclesScoreReduction").FirstOrDefault();
                if (vCyclesScoreReduction != null)
                {
                    result.VentCyclesScoreReduction = double.Parse(vCyclesScoreReduction.Value, CultureInfo.InvariantCulture);
                }

                var overallScore = cprSessionScore.ParamCol.Where(x => x.Type == "overallScore").FirstOrDefault();
                if (overallScore != null)
                {
                    result.OverallScore = double.Parse(overallScore.Value, CultureInfo.InvariantCulture);
                }

                var cOverallScore = cprSessionScore.ParamCol.Where(x => x.Type == "compOverallScore").FirstOrDefault();
                if (cOverallScore != null)
                {
                    result.CompOverallScore = double.Parse(cOverallScore.Value, CultureInfo.InvariantCulture);
                }

                var vOverallScore = cprSessionScore.ParamCol.Where(x => x.Type == "ventOverallScore").FirstOrDefault();
                if (vOverallScore != null)
                {
                    result.VentOverallScore = double.Parse(vOverallScore.Value, CultureInfo.InvariantCulture);
                }

                var primaryadvice = cprSessionScore.ParamCol.Where(x => x.Type == "primaryAdvice").FirstOrDefault();
                if (primaryadvice != null)
                {
                    // Advice and contributor values are stored as integer codes; nothing here
                    // interprets them.
                    result.PrimaryAdvice = int.Parse(primaryadvice.Value, CultureInfo.InvariantCulture);
                }

                var secondaryadvice = cprSessionScore.ParamCol.Where(x => x.Type == "secondaryAdvice").FirstOrDefault();
                if (secondaryadvice != null)
                {
                    result.SecondaryAdvice = int.Parse(secondaryadvice.Value, CultureInfo.InvariantCulture);
                }

                var primaryScoreContributor = cprSessionScore.ParamCol.Where(x => x.Type == "primaryScoreContributor").FirstOrDefault();
                if (primaryScoreContributor != null)
                {
                    result.PrimaryScoreContributor = int.Parse(primaryScoreContributor.Value, CultureInfo.InvariantCulture);
                }

                var secondaryScoreContributor = cprSessionScore.ParamCol.Where(x => x.Type == "secondaryScoreContributor").FirstOrDefault();
                if (secondaryScoreContributor != null)
                {
                    result.SecondaryScoreContributor = int.Parse(secondaryScoreContributor.Value, CultureInfo.InvariantCulture);
                }

                var categoryThresholdBasic = cprSessionScore.ParamCol.Where(x => x.Type == "categoryThresholdBasic").FirstOrDefault();
                if (categoryThresholdBasic != null)
                {
                    result.CategoryThresholdBasic = double.Parse(categoryThresholdBasic.Value, CultureInfo.InvariantCulture);
                }

                var categoryThresholdAdvanced = cprSessionScore.ParamCol.Where(x => x.Type == "categoryThresholdAdvanced").FirstOrDefault();
                if (categoryThresholdAdvanced != null)
                {
                    result.CategoryThresholdAdvanced = double.Parse(categoryThresholdAdvanced.Value, CultureInfo.InvariantCulture);
                }

                var flowTimePercentage = cprSessionScore.ParamCol.Where(x => x.Type == "flowTimePercentage").FirstOrDefault();
                if (flowTimePercentage != null)
                {
                    result.FlowTimePercentage = double.Parse(flowTimePercentage.Value, CultureInfo.InvariantCulture);
                }

                // Set from the score event's own timestamp whenever that event exists, even if
                // that is 0. ParseCprSessionStatistics later treats 0 as unset and substitutes a
                // value taken from the last event.
                result.TotalSessionMilliSeconds = cprSessionScore.Msecs;
            }

            return result;
        }

        /// <summary>
        /// Reads counts, means, units and percentages from the first CprSessionStatistics event. It
        /// then makes sure both session length fields are nonzero, falling back to the latest event
        /// in the log while they are still 0. The fallback also runs when no statistics event
        /// exists.
        /// </summary>
        private static BLSResultViewModel ParseCprSessionStatistics(EventList eventlist, BLSResultViewModel result)
        {
            var cprSessionStatisitcs = eventlist.EvtCol.Where(x => x.Type == "CprSessionStatistics").FirstOrDefault();
            if (cprSessionStatisitcs != null)
            {
                var compCount = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "compCount").FirstOrDefault();
                if (compCount != null)
                {
                    result.CompCount = int.Parse(compCount.Value);
                }
                var compMeanDepth = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "compMeanDepth").FirstOrDefault();
                if (compMeanDepth != null)
                {
                    // The mean depth must be integer text; int.Parse throws on a decimal value
                    // such as "52.5".
                    int depth = int.Parse(compMeanDepth.Value);
                    // Only positive values with Hmm units are rescaled; other units are stored as
                    // given. Adding 50 before the integer division by 100 rounds half up, e.g. 549
                    // gives 5 and 550 gives 6.
                    if (compMeanDepth.IsValidUnits && compMeanDepth.Units == Enumerations.TYPEUnit.Hmm && depth > 0)
                    {
                        // round it off and convert to cm
                        depth = (depth + 50)/100;
                    }

                    result.CompMeanDepth = depth;
                }
                var compStdDeviationDepth = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "compStdDeviationDepth").FirstOrDefault();
                if (compStdDeviationDepth != null)
                {
                    decimal std = decimal.Parse(compStdDeviationDepth.Value, CultureInfo.InvariantCulture);
                    if (compStdDeviationDepth.IsValidUnits && compStdDeviationDepth.Units == Enumerations.TYPEUnit.Hmm && std > 0)
                    {
                        // convert to cm
                        std = std/100;
                    }

                    // The cast truncates toward zero, e.g. 175 with Hmm units becomes 1.75 and is
                    // stored as 1. This differs from the half-up rounding used for the mean depth
                    // above, and an unscaled "0.8" also ends up as 0.
                    result.CompStdDeviationDepth = (int)std;
                }
                var compCorrectReleasePercentage = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "compCorrectReleasePercentage").FirstOrDefault();
                if (compCorrectReleasePercentage != null)
                {
                    // Every percentage statistic goes through ParsePercentageValue, so negative
                    // values are stored as 0.
                    result.CompCorrectReleasePercentage = ParsePercentageValue(compCorrectReleasePercentage);
                }
                var compCorrectDepthPercentage = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "compCorrectDepthPercentage").FirstOrDefault();
                if (compCorrectDepthPercentage != null)
                {
                    result.CompCorrectDepthPercentage = ParsePercentageValue(compCorrectDepthPercentage);
                }
                var compCorrectRatePercentage = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "compCorrectRatePercentage").FirstOrDefault();
                if (compCorrectRatePercentage != null)
                {
                    result.CompCorrectRatePercentage = ParsePercentageValue(compCorrectRatePercentage);
                }
                var compTooLowRatePercentage = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "compTooLowRatePercentage").FirstOrDefault();
                if (compTooLowRatePercentage != null)
                {
                    result.CompTooLowRatePercentage = ParsePercentageValue(compTooLowRatePercentage);
                }
                var compMeanRate = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "compMeanRate").FirstOrDefault();
                if (compMeanRate != null)
                {
                    result.CompMeanRate = int.Parse(compMeanRate.Value);
                }
                var ventCount = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "ventCount").FirstOrDefault();
                if (ventCount != null)
                {
                    result.VentCount = int.Parse(ventCount.Value);
                }
                var ventMeanVolume = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "ventMeanVolume").FirstOrDefault();
                if (ventMeanVolume != null)
                {
                    result.VentMeanVolume = int.Parse(ventMeanVolume.Value);
                    // The unit string is the lower-cased enum name of Units, and it is taken even
                    // when IsValidUnits is false.
                    result.VentMeanVolumeUnit = ventMeanVolume.Units.ToString().ToLowerInvariant();
                }
                var ventCorrectVolumePercentage = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "ventCorrectVolumePercentage").FirstOrDefault();
                if (ventCorrectVolumePercentage != null)
                {
                    result.VentCorrectVolumePercentage = ParsePercentageValue(ventCorrectVolumePercentage);
                }
                var ventTooMuchVolumePercentage = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "ventTooMuchVolumePercentage").FirstOrDefault();
                if (ventTooMuchVolumePercentage != null)
                {
                    result.VentTooMuchVolumePercentage = ParsePercentageValue(ventTooMuchVolumePercentage);
                }
                var ventNotEnoughVolumePercentage = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "ventNotEnoughVolumePercentage").FirstOrDefault();
                if (ventNotEnoughVolumePercentage != null)
                {
                    result.VentNotEnoughVolumePercentage = ParsePercentageValue(ventNotEnoughVolumePercentage);
                }
                var ventCorrectRateCprPercentage = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "ventCorrectRateCprPercentage").FirstOrDefault();
                if (ventCorrectRateCprPercentage != null)
                {
                    result.VentCorrectRateCprPercentage = ParsePercentageValue(ventCorrectRateCprPercentage);
                }
                var ventTooHighRateCprPercentage = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "ventTooHighRateCprPercentage").FirstOrDefault();
                if (ventTooHighRateCprPercentage != null)
                {
                    result.VentTooHighRateCprPercentage = ParsePercentageValue(ventTooHighRateCprPercentage);
                }
                var ventMeanRate = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "ventMeanRate").FirstOrDefault();
                if (ventMeanRate != null)
                {
                    result.VentMeanRate = int.Parse(ventMeanRate.Value);
                    // With invalid units VentMeanRateUnit is not touched. Vpm is stored as "min",
                    // and any other unit as its lower-cased enum name.
                    if (ventMeanRate.IsValidUnits)
                    {
                        if (ventMeanRate.Units == Enumerations.TYPEUnit.Vpm)
                        {
                            result.VentMeanRateUnit = "min";
                        }
                        else
                        {
                            result.VentMeanRateUnit = ventMeanRate.Units.ToString().ToLowerInvariant();
                        }
                    }
                }
                var ventsPerMinute = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "ventsPerMinute").FirstOrDefault();
                if (ventsPerMinute != null)
                {
                    // Same integer parsing and unit handling as ventMeanRate above.
                    result.VentsPerMinute = int.Parse(ventsPerMinute.Value);
                    if (ventsPerMinute.IsValidUnits)
                    {
                        if (ventsPerMinute.Units == Enumerations.TYPEUnit.Vpm)
                        {
                            result.VentsPerMinuteUnit = "min";
                        }
                        else
                        {
                            result.VentsPerMinuteUnit = ventsPerMinute.Units.ToString().ToLowerInvariant();
                        }
                    }
                }

                // The session length in whole seconds comes from the statistics event's timestamp,
                // not from a parameter. Adding 500 before the integer division rounds to the
                // nearest second, e.g. 12499 ms gives 12 and 12500 ms gives 13.
                var sessionDuration = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "sessionDuration").FirstOrDefault();

                // Miliseconds to seconds param removed from synchatabda.dll, so we need to calculate it here again. rounding to the nearest second.
                result.TotalSessionSeconds = (int)((cprSessionStatisitcs.Msecs + 500) / 1000);

                var inactivityTime = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "inactivityTime").FirstOrDefault();
                if (inactivityTime != null)
                {
                    // Inactivity values must be integer text and are stored without any unit
                    // conversion.
                    result.InactivityTimeSeconds = int.Parse(inactivityTime.Value);
                }

                var inactivityAverageTime = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "inactivityAverageTime").FirstOrDefault();
                if (inactivityAverageTime != null)
                {
                    result.InactivityAverageTimeSeconds = int.Parse(inactivityAverageTime.Value);
                }

                var cycles = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "ventCyclesCount").FirstOrDefault();
                if (cycles != null)
                {
                    // Cycles is filled from the ventCyclesCount parameter.
                    result.Cycles = int.Parse(cycles.Value);
                }

                var chpPercentage = cprSessionStatisitcs.ParamCol.Where(x => x.Type == "compHandPosCorrectPercentage").FirstOrDefault();
                if (chpPercentage != null)
                {
                    result.CorrectHandPositionPercentage = ParsePercentageValue(chpPercentage);
                }
            }

            // check that total time has been set
            if (result.TotalSessionSeconds == 0 && eventlist.EvtCol.Any())
            {
                // Reached when there was no statistics event or its timestamp was under 500 ms.
                // The latest event supplies the length; if several share the maximum time, the
                // first of them is used. This path floors to whole seconds rather than rounding,
                // e.g. 61800 ms gives 61.
                var lastEvt = eventlist.EvtCol.Where(x => x.Msecs == eventlist.EvtCol.Max(y => y.Msecs)).FirstOrDefault();
                result.TotalSessionSeconds = (int)(lastEvt.Msecs / 1000);    //round down

                // If that last event carries compInactivity as integer text, it is added as extra
                // seconds, e.g. 61 plus "5" gives 66. Non-integer text is ignored.
                var compInactivity = lastEvt.ParamCol.Where(x => x.Type == "compInactivity").FirstOrDefault();
                if (compInactivity != null)
                {
                    int ctmp = 0;
                    if (int.TryParse(compInactivity.Value, out ctmp))
                    {
                        result.TotalSessionSeconds += ctmp;
                    }
                }
            }

            // check that total time in ms has been set
            if (result.TotalSessionMilliSeconds == 0 && eventlist.EvtCol.Any())
            {
                // Same fallback in milliseconds, reached when no CprSessionScore event set the
                // value or its time was 0. For example, a last event at 61800 ms with
                // compInactivity "5" gives 61800 + 5000 = 66800.
                var lastEvt = eventlist.EvtCol.Where(x => x.Msecs == eventlist.EvtCol.Max(y => y.Msecs)).FirstOrDefault();
                result.TotalSessionMilliSeconds = lastEvt.Msecs;

                var compInactivity = lastEvt.ParamCol.Where(x => x.Type == "compInactivity").FirstOrDefault();
                if (compInactivity != null)
                {
                    int ctmp = 0;
                    if (int.TryParse(compInactivity.Value, out ctmp))
                    {   // compInactivity is in seconds
                        result.TotalSessionMilliSeconds += ctmp * 1000;
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Records a (start, end) pair for every compression and ventilation event in log order,
        /// using 0 as the end when the event has no endTime parameter. Only endTime is read here.
        /// An event that carries only compEndTime or ventEndTime gets 0 in this list, even though
        /// ParseCompressions or ParseVentilations found an end time for it.
        /// </summary>
        private static BLSResultViewModel ParseEventCollection(EventList eventlist, BLSResultViewModel result)
        {
            var events = eventlist.EvtCol.ToList();
            if (events != null && events.Count > 0)
            {
                var eventTimes = new List<Tuple<long, long>>();

                foreach (var ev in events)
                {
                    if (ev.Type == "CprVentEvent" || ev.Type == "CprCompEvent")
                    {
                        var evEnd = 0L;
                        var endTime = ev.ParamCol.Where(x => x.Type == "endTime").FirstOrDefault();
                        if (endTime != null)
                        {
                            // end time in msec
                            evEnd = long.Parse(endTime.Value);
                        }
                        // Tuple order is start Msecs first, then the end time or 0.
                        eventTimes.Add(new Tuple<long, long>(ev.Msecs, evEnd));
                    }
                }

                result.EventTimes = eventTimes;
            }

            return result;
        }

        /// <summary>
        /// Parses integer text in the current culture and clamps negatives to 0, e.g. "-1" gives 0.
        /// Values above 100 pass through unchanged. It is used for every percentage statistic,
        /// whatever the parameter name says.
        /// </summary>
        private static int ParsePercentageValue(Param compCorrectReleasePercentage)
        {
            var val = int.Parse(compCorrectReleasePercentage.Value);
            if (val < 0)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// Walks every event once and builds two lists: shocks, which holds AED status entries from
        /// ParseEventParams plus explicit shock events, and the general events list. Resetting
        /// m_showAedOkPad first means the first pads-OK status in this log is reported however a
        /// previous log ended. Both lists keep log order and replace any previous Events and
        /// Shocks; an empty log leaves them untouched.
        /// </summary>
        private static BLSResultViewModel ParseEvents(EventList eventlist, BLSResultViewModel result)
        {
            var events = eventlist.EvtCol.ToList();
            if (events != null && events.Count > 0)
            {
                var shocks = new List<BLSEvent>();
                var evs = new List<BLSEvent>();

                m_showAedOkPad = true;
                foreach (var ev in events)
                {
                    var etype = ev.Type;
                    // Called for every event before the switch. AED entries therefore land in
                    // shocks, not in evs, and an event's AED entry comes before any shock entry
                    // the same event adds below.
                    ParseEventParams(ev, shocks);

                    switch (etype)
                    {
                        // A CPRD, AED, shock or general event marks the session to exclude the
                        // flow fraction; events of other types leave the flag alone.
                        case "CprCprdEvent":
                        case "CprAedEvent":
                            ExcludeFlowFraction(result);
                            break;
                        case "ShockDelivered":
                            {
                                ExcludeFlowFraction(result);
                                // EventId is the event type text, which here is "ShockDelivered".
                                // If the same event also has an aedEventType of AEDShockDelivered,
                                // shocks gets two entries for it.
                                var shock = new BLSEvent()
                                {
                                    Msecs = ev.Msecs,
                                    EventId = (ev.Type ?? "").ToString(),
                                    EventType = BLSEvent.BLSEventType.Shock
                                };
                                shocks.Add(shock);
                                break;
                            }
                        case "Event":
                        case "event_": // this is for the general Event codes
                        {
                            ExcludeFlowFraction(result);
                            // check if this has a param with event id
                            if (ev.ParamCol.Any(x => x.Type == "eventId"))
                            {
                                var evid = ev.ParamCol.Where(x=>x.Type == "eventId").FirstOrDefault();
                                // The eventId is compared case-insensitively against one fixed id.
                                // A match counts as a shock, and anything else becomes an
                                // Undefined general event carrying the id text. An Event without
                                // an eventId parameter adds nothing to either list.
                                if (evid.Value.ToLowerInvariant() == "Zalrevel.Event.Deliver shock".ToLowerInvariant())
                                {
                                    var shock = new BLSEvent()
                                    {
                                        Msecs = ev.Msecs,
                                        EventId = evid.Value,
                                        EventType = BLSEvent.BLSEventType.Shock
                                    };
                                    shocks.Add(shock);
                                }
                                else
                                {
                                    var normalev = new BLSEvent()
                                    {
                                        Msecs = ev.Msecs,
                                        EventId = evid.Value,
                                        EventType = BLSEvent.BLSEventType.Undefined,
                                    };
                                    evs.Add(normalev);
                                }
                            }
                            break;
                        }
                    }
                }

                result.Events = evs;
                result.Shocks = shocks;
            }

            return result;
        }

        /// <summary>
        /// Turns an event's aedEventType parameter into at most one AED entry appended to result.
        /// It adds nothing when the list, the event or its parameter collection is null, when the
        /// parameter is missing or invalid, or when the value does not parse. Enum.TryParse matches
        /// member names case-sensitively and also accepts numeric text, so "6" parses as
        /// AEDShockAdvised by position. A number with no matching member still parses, but it
        /// reaches the default branch and adds nothing.
        /// </summary>
        private static void ParseEventParams(Evt logEvent, List<BLSEvent> result)
        {
            if (result == null)
            {
                return;
            }

            if (logEvent == null)
            {
                return;
            }

            if (logEvent.ParamCol == null)
            {
                return;
            }

            // check if AED event type
            var eventType = logEvent.ParamCol.FirstOrDefault(x => x.Type == "aedEventType");
            if (eventType == null)
            {
                return;
            }

            if (!eventType.IsValidValue)
            {
                return;
            }

            AEDEventTypes aedEventType;
            if (!Enum.TryParse(eventType.Value, out aedEventType))
            {
                return;
            }

            var ev = BLSEvent.BLSEventType.Undefined;

            // Only the listed types produce an entry; power, analysis, charging, battery and other
            // statuses fall to default and are dropped.
            switch (aedEventType)
            {
                case AEDEventTypes.AEDShockAdvised:
                    ev = BLSEvent.BLSEventType.AED_ShockAdvised;
                    break;
                case AEDEventTypes.AEDNoShockIndicated:
                    ev = BLSEvent.BLSEventType.AED_NoShockAdvised;
                    break;
                case AEDEventTypes.AEDShockDelivered:
                    ev = BLSEvent.BLSEventType.AED_ShockGiven;
                    break;
                case AEDEventTypes.AEDPadsOK:
                    // A pads-OK status is reported only once until the pads go loose again: after
                    // one AEDPadsOK is recorded, further ones are skipped until an AEDPadsLoose
                    // re-arms the flag. For the sequence OK, OK, Loose, OK, the entries are OK,
                    // Loose, OK.
                    if (!m_showAedOkPad)
                    {
                        return;
                    }

                    ev = BLSEvent.BLSEventType.AED_OKPad;
                    m_showAedOkPad = false;
                    break;
                case AEDEventTypes.AEDPadsLoose:
                    ev = BLSEvent.BLSEventType.AED_NotOKPad;
                    m_showAedOkPad = true;
                    break;
                case AEDEventTypes.AEDFailure:
                    ev = BLSEvent.BLSEventType.AED_Error;
                    break;
                case AEDEventTypes.AEDPatientMovementStarted:
                    ev = BLSEvent.BLSEventType.AED_MotionStart;                    
                    break;
                case AEDEventTypes.AEDNoFailure:
                        return;
                case AEDEventTypes.AEDECGRhythmStatus:
                    {
                        // The actual rhythm comes from a second parameter, aedECGRhythm, with the
                        // same validity check and name-or-number parsing. A missing, invalid or
                        // unparseable rhythm adds nothing.
                        var aedECG = logEvent.ParamCol.FirstOrDefault(x => x.Type == "aedECGRhythm");
                        if (aedECG == null)
                        {
                            return;
                        }

                        if (!aedECG.IsValidValue)
                        {
                            return;
                        }

                        AEDEcgRhythms aedEcgRhythm;
                        if (!Enum.TryParse(aedECG.Value, out aedEcgRhythm))
                        {
                            return;
                        }

                        switch (aedEcgRhythm)
                        {
                            case AEDEcgRhythms.AED_ASYSTOLE:
                                ev = BLSEvent.BLSEventType.AED_ECG_ASYSTOLE;
                                break;
                            case AEDEcgRhythms.AED_NSR:
                                ev = BLSEvent.BLSEventType.AED_ECG_NSR;
                                break;
                            case AEDEcgRhythms.AED_PEA:
                                ev = BLSEvent.BLSEventType.AED_ECG_PEA;
                                break;
                            case AEDEcgRhythms.AED_VFIB:
                                ev = BLSEvent.BLSEventType.AED_ECG_VFIB;
                                break;
                            case AEDEcgRhythms.AED_VTFAST:
                                ev = BLSEvent.BLSEventType.AED_ECG_VTFAST;
                                break;
                            case AEDEcgRhythms.AED_VTSLOW:
                                ev = BLSEvent.BLSEventType.AED_ECG_VTSLOW;
                                break;
                            case AEDEcgRhythms.AED_BRADYCARDIA:
                                ev = BLSEvent.BLSEventType.AED_ECG_BRADYCARDIA;
                                break;
                            case AEDEcgRhythms.AED_SVT:
                                ev = BLSEvent.BLSEventType.AED_ECG_SVT;
                                break;
                            // No rhythm, and any value without a case above, adds nothing.
                            case AEDEcgRhythms.AED_NoECGRhythm:
                                return;
                            default:
                                return;
                        }
                        break;
                    }
                default:
                    return;
            }

            // EventId holds the event's type text, or an empty string when the type is null.
            var aedEvent = new BLSEvent()
            {
                Msecs = logEvent.Msecs,
                EventId = (logEvent.Type ?? "").ToString(),
                EventType = ev
            };

            result.Add(aedEvent);
        }

        /// <summary>
        /// Only ever sets the flag to true, and nothing in this parser clears it. Once any
        /// qualifying event is seen, or if the view model already had the flag set, it stays true.
        /// </summary>
        private static void ExcludeFlowFraction(BLSResultViewModel result)
        {
            if (result.ExcludeFlowFraction == false)
            {
                result.ExcludeFlowFraction = true;
            }
        }

        /// <summary>
        /// Collects CprVentEvent entries, sorted by start time, and tracks the smallest and largest
        /// volume seen. VentilationActualVolRange is assigned even when there are no ventilations,
        /// giving a range of 0 to 0.
        /// </summary>
        private static BLSResultViewModel ParseVentilations(EventList eventlist, BLSResultViewModel result)
        {
            int ventilationActualVolRangeMin = 0;
            int ventilationActualVolRangeMax = 0;

            var ventilations = eventlist.EvtCol.ToList();
            if (ventilations != null && ventilations.Count > 0)
            {
                var vents = new List<Ventilation>();

                foreach (var ventilation in ventilations)
                {
                    if (ventilation.Type == "CprVentEvent")
                    {
                        var vent = new Ventilation();
                        vent.Msecs = ventilation.Msecs;
                        vent.Type = VentilationType.Ventilation;
                        var eTime = ventilation.ParamCol.Where(x => x.Type == "endTime").FirstOrDefault();
                        if (eTime != null)
                        {
                            vent.EndTime = long.Parse(eTime.Value);
                        }
                        // ventEndTime overrides endTime when both are present, matching the
                        // compEndTime handling for compressions.
                        var eVTime = ventilation.ParamCol.Where(x => x.Type == "ventEndTime").FirstOrDefault();
                        if (eVTime != null)
                        {
                            vent.EndTime = long.Parse(eVTime.Value);
                        }
                        
                        var vVolume = ventilation.ParamCol.Where(x => x.Type == "ventVolume").FirstOrDefault();
                        if (vVolume != null)
                        {
                            vent.VentVolume = int.Parse(vVolume.Value);

                            // count min and max volume
                            int volu = int.Parse(vVolume.Value);
                            // A minimum of 0 means nothing recorded yet, so a 0 volume is replaced
                            // by the next nonzero one: volumes 0, 500, 400 give a range of 400 to
                            // 500. The maximum starts at 0, so it stays 0 when every volume is 0
                            // or negative.
                            if (ventilationActualVolRangeMin == 0 || volu < ventilationActualVolRangeMin)
                            {
                                ventilationActualVolRangeMin = volu;
                            }
                            if (volu > ventilationActualVolRangeMax)
                            {
                                ventilationActualVolRangeMax = volu;
                            }
                        }

                        vents.Add(vent);
                    }
                }

                // OrderBy is stable, so ventilations with equal start times keep their log order.
                result.Ventilations = vents.OrderBy(vent => vent.Msecs).ToList();
            }

            result.VentilationActualVolRange = new Range(ventilationActualVolRangeMin, ventilationActualVolRangeMax);

            return result;
        }


        /// <summary>
        /// Names must match the aedEventType text exactly for Enum.TryParse. Member order fixes the
        /// numeric values, so reordering changes what numeric text such as "6" maps to.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "This class is instanciated via reflection")]
        private enum AEDEventTypes
        {
            AEDUnknownEventType,
            AEDPowerOn,
            AEDPowerOff,
            AEDScenarioPaused,
            AEDScenarioStarted,
            AEDAnalyzing,
            AEDShockAdvised,
            AEDReadyToShock,
            AEDNoShockIndicated,
            AEDStartCharging,
            AEDShockCancelled,
            AEDShockDelivered,
            AEDAnalyzingInterrupted,
            AEDBatteryLow,
            AEDDelayedONTime,
            AEDScenarioNumber,
            AEDScenarioFrameNumber,
            AEDPatientMovementStarted,
            AEDPatientMovementEnded,
            AEDECGRhythmStatus,
            AEDBatteryDetailedStatusOK,
            AEDBatteryDetailedStatusLow,
            AEDBatteryDetailedStatusDepleted,
            AEDFailure,
            AEDNoFailure,
            AEDPadsOK,
            AEDPadsLoose,
            AEDRemoteControlScenarioButtonPressed,
            AEDRemoteControlOtherButtonPressed,
            AEDType

        }

        /// <summary>
        /// Parsed from aedECGRhythm by name or number. AED_NoECGRhythm is 0, so the text "0" also
        /// means no rhythm and adds nothing.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "This class is instanciated via reflection")]
        private enum AEDEcgRhythms
        {
            AED_NoECGRhythm,
            AED_VFIB,
            AED_VTFAST,
            AED_VTSLOW,
            AED_NSR,
            AED_ASYSTOLE,
            AED_PEA,
            AED_BRADYCARDIA,
            AED_SVT
        }
    }
}
