/*
 * Runs the scheduler's week view and then its month view through their Android wrappers. Both
 * views share one storage seeded with three appointments. Each view is connected to its wrapper,
 * prints its visible range, scrolls one period forward and lists the containers that scroll
 * returns, then prints the range again. The taps are then sent as hit infos, the Tap handler
 * prints what each one hit, and the wrapper is disconnected before the next view is built.
 */
using System.Globalization;
using Android.Content;
using DevExpress.Android.Scheduler.Views.Hittesting;
using DevExpress.Maui.Scheduler;
using DevExpress.Maui.Scheduler.Android.Internal;

// Invariant culture keeps the ddd day names and the g-formatted tap times the same on every
// machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var start = new DateTime(2026, 12, 16);
var storage = new SchedulerDataStorage();
storage.Appointments.Add(new AppointmentItem { Id = 1, Subject = "Oil change", Start = start.AddHours(9), End = start.AddHours(10) });
storage.Appointments.Add(new AppointmentItem { Id = 2, Subject = "Tyre check", Start = start.AddDays(14).AddHours(14), End = start.AddDays(14).AddHours(15) });
storage.Appointments.Add(new AppointmentItem { Id = 3, Subject = "Holiday", Start = start.AddDays(15), End = start.AddDays(16), AllDay = true });

string Day(DateTime d) => d.ToString("ddd yyyy-MM-dd");
// Reads the first and last visible intervals, so it throws if VisibleIntervals is empty; the
// printed day count is the number of intervals.
void PrintVisible(ViewBase view) =>
    Console.WriteLine($"  visible: {Day(view.VisibleIntervals[0].Start)} .. {Day(view.VisibleIntervals[^1].Start)} ({view.VisibleIntervals.Count} days, start {Day(view.Start)})");
// Each tap prints the point, then the hit interval or "nothing", then the appointment's subject
// only when an appointment was hit.
void Listen(ViewBase view) =>
    view.Tap += (s, e) => Console.WriteLine($"  tap at {e.Point}: {(e.IntervalInfo == null ? "nothing" : $"{e.IntervalInfo.Start:g} - {e.IntervalInfo.End:g}")}"
        + (e.AppointmentInfo == null ? "" : $", appointment \"{e.AppointmentInfo.Appointment.Subject}\""));

Console.WriteLine("WeekView");
var week = new WeekView { Start = start, DataStorage = storage };
Listen(week);
var weekWrapper = new WeekViewWrapper();
weekWrapper.Connect(week, new Context());
PrintVisible(week);
// Scroll returns the containers built for the scroll; the PrintVisible calls before and after it
// show how the visible range moved.
var days = weekWrapper.Control.Scroll(1);
Console.WriteLine("  scrolled one week forward; new containers:");
foreach (var day in days)
    Console.WriteLine($"    {Day(day.Start)}: {day.Cells.Length} cells, appointments: {string.Join(", ", day.Appointments.Concat(day.AllDayAppointments).Select(a => a.Subject))}");
PrintVisible(week);
// Single throws unless exactly one returned day holds timed appointments; that day's LogicalIndex
// addresses it in both hit infos below.
var tyres = days.Single(d => d.Appointments.Length > 0);
weekWrapper.Control.Tap(new SchedulerHitInfo(40, 300, SchedulerHitTest.Cell, tyres.LogicalIndex, 20));
weekWrapper.Control.Tap(new SchedulerHitInfo(40, 560, SchedulerHitTest.Appointment, tyres.LogicalIndex, 28, 0));
weekWrapper.Disconnect();

Console.WriteLine("MonthView");
var month = new MonthView { Start = start, DataStorage = storage };
Listen(month);
var monthWrapper = new MonthViewWrapper();
monthWrapper.Connect(month, new Context());
PrintVisible(month);
var weeks = monthWrapper.Control.Scroll(1);
Console.WriteLine("  scrolled one month forward; new week containers:");
foreach (var w in weeks)
    Console.WriteLine($"    {Day(w.Start)} .. {Day(w.End.AddDays(-1))}: {w.Appointments.Length} appointments");
PrintVisible(month);
var first = monthWrapper.Control.Layout.Weeks.First(w => w.Appointments.Length > 0);
// The column is the appointment's day offset within its week; an appointment on the week's third
// day gives column 2.
int column = (first.Appointments[0].Start.Date - first.Start).Days;
monthWrapper.Control.Tap(new SchedulerHitInfo(10, 10, SchedulerHitTest.Cell, first.LogicalIndex, column));
// Same week and column as the cell tap, now as an Appointment hit with a trailing 0.
monthWrapper.Control.Tap(new SchedulerHitInfo(10, 30, SchedulerHitTest.Appointment, first.LogicalIndex, column, 0));
monthWrapper.Disconnect();
