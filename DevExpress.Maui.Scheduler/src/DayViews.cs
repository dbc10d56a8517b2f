using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DevExpress.Maui.Scheduler {
    /// <summary>
    /// Shows the start day; each step is one day.
    /// </summary>
    public class DayView : DayViewBase {
        public DayView() {
            ActualAppearance = new DayViewActualAppearance(this);
        }
        public DayViewBaseActualAppearance ActualAppearance { get; }

        internal override IEnumerable<DateTime> GetVisibleDays(DateTime start) {
            return new[] { start };
        }
        internal override DateTime Step(DateTime start, int count) {
            return start.AddDays(count);
        }
    }

    /// <summary>
    /// Shows the week that holds the start day, from the culture's first day of the week; each
    /// step is one week.
    /// </summary>
    public class WeekView : DayViewBase {
        public WeekView() {
            ActualAppearance = new WeekViewActualAppearance(this);
        }
        public DayViewBaseActualAppearance ActualAppearance { get; }

        internal override IEnumerable<DateTime> GetVisibleDays(DateTime start) {
            return GetWeek(start);
        }
        internal override DateTime Step(DateTime start, int count) {
            return start.AddDays(7 * count);
        }
        internal static IEnumerable<DateTime> GetWeek(DateTime date) {
            int offset = (7 + date.DayOfWeek - CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek) % 7;
            DateTime first = date.AddDays(-offset);
            return Enumerable.Range(0, 7).Select(i => first.AddDays(i));
        }
    }

    /// <summary>
    /// Shows the work days of the week that holds the start day; each step is one week.
    /// </summary>
    public class WorkWeekView : DayViewBase {
        public WorkWeekView() {
            ActualAppearance = new WorkWeekViewActualAppearance(this);
        }
        public DayViewBaseActualAppearance ActualAppearance { get; }

        internal override IEnumerable<DateTime> GetVisibleDays(DateTime start) {
            return WeekView.GetWeek(start).Where(IsWorkDay);
        }
        internal override DateTime Step(DateTime start, int count) {
            return start.AddDays(7 * count);
        }
    }

    public class DayViewActualAppearance : DayViewBaseActualAppearance {
        internal DayViewActualAppearance(DayView owner) : base(owner) { }
    }
    public class WeekViewActualAppearance : DayViewBaseActualAppearance {
        internal WeekViewActualAppearance(WeekView owner) : base(owner) { }
    }
    public class WorkWeekViewActualAppearance : DayViewBaseActualAppearance {
        internal WorkWeekViewActualAppearance(WorkWeekView owner) : base(owner) { }
    }
}
