/*
 * Defines the value types for spans of time: a time-of-day range with a validity check, and a
 * date-time range with an overlap test that treats its end as exclusive. It also defines a list
 * type for date-time ranges. Both structs compare by start and end.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Scheduler {
    /// <summary>
    /// A time-of-day range, measured from the start of a day.
    /// </summary>
    public struct TimeSpanRange : IEquatable<TimeSpanRange> {
        public static readonly TimeSpanRange Day = new TimeSpanRange(TimeSpan.Zero, TimeSpan.FromDays(1));
        public static readonly TimeSpanRange Empty = new TimeSpanRange(TimeSpan.Zero, TimeSpan.Zero);

        public TimeSpanRange(TimeSpan start, TimeSpan end) {
            Start = start;
            End = end;
        }
        public TimeSpan Start { get; }
        public TimeSpan End { get; }
        /// <summary>
        /// Empty counts as valid, and an end past one day is not rejected.
        /// </summary>
        public bool IsValid { get { return Start >= TimeSpan.Zero && Start <= End; } }

        public bool Equals(TimeSpanRange other) { return Start == other.Start && End == other.End; }
        public override bool Equals(object obj) { return obj is TimeSpanRange other && Equals(other); }
        public override int GetHashCode() { return HashCode.Combine(Start, End); }
    }

    public struct DateTimeRange : IEquatable<DateTimeRange> {
        public DateTimeRange(DateTime start, DateTime end) {
            Start = start;
            End = end;
        }
        public DateTime Start { get; }
        public DateTime End { get; }

        /// <summary>
        /// A range of no length counts when it starts inside this one.
        /// </summary>
        public bool Intersects(DateTime start, DateTime end) {
            // For a 9:00–10:00 range, 10:00–11:00 and 8:00–9:00 do not count, while a zero-length
            // range at 9:00 does.
            return start < End && (end > Start || start >= Start);
        }
        public bool Equals(DateTimeRange other) { return Start == other.Start && End == other.End; }
        public override bool Equals(object obj) { return obj is DateTimeRange other && Equals(other); }
        public override int GetHashCode() { return HashCode.Combine(Start, End); }
    }

    /// <summary>
    /// A plain list; the month view cuts it into weeks with GetRange.
    /// </summary>
    public class DateTimeRangeCollection : List<DateTimeRange> {
    }
}
