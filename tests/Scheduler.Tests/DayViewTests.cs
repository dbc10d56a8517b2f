/*
 * Checks how day and week views turn work time, visible time, top row time and slot settings into
 * actual visible intervals and built visual data. Each test builds a view with an object
 * initializer and reads derived values. Some tests then change settings and read those values
 * again. Tests that read VisualData or a recomputed TopRowTime call OnInitialized first.
 */
using DevExpress.Maui.Scheduler;
using DevExpress.Maui.Scheduler.Internal;
using Xunit;

namespace Scheduler.Tests;

public class DayViewTests {
    static readonly DateTime Wednesday = new DateTime(2026, 12, 16);
    static TimeSpan H(double hours) => TimeSpan.FromHours(hours);

    [Fact]
    public void ShowWorkTimeOnlyCutsEachDayToWorkTimeElseVisibleTimeApplies() {
        // With ShowWorkTimeOnly and no WorkTime set, the actual visible time is 9 to 18 hours, and
        // each of the seven intervals is cut to that span within a single date.
        var view = new WeekView { Start = Wednesday, ShowWorkTimeOnly = true };
        Assert.Equal(new TimeSpanRange(H(9), H(18)), view.ActualVisibleTime);
        Assert.Equal(7, view.ActualVisibleIntervals.Count);
        Assert.All(view.ActualVisibleIntervals, r => Assert.Equal((r.Start.TimeOfDay, r.End.TimeOfDay, r.Start.Date), (H(9), H(18), r.End.Date)));

        // Once ShowWorkTimeOnly is off, the explicit VisibleTime of 6 to 20 hours applies to every
        // interval.
        view.ShowWorkTimeOnly = false;
        view.VisibleTime = new TimeSpanRange(H(6), H(20));
        Assert.Equal(new TimeSpanRange(H(6), H(20)), view.ActualVisibleTime);
        Assert.All(view.ActualVisibleIntervals, r => Assert.Equal((H(6), H(20)), (r.Start.TimeOfDay, r.End.TimeOfDay)));
    }

    [Fact]
    public void TopRowTimeFollowsWorkStartUntilSet() {
        var view = new DayView();
        // While TopRowTime is unset it tracks the work-time start. After it is assigned 7 hours, a
        // later WorkTime change and OnInitialized leave it there.
        view.WorkTime = new TimeSpanRange(H(10), H(17));
        Assert.Equal(H(10), view.TopRowTime);
        view.TopRowTime = H(7);
        view.WorkTime = new TimeSpanRange(H(11), H(17));
        view.OnInitialized();
        Assert.Equal(H(7), view.TopRowTime);
    }

    [Fact]
    public void SlotCountBelowOneBecomesOne() {
        // A slot count of 0 is raised to 1, so TimeScale is the whole one-hour interval divided by
        // one slot.
        var view = new DayView { TimeScaleInterval = H(1), TimeScaleSlotCount = 0 };
        Assert.Equal(1, view.TimeScaleSlotCount);
        Assert.Equal(H(1), view.TimeScale);
    }

    [Fact]
    public void LastRepresentableDayDoesNotOverflow() {
        // Adding a day to the last representable date would overflow, so the single interval must
        // end at DateTime.MaxValue.
        var view = new DayView { Start = DateTime.MaxValue.Date };
        Assert.Equal(DateTime.MaxValue, view.ActualVisibleIntervals.Single().End);
    }

    [Fact]
    public void VisualDataHoldsSlotsAppointmentsAndTopRow() {
        var storage = new SchedulerDataStorage();
        storage.Appointments.Add(new AppointmentItem { Id = 1, Start = Wednesday.AddHours(10), End = Wednesday.AddHours(11) });
        storage.Appointments.Add(new AppointmentItem { Id = 2, Start = Wednesday, End = Wednesday.AddDays(1), AllDay = true });
        // Work time of 9 to 18 hours in half-hour slots gives (18 - 9) * 2 = 18 cells. TopRowTime
        // at 10 hours falls on row (10 - 9) / 0.5 = 2.
        var view = new DayView { Start = Wednesday, ShowWorkTimeOnly = true, DataStorage = storage, TopRowTime = H(10) };
        var rows = new List<double>();
        view.TopRowTimeChanged += (s, e) => rows.Add(e.RowIndex);
        view.OnInitialized();

        var data = (DayViewVisualData)view.VisualData;
        var cells = data.CellContainers.Single().Cells;
        Assert.Equal(18, cells.Count);
        Assert.Equal(new DateTimeRange(Wednesday.AddHours(9), Wednesday.AddHours(9.5)), cells[0].Interval);
        Assert.True(cells.All(c => c.IsWorkTime));
        // The timed appointment lands only in the regular cell container, and the all-day one only
        // in the all-day container.
        Assert.Equal(1, data.CellContainers[0].Appointments.Single().Id);
        Assert.Equal(2, data.AllDayCellContainers[0].Appointments.Single().Id);
        Assert.Equal(Wednesday, data.DateHeaders.Single().Date);
        Assert.Equal(2, rows.Last());

        // Row 4 maps back to 9 + 4 * 0.5 = 11 hours.
        data.UpdateTopRowTime(4);
        Assert.Equal(H(11), view.TopRowTime);

        // An appointment added after OnInitialized appears in VisualData read again, with no
        // further initialization.
        storage.Appointments.Add(new AppointmentItem { Id = 3, Start = Wednesday.AddHours(12), End = Wednesday.AddHours(13) });
        Assert.Equal(new long[] { 1, 3 }, ((DayViewVisualData)view.VisualData).CellContainers[0].Appointments.Select(a => a.Id));
    }
}
