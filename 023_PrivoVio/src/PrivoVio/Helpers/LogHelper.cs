// Joined from 003_BelreNix (src/Dramevan/UnifiedLog/Helpers/LogHelper.cs: 011's LogHelper mended to the UnifiedLog library this build uses), under the namespace this code names.
using System;
using System.Collections.Generic;
using System.Linq;
using Dramevan.Shared;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;
using LiquidTechnologies.Runtime.Net40;

namespace PrivoVio.Helpers
{
    public static class LogHelper
    {
        public static long GetBasetime(Log log)
        {
            return log.SessionDateTime_UTC.AsUtcDateTime.ToFileTime();
        }

        /// <summary>
        /// Don't save the log after this conversion to avoid problems with duration calculations later, 
        /// just convert it
        /// </summary>
        public static void UpdateMissingTimestamps(Log log, DateTime? baseTime = null)
        {
            if (!HasTimestamps(log) && IsMissingTimestamps(log))
            {
                long basetimeticks = 0;
                if (!baseTime.HasValue)
                {
                    basetimeticks = GetBasetime(log);
                }
                else
                {
                    basetimeticks = baseTime.Value.ToFileTimeUtc();
                }
                //If no timestamps, start from basetime seconds since fast forwarding can mess up msec
                UpdateAllMissingTimestamps(log, basetimeticks);
            }
        }

        private static void UpdateAllMissingTimestamps(Log log, long baseTime)
        {
            foreach (var logelement in log.LogElements.LogElementCol)
            {
                logelement.Timestamp = baseTime + SimulationTimeInTicks(logelement);
            }

            UpdateFastForwards(log);
        }

        class LastNonFastForwardElement
        {
            public long elapsedFastForwardTime = 0L;
            public long elapsedSimulationTime = 0L;
            public bool isFirst = true;
            public bool isFastforwarding = false;
        }

        private static void UpdateFastForwards(Log log)
        {
            LastNonFastForwardElement lastNonFastForwardElement = new LastNonFastForwardElement();

            foreach (var logElementItem in log.LogElements.LogElementCol)
            {
                AdjustThisElementTimestamp(logElementItem, lastNonFastForwardElement);

                if (logElementItem.LogItem.FastForwardStart != null)
                {
                    //adjust all elements from fast forward identified item point on the log 
                    //when different between log time and item time on fastforward
                    lastNonFastForwardElement.elapsedFastForwardTime += DurationInTicks(logElementItem.LogItem.FastForwardStart);
                    lastNonFastForwardElement.elapsedSimulationTime = logElementItem.Timestamp;

                    lastNonFastForwardElement.isFastforwarding = true;
                }

                if (logElementItem.LogItem.FastForwardStop != null)
                {
                    lastNonFastForwardElement.isFastforwarding = false;
                    lastNonFastForwardElement.elapsedSimulationTime += ElapsedInTicks(logElementItem.LogItem.FastForwardStop);
                }
            }
        }

        private static void AdjustThisElementTimestamp(LogElementType logElementItem,
            LastNonFastForwardElement lastFFElm)
        {
            if (lastFFElm.isFirst)
                lastFFElm.isFirst = false;
            else if (lastFFElm.isFastforwarding)
                logElementItem.Timestamp = lastFFElm.elapsedSimulationTime;
            else
            {
                //This is a aproximiation , if the real time is different from the 
                //simulation model when on the fast forward of the item
                logElementItem.Timestamp -= lastFFElm.elapsedFastForwardTime;
            }
        }

        private static long SimulationTimeInTicks(LogElementType element)
        {
            return element.When_msec * TimeSpan.TicksPerMillisecond;
        }

        private static long DurationInTicks(FastForwardStartType ffStartType)
        {
            return ffStartType.Seconds * TimeSpan.TicksPerSecond;
        }

        private static long ElapsedInTicks(FastForwardStopType ffStopType)
        {
            return ffStopType.ReallyElapsed_msec * TimeSpan.TicksPerMillisecond;
        }

        public static bool IsMissingTimestamps(Log log)
        {
            return log.LogElements.LogElementCol.Count(x => !x.IsValidTimestamp && x.LogItem.Comment == null) > 0;
        }

        public static bool HasTimestamps(Log log)
        {
            return log.LogElements.LogElementCol.Count(x => x.IsValidTimestamp && x.LogItem.Comment == null) > 0;
        }

        public static bool IsSimpad(Log log)
        {
            if (log == null)
                return false;
            return log.DeviceUsed.ToLower().Contains("simpad");
        }

        public static LogElementType CreateCommentLogItem(string reporter, string message, int whenMsec, CorrectnessEnum correctness)
        {
            return new LogElementType
            {
                LogItem = new AnyLogItemType
                {
                    Comment = new CommentType
                    {
                        CommentTypeA = correctness,
                        Reporter = reporter,
                        Message =
                            new TranslatableStringType
                            {
                                Lang = ResourcesManager.Instance.CurrentLang.TwoLetterISOLanguageName,
                                PrimitiveValue = message
                            }
                    }
                },
                When_msec = whenMsec,
                EditStatus = EditStatusEnum.ORIGINAL
            };
        }

        public static LogElementType CreateInstructorFeedbackLogItem(string reporter, string message, int whenMsec, long timestamp)
        {
            return new LogElementType
            {
                LogItem = new AnyLogItemType
                {
                    InstructorFeedback = new InstructorFeedbackType
                    {
                        Reporter = reporter,
                        Feedback =
                            new TranslatableStringType
                            {
                                Lang = ResourcesManager.Instance.CurrentLang.TwoLetterISOLanguageName,
                                PrimitiveValue = message
                            }
                    }
                },
                When_msec = whenMsec,
                Timestamp = timestamp,
                EditStatus = EditStatusEnum.ORIGINAL
            };
        }

        public static void OrderLogItemsInFile(Log logfile)
        {
            var o = 0;
            foreach (var item in logfile.LogElements.LogElementCol.OrderBy(x => x.When_msec).ToList())
            {
                item.Id = o;
                o++;
            }

            var copyCollection = logfile.LogElements.LogElementCol.Clone();

            logfile.LogElements.LogElementCol.Clear();
            foreach (var item in ((IEnumerable<LogElementType>)copyCollection).OrderBy(x => x.When_msec).ToList())
            {
                logfile.LogElements.LogElementCol.Add(item);
            }
        }

        public static void Debug(Log log)
        {
            if (log == null)
                return;

            var basetimeticks = GetBasetime(log);

            foreach (var logelement in log.LogElements.LogElementCol)
            {
                if (logelement.IsValidTimestamp)
                {
                    var cdate = new TimeSpan(basetimeticks + (logelement.When_msec * TimeSpan.TicksPerMillisecond)).ToString();
                    var logdate = logelement.Timestamp;
                }
            }
        }
    }
}
