/*
 * Builds the view models for what a scheduler view draws. Each container covers one interval. On
 * Invalidate it rebuilds its cells through CreateCells and pulls its appointments from the view's
 * data storage, filtered by Accepts. In a day view, a time-slot container and an all-day container
 * cover the same day: one takes only timed appointments and the other only all-day ones, so each
 * appointment lands in one of them. A month view uses one container per week, and that container
 * takes everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Maui.Scheduler.Internal {
    public interface ICellContainerViewModel {
        int LogicalIndex { get; }
        DateTimeRange Interval { get; }
        IReadOnlyList<CellViewModel> Cells { get; }
        IReadOnlyList<AppointmentViewModel> Appointments { get; }
        void Invalidate();
    }

    public class CellViewModel {
        public CellViewModel(DateTimeRange interval, bool isWorkTime = false) {
            Interval = interval;
            IsWorkTime = isWorkTime;
        }
        public DateTimeRange Interval { get; }
        /// <summary>
        /// Compares only the calendar date of the cell's start and reads the clock on each access,
        /// so the flag follows the date past midnight.
        /// </summary>
        public bool IsToday { get { return Interval.Start.Date == DateTime.Today; } }
        public bool IsWorkTime { get; }
    }

    public class AppointmentViewModel {
        public AppointmentViewModel(AppointmentItem appointment) {
            Appointment = appointment;
        }
        public long Id { get { return Appointment.Id; } }
        public AppointmentItem Appointment { get; }
    }

    public class DateHeaderViewModel {
        public DateHeaderViewModel(DateTime date) {
            Date = date;
        }
        public DateTime Date { get; }
        /// <summary>
        /// This is an exact equality test with DateTime.Today, so a date that carries a time of day
        /// never counts as today.
        /// </summary>
        public bool IsToday { get { return Date == DateTime.Today; } }
    }

    /// <summary>
    /// A run of cells with the appointments that fall in it. Invalidate builds both anew from the
    /// view's settings and its data storage.
    /// </summary>
    public abstract class CellContainerViewModel : ICellContainerViewModel {
        protected CellContainerViewModel(ViewBase view, int logicalIndex, DateTimeRange interval) {
            View = view;
            LogicalIndex = logicalIndex;
            Interval = interval;
        }
        protected ViewBase View { get; }
        public int LogicalIndex { get; }
        public DateTimeRange Interval { get; }
        /// <summary>
        /// Cells and Appointments start empty and show nothing until Invalidate runs.
        /// </summary>
        public IReadOnlyList<CellViewModel> Cells { get; private set; } = Array.Empty<CellViewModel>();
        public IReadOnlyList<AppointmentViewModel> Appointments { get; private set; } = Array.Empty<AppointmentViewModel>();

        protected abstract IEnumerable<CellViewModel> CreateCells();
        protected abstract bool Accepts(AppointmentItem appointment);

        /// <summary>
        /// Both lists are replaced rather than edited, so a reader holding an old list keeps it
        /// unchanged. With no storage, the appointments become an empty list rather than null.
        /// </summary>
        public void Invalidate() {
            Cells = CreateCells().ToList();
            SchedulerDataStorage storage = View.DataStorage;
            Appointments = storage == null ? Array.Empty<AppointmentViewModel>()
                : storage.GetAppointments(Interval, Accepts).Select(a => new AppointmentViewModel(a)).ToList();
        }
        /// <summary>
        /// Counts whole days since DateTime.MinValue and drops the time of day, so 9:00 and 23:59
        /// on one date give the same index.
        /// </summary>
        internal static int DayIndex(DateTime date) {
            return (int)(date.Ticks / TimeSpan.TicksPerDay);
        }
    }

    /// <summary>
    /// One day of a day view: its actual visible time cut into slots of the view's time scale.
    /// </summary>
    public class DayCellContainerViewModel : CellContainerViewModel {
        readonly DateTimeRange day;

        public DayCellContainerViewModel(DayViewBase view, DateTimeRange day, DateTimeRange interval)
            : base(view, DayIndex(day.Start), interval) {
            this.day = day;
        }
        protected override IEnumerable<CellViewModel> CreateCells() {
            DayViewBase view = (DayViewBase)View;
            TimeSpan scale = view.TimeScale;
            // Taken once into a list so that the work times are not fetched again for every slot.
            List<TimeSpanRange> workTimes = view.TryGetWorkTimes(day).ToList();
            // Steps one time scale at a time and cuts the last slot at the interval's end. For
            // example, 9:00–10:45 at 30 minutes gives 9:00, 9:30, 10:00 and a 15-minute slot at
            // 10:30. A zero or negative scale yields no cells.
            for(DateTime start = Interval.Start, end; start < Interval.End && scale > TimeSpan.Zero; start = end) {
                end = Interval.End - start < scale ? Interval.End : start + scale;
                // These are offsets from the day's start because work times are times of day. A
                // slot counts as work time only when it fits wholly inside one work range.
                TimeSpan from = start - day.Start, to = end - day.Start;
                yield return new CellViewModel(new DateTimeRange(start, end), workTimes.Any(w => w.Start <= from && to <= w.End));
            }
        }
        protected override bool Accepts(AppointmentItem appointment) {
            return !appointment.AllDay;
        }
    }

    /// <summary>
    /// The all-day area of one day: a single cell for the whole day.
    /// </summary>
    public class AllDayCellContainerViewModel : CellContainerViewModel {
        public AllDayCellContainerViewModel(ViewBase view, DateTimeRange day)
            : base(view, DayIndex(day.Start), day) {
        }
        protected override IEnumerable<CellViewModel> CreateCells() {
            return new[] { new CellViewModel(Interval) };
        }
        protected override bool Accepts(AppointmentItem appointment) {
            return appointment.AllDay;
        }
    }

    /// <summary>
    /// One week of a month view: a cell per day.
    /// </summary>
    public class WeekContainerViewModel : CellContainerViewModel {
        readonly IReadOnlyList<DateTimeRange> days;

        public WeekContainerViewModel(ViewBase view, IReadOnlyList<DateTimeRange> days)
            : base(view, DayIndex(days[0].Start) / 7, new DateTimeRange(days[0].Start, days[days.Count - 1].End)) {
            this.days = days;
        }
        protected override IEnumerable<CellViewModel> CreateCells() {
            return days.Select(d => new CellViewModel(d));
        }
        protected override bool Accepts(AppointmentItem appointment) {
            return true;
        }
    }
}
