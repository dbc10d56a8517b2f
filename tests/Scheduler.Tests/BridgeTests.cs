/*
 * Tests the wrappers that connect the MAUI scheduler views (DayView, WeekView, WorkWeekView and
 * MonthView) to native Android views. Connect sets Start and DataStorage on the element before it
 * calls the wrapper's Connect, so the first layout is built from them. The tests then check three
 * things. Native calls such as Scroll, Tap, ScrollToRow and ResizeAppointmentArea reach the
 * element. Element changes come back as layout resets or idle requests. Disconnect stops both
 * directions.
 */
using Android.Content;
using DevExpress.Android.Scheduler.Providers;
using DevExpress.Android.Scheduler.Views.Hittesting;
using DevExpress.Maui.Scheduler;
using DevExpress.Maui.Scheduler.Android.Internal;
using DevExpress.Maui.Scheduler.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Xunit;
using NativeDayView = DevExpress.Android.Scheduler.Views.DayViewBase;
using NativeMonthView = DevExpress.Android.Scheduler.Views.MonthView;

namespace Scheduler.Tests;

public class BridgeTests {
    static readonly DateTime Wednesday = new DateTime(2026, 12, 16);
    /// <summary>
    /// Shared by every test, and each Storage() call adds these same instances, so the gesture
    /// checks can compare with Assert.Same.
    /// </summary>
    static readonly AppointmentItem Meeting = new AppointmentItem { Id = 1, Subject = "Meeting", Start = Wednesday.AddHours(10), End = Wednesday.AddHours(11) };
    static readonly AppointmentItem Trip = new AppointmentItem { Id = 2, Subject = "Trip", Start = Wednesday.AddDays(1), End = Wednesday.AddDays(2), AllDay = true };

    static SchedulerDataStorage Storage() {
        var storage = new SchedulerDataStorage();
        storage.Appointments.Add(Meeting);
        storage.Appointments.Add(Trip);
        return storage;
    }

    /// <summary>
    /// Returns the native view the wrapper created, so tests can drive it and read its Layout.
    /// </summary>
    static NativeDayView Connect<TView>(DayViewBaseWrapper<TView> wrapper, TView view) where TView : DayViewBase {
        view.Start = Wednesday;
        view.DataStorage = Storage();
        wrapper.Connect(view, new Context());
        return wrapper.Control;
    }

    static (MonthViewWrapper, MonthView, NativeMonthView) ConnectMonth() {
        var wrapper = new MonthViewWrapper();
        var view = new MonthView { Start = Wednesday, DataStorage = Storage() };
        wrapper.Connect(view, new Context());
        return (wrapper, view, wrapper.Control);
    }

    /// <summary>
    /// Finds the logical index of the day container that starts on the given day; Single throws
    /// unless exactly one container matches.
    /// </summary>
    static int DayIndex(ViewBase view, DateTime day) => ((DayViewVisualData)view.VisualData).CellContainers.Single(c => c.Interval.Start.Date == day).LogicalIndex;

    static void AssertDayConnected(ViewBase view, NativeDayView native, int days) {
        // One Interop object is both the idle provider and the gesture listener, so element
        // changes and touches reach the wrapper through the same object.
        Assert.Same(native.Interop, native.IdleProvider);
        Assert.Same(native.Interop, native.GestureListener);
        var data = Assert.IsType<DayViewVisualData>(view.VisualData);
        Assert.Equal(days, data.CellContainers.Count);
        // The native layout must hold the same containers, in the same order, as the element's
        // visual data.
        Assert.Equal(data.CellContainers.Select(c => c.LogicalIndex), native.Layout.Containers.Select(c => c.LogicalIndex));
        // With half-hour rows, index 18 puts the default top row at 9:00.
        Assert.Equal(18, native.TopRowIndex);
        // The position is measured in rows, two per hour, so it must lie within one row of the
        // time of day doubled.
        Assert.InRange(native.CurrentTimePosition - DateTime.Now.TimeOfDay.TotalHours * 2, -1, 1);
    }

    [Fact]
    public void ConnectHandsTheDelegateOverAndLaysOutTheInitializedElement() {
        var day = new DayView();
        AssertDayConnected(day, Connect(new DayViewWrapper(), day), 3);
        var week = new WeekView();
        var native = Connect(new WeekViewWrapper(), week);
        AssertDayConnected(week, native, 21);
        var meeting = native.Layout.Containers.Single(c => c.Start.Date == Wednesday);
        Assert.Equal(new[] { "Meeting" }, meeting.Appointments.Select(a => a.Subject));
        // Each day has 48 cells; cell 20 maps to 10:00–10:30 in the gesture test, so each cell is
        // half an hour.
        Assert.Equal(48, meeting.Cells.Length);
        // The all-day trip appears in Thursday's container as an all-day appointment, not as a
        // timed one.
        Assert.Equal(new[] { 2L }, native.Layout.Containers.Single(c => c.Start.Date == Trip.Start).AllDayAppointments.Select(a => a.Id));
        var workWeek = new WorkWeekView();
        AssertDayConnected(workWeek, Connect(new WorkWeekViewWrapper(), workWeek), 15);

        var (_, month, nativeMonth) = ConnectMonth();
        Assert.Same(nativeMonth.Interop, nativeMonth.IdleProvider);
        Assert.Same(nativeMonth.Interop, nativeMonth.GestureListener);
        var weeks = ((MonthViewVisualData)month.VisualData).Weeks;
        Assert.Equal(weeks.Select(w => w.LogicalIndex), nativeMonth.Layout.Weeks.Select(w => w.LogicalIndex));
        Assert.Equal(7, nativeMonth.Layout.Headers.Length);
    }

    [Fact]
    public void ScrollingNavigatesAndReturnsOnlyTheNewContainers() {
        var week = new WeekView();
        var native = Connect(new WeekViewWrapper(), week);
        var before = native.Layout.Containers.Select(c => c.LogicalIndex).ToList();
        // Scroll(1) moves Start one week on and returns only the containers that follow the last
        // one laid out, for example 21 to 27 if the last was 20.
        var added = native.Scroll(1);
        Assert.Equal(Wednesday.AddDays(7), week.Start);
        Assert.Equal(Enumerable.Range(before[^1] + 1, 7), added.Select(c => c.LogicalIndex));
        // A scroll of zero changes nothing and returns an empty list.
        Assert.Empty(native.Scroll(0));

        var (_, month, nativeMonth) = ConnectMonth();
        var weeksBefore = nativeMonth.Layout.Weeks.Select(w => w.LogicalIndex).ToList();
        // The month view moves back one month and returns only weeks whose indexes come before the
        // first one laid out.
        var newWeeks = nativeMonth.Scroll(-1);
        Assert.Equal(Wednesday.AddMonths(-1), month.Start);
        Assert.NotEmpty(newWeeks);
        Assert.All(newWeeks, w => Assert.True(w.LogicalIndex < weeksBefore[0]));
        Assert.Empty(nativeMonth.Scroll(0));
    }

    [Fact]
    public void ChangesAfterAScrollWithoutChangeStillResetTheLayout() {
        var week = new WeekView();
        var native = Connect(new WeekViewWrapper(), week);
        // After a scroll that changed nothing, a later data change must still ask for idle, and
        // GoIdle must rebuild the layout so it shows the new appointment.
        native.Scroll(0);
        week.DataStorage.Appointments.Add(new AppointmentItem { Id = 3, Subject = "Late", Start = Wednesday.AddHours(20), End = Wednesday.AddHours(21) });
        Assert.True(native.IdleRequested);
        native.GoIdle();
        Assert.Equal(2, native.Layout.Containers.Single(c => c.Start.Date == Wednesday).Appointments.Length);

        var (_, month, nativeMonth) = ConnectMonth();
        nativeMonth.Scroll(0);
        month.DataStorage.Appointments.Clear();
        nativeMonth.GoIdle();
        Assert.All(nativeMonth.Layout.Weeks, w => Assert.Empty(w.Appointments));
    }

    [Fact]
    public void GesturesRaiseTheElementEventsWithWhatWasHit() {
        var week = new WeekView();
        var native = Connect(new WeekViewWrapper(), week);
        var events = new List<(string, SchedulerGestureEventArgs)>();
        week.Tap += (s, e) => events.Add(("tap", e));
        week.DoubleTap += (s, e) => events.Add(("double", e));
        week.LongPress += (s, e) => events.Add(("long", e));
        int wednesday = DayIndex(week, Wednesday), thursday = DayIndex(week, Trip.Start);

        // The hit info holds the point, what was hit, the container index, and then a cell index
        // and an appointment key where the hit needs them.
        native.Tap(new SchedulerHitInfo(5, 6, SchedulerHitTest.Cell, wednesday, 20));
        native.DoubleTap(new SchedulerHitInfo(1, 2, SchedulerHitTest.AllDayAreaCell, thursday));
        native.LongPress(new SchedulerHitInfo(3, 4, SchedulerHitTest.Appointment, wednesday, 20, 0));
        native.Tap(new SchedulerHitInfo(7, 8, SchedulerHitTest.AllDayAreaAppointment, thursday, Trip.Id));
        native.Tap(new SchedulerHitInfo(9, 9, SchedulerHitTest.None));
        // An appointment key that matches nothing (99) still gives the all-day interval, but with
        // a null AppointmentInfo.
        native.Tap(new SchedulerHitInfo(7, 8, SchedulerHitTest.AllDayAreaAppointment, thursday, 99));

        Assert.Equal(new[] { "tap", "double", "long", "tap", "tap", "tap" }, events.Select(e => e.Item1));
        var a = events.Select(e => e.Item2).ToList();
        // Cell 20 becomes the interval from 10:00 to 10:30 on that day and is not all-day.
        Assert.Equal((new Point(5, 6), Wednesday.AddHours(10), Wednesday.AddHours(10.5), false), (a[0].Point, a[0].IntervalInfo.Start, a[0].IntervalInfo.End, a[0].IntervalInfo.AllDay));
        Assert.Null(a[0].AppointmentInfo);
        Assert.Equal((Trip.Start, Trip.End, true), (a[1].IntervalInfo.Start, a[1].IntervalInfo.End, a[1].IntervalInfo.AllDay));
        Assert.Same(Meeting, a[2].AppointmentInfo.Appointment);
        Assert.Equal(Wednesday.AddHours(10), a[2].IntervalInfo.Start);
        Assert.Same(Trip, a[3].AppointmentInfo.Appointment);
        Assert.True(a[3].IntervalInfo.AllDay);
        // A hit on nothing keeps the point but gives no interval and no appointment.
        Assert.Equal((new Point(9, 9), null, null), (a[4].Point, a[4].IntervalInfo, a[4].AppointmentInfo));
        Assert.Equal((Trip.Start, true, null), (a[5].IntervalInfo.Start, a[5].IntervalInfo.AllDay, a[5].AppointmentInfo));

        var (_, month, nativeMonth) = ConnectMonth();
        SchedulerGestureEventArgs tapped = null;
        month.Tap += (s, e) => tapped = e;
        var weekOfMeeting = ((MonthViewVisualData)month.VisualData).Weeks.Single(w => w.Interval.Start <= Wednesday && Wednesday < w.Interval.End);
        int column = (Wednesday - weekOfMeeting.Interval.Start).Days;
        // For a month hit, the cell index is the day's column within the week, counted from the
        // week's start.
        nativeMonth.Tap(new SchedulerHitInfo(0, 0, SchedulerHitTest.Appointment, weekOfMeeting.LogicalIndex, column, 0));
        // A month cell spans the whole day, from midnight to the next midnight.
        Assert.Equal((Wednesday, Wednesday.AddDays(1)), (tapped.IntervalInfo.Start, tapped.IntervalInfo.End));
        Assert.Same(Meeting, tapped.AppointmentInfo.Appointment);
        nativeMonth.Tap(new SchedulerHitInfo(0, 0, SchedulerHitTest.AllDayAreaAppointment, weekOfMeeting.LogicalIndex, column, 99));
        Assert.Equal((Wednesday, null), (tapped.IntervalInfo.Start, tapped.AppointmentInfo));
    }

    [Fact]
    public void TopRowAndCurrentTimeTravelBetweenElementAndNativeView() {
        var day = new DayView();
        var native = Connect(new DayViewWrapper(), day);
        // ScrollToRow(4) sets TopRowTime to 4 × 30 minutes = 2 hours, and TopRowTime 12 hours
        // comes back as row 24.
        native.ScrollToRow(4);
        Assert.Equal(TimeSpan.FromHours(2), day.TopRowTime);
        day.TopRowTime = TimeSpan.FromHours(12);
        Assert.Equal(24, native.TopRowIndex);
        // With the visible range starting at 6 hours, the position counts from there, so it drops
        // by 12 rows.
        day.VisibleTime = new TimeSpanRange(TimeSpan.FromHours(6), TimeSpan.FromHours(24));
        Assert.InRange(native.CurrentTimePosition - (DateTime.Now.TimeOfDay.TotalHours - 6) * 2, -1, 1);
    }

    [Fact]
    public void MonthViewPortRebuildsEveryWeekAndResetRebuildsTheLayout() {
        var (_, month, native) = ConnectMonth();
        // Every laid-out week comes back, each with the new viewport height.
        var weeks = native.ResizeAppointmentArea(120);
        Assert.Equal(native.Layout.Weeks.Select(w => w.LogicalIndex), weeks.Select(w => w.LogicalIndex));
        Assert.All(weeks, w => Assert.Equal(120, w.AppointmentsViewPort));
        var layout = native.Layout;
        // Reset builds a new layout object, and the new layout keeps the 120 viewport.
        native.Reset();
        Assert.NotSame(layout, native.Layout);
        Assert.All(native.Layout.Weeks, w => Assert.Equal(120, w.AppointmentsViewPort));
    }

    [Fact]
    public void TemplatelessSlotsShareAFrameTimeLoaderAndTemplatedSlotsAThreadedOne() {
        // Only the appointment and header slots have templates here, so those use the threaded
        // loader and the other slots share one frame-time loader.
        var week = new WeekView { AppointmentTemplate = new DataTemplate(), HeaderItemTemplate = new DataTemplate() };
        var native = Connect(new WeekViewWrapper(), week);
        var container = native.Layout.Containers.Single(c => c.Start.Date == Wednesday);
        var frame = Assert.IsType<FrameTimeViewLoader>(container.Cells[0].Loader);
        Assert.All(new IViewLoader[] { container.AllDayCell.Loader, native.Layout.TimeRulerCellLoader, native.Layout.TimeRulerHeaderLoader }, l => Assert.Same(frame, l));
        var threaded = Assert.IsType<ThreadedViewLoader>(container.Appointments[0].Loader);
        Assert.Same(threaded, container.Header.Loader);

        // Adding a cell template moves the cells onto the existing threaded loader; neither loader
        // is recycled, and the all-day cell stays on the frame-time loader.
        week.CellTemplate = new DataTemplate();
        container = native.Layout.Containers.Single(c => c.Start.Date == Wednesday);
        Assert.Same(threaded, container.Cells[0].Loader);
        Assert.False(threaded.IsRecycled);
        Assert.Same(frame, container.AllDayCell.Loader);
        Assert.False(frame.IsRecycled);

        var loaders = new ViewLoaders();
        // Setting up for a month view after a day view keeps the cell loader and clears the
        // all-day and time-ruler loaders.
        loaders.InitForDayView(week);
        loaders.InitForMonthView(new MonthView());
        Assert.NotNull(loaders.CellViewLoader);
        Assert.All(new[] { loaders.AllDayCellViewLoader, loaders.AllDayAppointmentViewLoader, loaders.TimeRulerCellViewLoader, loaders.TimeRulerHeaderViewLoader }, Assert.Null);
    }

    [Fact]
    public void DisconnectUnsubscribesTheElementAndReleasesTheNativeView() {
        var day = new DayView();
        var wrapper = new DayViewWrapper();
        var native = Connect(wrapper, day);
        // Disconnect clears the element, releases the native view and drops its Interop.
        wrapper.Disconnect();
        Assert.Null(wrapper.Element);
        Assert.True(native.IsReleased);
        Assert.Null(native.Interop);
        // After Disconnect, element changes no longer reach the native view: the top row stays at
        // 18 and no idle is requested.
        day.TopRowTime = TimeSpan.FromHours(1);
        day.DataStorage.Appointments.Clear();
        Assert.Equal(18, native.TopRowIndex);
        Assert.False(native.IdleRequested);
    }
}
