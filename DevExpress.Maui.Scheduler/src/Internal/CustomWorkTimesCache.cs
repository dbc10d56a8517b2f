/*
 * Collects work-time ranges under a key derived from each interval, so intervals that share a key
 * also share one list. It also reports the span from the earliest start to the latest end across
 * all stored ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Maui.Scheduler.Internal {
    /// <summary>
    /// Work-time ranges kept per interval, and the range that covers them all.
    /// </summary>
    public abstract class CustomWorkTimesCacheBase {
        readonly Dictionary<DateTime, List<TimeSpanRange>> ranges = new Dictionary<DateTime, List<TimeSpanRange>>();

        protected abstract DateTime GetKey(DateTimeRange interval);

        public TimeSpanRange TotalRange {
            get {
                // Invalid and zero-length ranges are skipped. For example, 9:00–12:00 and
                // 13:00–18:00 give 9:00–18:00, and when nothing is left the result is Empty.
                List<TimeSpanRange> all = ranges.Values.SelectMany(r => r).Where(r => r.IsValid && r.End > r.Start).ToList();
                return all.Count == 0 ? TimeSpanRange.Empty : new TimeSpanRange(all.Min(r => r.Start), all.Max(r => r.End));
            }
        }
        public void Clear() {
            ranges.Clear();
        }
        public void AddRanges(DateTimeRange interval, IEnumerable<TimeSpanRange> workTimes) {
            DateTime key = GetKey(interval);
            if(!ranges.TryGetValue(key, out List<TimeSpanRange> list))
                ranges[key] = list = new List<TimeSpanRange>();
            // Appends, so adding the same ranges twice keeps both copies.
            list.AddRange(workTimes);
        }
        public IEnumerable<TimeSpanRange> FindRanges(DateTimeRange interval) {
            return ranges.TryGetValue(GetKey(interval), out List<TimeSpanRange> list) ? list : Enumerable.Empty<TimeSpanRange>();
        }
    }

    public class CustomDayWorkTimesCache : CustomWorkTimesCacheBase {
        protected override DateTime GetKey(DateTimeRange interval) {
            // Keys by calendar date, so every interval starting on one day shares a list.
            return interval.Start.Date;
        }
    }
}
