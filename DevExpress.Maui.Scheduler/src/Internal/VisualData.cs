/*
 * Holds what a view draws for its current visible range. A new visual data object is built from
 * the view's intervals. It is then compared with the object the view still holds, to find which
 * container indices are new, and only after that is it assigned to the view. The day variant also
 * converts times of day into fractional row positions on the time scale. The top-row, bottom-row
 * and current-time members use that conversion in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Maui.Scheduler.Internal {
    public abstract class VisualDataBase {
        protected VisualDataBase(ViewBase view) {
            View = view;
        }
        protected ViewBase View { get; }
        internal abstract IEnumerable<int> ContainerIndices { get; }

        /// <summary>
        /// Records in the descriptor the containers that the view's current data does not hold.
        /// </summary>
        protected void RegisterNewContainers(UpdateDescriptor updateDescriptor) {
            // Reads the view's current data, so this must run before the new object replaces it.
            // On the first build there is no current data, and every index counts as new.
            HashSet<int> old = new HashSet<int>(View.VisualData?.ContainerIndices ?? Enumerable.Empty<int>());
            updateDescriptor.NewContainers.AddRange(ContainerIndices.Where(i => !old.Contains(i)));
        }
    }

    /// <summary>
    /// What a day view draws: per visible day a time-cell container, an all-day container and a
    /// date header at the same index, plus the row positions of the top row and the current time.
    /// </summary>
    public class DayViewVisualData : VisualDataBase {
        public DayViewVisualData(DayViewBase view) : base(view) {
        }
        new DayViewBase View { get { return (DayViewBase)base.View; } }
        public List<DayCellContainerViewModel> CellContainers { get; } = new List<DayCellContainerViewModel>();
        public List<AllDayCellContainerViewModel> AllDayCellContainers { get; } = new List<AllDayCellContainerViewModel>();
        public List<DateHeaderViewModel> DateHeaders { get; } = new List<DateHeaderViewModel>();
        public double CurrentTimePosition { get; private set; }
        public bool ShowTimeIndicator { get; private set; }
        public bool ShowTimeMarker { get; private set; }
        /// <summary>
        /// Rows of the time scale that the actual visible time holds.
        /// </summary>
        public int RowCount {
            get {
                TimeSpanRange time = View.ActualVisibleTime;
                // Rounds up, so 8:00–17:30 at a one-hour scale gives 10 rows. An empty or reversed
                // visible time gives 0.
                return time.End <= time.Start ? 0 : (int)Math.Ceiling((time.End - time.Start).Ticks / (double)View.TimeScale.Ticks);
            }
        }
        internal override IEnumerable<int> ContainerIndices { get { return CellContainers.Select(c => c.LogicalIndex); } }

        internal void CreateCellContainers(UpdateDescriptor updateDescriptor) {
            IList<DateTimeRange> days = View.VisibleIntervals;
            IList<DateTimeRange> intervals = View.ActualVisibleIntervals;
            // Days and actual intervals are read at the same index, so the second list needs at
            // least as many entries as the first.
            for(int i = 0; i < days.Count; i++) {
                CellContainers.Add(new DayCellContainerViewModel(View, days[i], intervals[i]));
                AllDayCellContainers.Add(new AllDayCellContainerViewModel(View, days[i]));
                DateHeaders.Add(new DateHeaderViewModel(days[i].Start));
            }
            // Runs after the lists are filled, because the indices and the today check read them.
            // Cells are not built here; InvalidateCells builds them.
            RegisterNewContainers(updateDescriptor);
            UpdateTimeIndicators();
            RecalcTimeMarkerVisibility();
        }
        internal void InvalidateCells() {
            CellContainers.ForEach(c => c.Invalidate());
            AllDayCellContainers.ForEach(c => c.Invalidate());
        }
        internal void SetTopRowTime() {
            // A top time before the visible start gives a negative row, which is clamped to 0. A
            // top time past the end is clamped to RowCount.
            View.RaiseTopRowTimeChanged(Math.Clamp(TimeToRow(View.TopRowTime), 0, RowCount));
        }
        internal void UpdateTopRowTime(double rowIndex) {
            // This is the inverse of TimeToRow: row 2.5 at a 30-minute scale starting from 8:00
            // gives 9:15.
            View.TopRowTime = View.ActualVisibleTime.Start + TimeSpan.FromTicks((long)(rowIndex * View.TimeScale.Ticks));
        }
        internal TimeSpan CalcBottomRowTime() {
            // Returns the start of the last row. Ten one-hour rows from 8:00 give 17:00, and with
            // no rows the result is the visible start.
            return View.ActualVisibleTime.Start + TimeSpan.FromTicks(Math.Max(0, RowCount - 1) * View.TimeScale.Ticks);
        }
        internal void UpdateCurrentTime() {
            // The position is not clamped, so a current time outside the visible time gives a
            // value below 0 or past RowCount.
            CurrentTimePosition = TimeToRow(DateTime.Now.TimeOfDay);
        }
        internal void UpdateTimeIndicators() {
            TimeIndicatorVisibility visibility = View.TimeIndicatorVisibility;
            // The && binds tighter than ||, so under TodayView the indicator shows only when one
            // of the visible date headers is today.
            ShowTimeIndicator = visibility == TimeIndicatorVisibility.Always || visibility == TimeIndicatorVisibility.TodayView && ShowsToday;
        }
        internal void RecalcTimeMarkerVisibility() {
            TimeMarkerVisibility visibility = View.TimeMarkerVisibility;
            ShowTimeMarker = visibility == TimeMarkerVisibility.Always || visibility == TimeMarkerVisibility.TodayView && ShowsToday;
        }
        bool ShowsToday { get { return DateHeaders.Any(h => h.IsToday); } }
        double TimeToRow(TimeSpan time) {
            return (time - View.ActualVisibleTime.Start).Ticks / (double)View.TimeScale.Ticks;
        }
    }

    /// <summary>
    /// What a month view draws: a week container per visible week.
    /// </summary>
    public class MonthViewVisualData : VisualDataBase {
        public MonthViewVisualData(MonthView view) : base(view) {
        }
        public List<WeekContainerViewModel> Weeks { get; } = new List<WeekContainerViewModel>();
        /// <summary>
        /// The height the native view has for appointments in a week.
        /// </summary>
        public double AppointmentsViewPort { get; set; }
        internal override IEnumerable<int> ContainerIndices { get { return Weeks.Select(w => w.LogicalIndex); } }

        internal void CreateWeekContainers(UpdateDescriptor updateDescriptor) {
            DateTimeRangeCollection days = View.VisibleIntervals;
            // Takes whole weeks only; trailing days that do not fill seven are dropped.
            for(int i = 0; i + 7 <= days.Count; i += 7)
                Weeks.Add(new WeekContainerViewModel(View, days.GetRange(i, 7)));
            RegisterNewContainers(updateDescriptor);
            // Month weeks load their cells and appointments right here, unlike day containers,
            // which wait for InvalidateCells.
            Weeks.ForEach(w => w.Invalidate());
        }
    }
}
