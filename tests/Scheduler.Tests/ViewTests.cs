/*
 * Checks which days the week, work-week and month views show, and that navigation reports only
 * containers it newly needs. Also checks that appearance values set on a view win over defaults
 * and cause redraws. Navigate subscribes to ApplyChanges, performs one move and requires exactly
 * one event, returning that event's new container indices.
 */
using System.Globalization;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Scheduler;
using DevExpress.Maui.Scheduler.Internal;
using Microsoft.Maui.Graphics;
using Xunit;

namespace Scheduler.Tests;

public class ViewTests {
    static readonly DateTime Wednesday = new DateTime(2026, 12, 16);
    /// <summary>
    /// Reduces a view to the start of each visible interval, one per day.
    /// </summary>
    static List<DateTime> Days(ViewBase view) => view.VisibleIntervals.Select(r => r.Start).ToList();

    [Fact]
    public void WeekWorkWeekAndMonthViewsShowTheirDays() {
        var week = Days(new WeekView { Start = Wednesday });
        Assert.Equal(7, week.Count);
        // The week begins on the current culture's first day of week, so the test holds under any
        // culture.
        Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek, week[0].DayOfWeek);
        Assert.Contains(Wednesday, week);
        // The work week is the same week with Saturday and Sunday removed, in the same order.
        Assert.Equal(week.Where(d => d.DayOfWeek is not DayOfWeek.Saturday and not DayOfWeek.Sunday), Days(new WorkWeekView { Start = Wednesday }));

        var month = Days(new MonthView { Start = Wednesday });
        // The month view shows whole, consecutive weeks. The ranges allow for any first day of
        // week before the month's first day and after its last day.
        Assert.Equal(0, month.Count % 7);
        Assert.Equal(Enumerable.Range(0, month.Count).Select(i => month[0].AddDays(i)), month);
        Assert.InRange(month[0], new DateTime(2026, 11, 24), new DateTime(2026, 12, 1));
        Assert.InRange(month[^1], new DateTime(2026, 12, 31), new DateTime(2027, 1, 6));
    }

    static List<int> Navigate(ViewBase view, Action<ViewBase> move) {
        var news = new List<List<int>>();
        view.ApplyChanges += (s, e) => news.Add(e.UpdateDescriptor.NewContainers);
        move(view);
        // Assert.Single fails if the move raises no ApplyChanges or raises more than one.
        return Assert.Single(news);
    }

    [Fact]
    public void NavigationReportsOnlyNewContainers() {
        // A day container's logical index is the whole number of days since DateTime.MinValue.
        int day = (int)(Wednesday.Ticks / TimeSpan.TicksPerDay);
        var view = new DayView { Start = Wednesday };
        // Wide extra ranges keep one extra day on each side, giving three containers.
        view.UseWideExtraRanges = true;
        view.OnInitialized();
        Assert.Equal(new[] { day - 1, day, day + 1 }, ((DayViewVisualData)view.VisualData).CellContainers.Select(c => c.LogicalIndex));
        // After moving forward, day and day + 1 already exist, so only day + 2 is new. Moving back
        // then needs only day - 1.
        Assert.Equal(new[] { day + 2 }, Navigate(view, v => v.NavigateForward(1)));
        Assert.Equal(new[] { day - 1 }, Navigate(view, v => v.NavigateBackward(1)));

        var month = new MonthView { Start = Wednesday };
        month.OnInitialized();
        var before = ((MonthViewVisualData)month.VisualData).Weeks.Select(w => w.LogicalIndex).ToList();
        var added = Navigate(month, v => v.NavigateForward(1));
        var after = ((MonthViewVisualData)month.VisualData).Weeks.Select(w => w.LogicalIndex).ToList();
        // The reported weeks must be exactly those present after the move and absent before it.
        Assert.Equal(after.Except(before), added);
        Assert.Equal(7, ((MonthViewVisualData)month.VisualData).Weeks[0].Cells.Count);
    }

    [Fact]
    public void AppearanceSetValueWinsOverThemeAndFactoryAndRedraws() {
        var view = new DayView();
        // With nothing set, the cell background comes from the default and the alternate ruler
        // header color is DXColor.Default.
        Assert.Equal(Color.FromArgb("#F8F9FA"), view.ActualAppearance.CellBackgroundColor);
        Assert.Equal(DXColor.Default, view.ActualAppearance.RulerHeaderAlternateBackgroundColor);
        view.OnInitialized();
        int redraws = 0;
        view.ApplyChanges += (s, e) => redraws++;

        // Each appearance property assignment raises one ApplyChanges.
        view.CellAppearance.BackgroundColor = Colors.Red;
        view.TimeRulerHeaderAppearance.AlternateBackgroundColor = Colors.Blue;
        Assert.Equal(Colors.Red, view.ActualAppearance.CellBackgroundColor);
        Assert.Equal(Colors.Blue, view.ActualAppearance.RulerHeaderAlternateBackgroundColor);
        Assert.Equal(2, redraws);

        var old = view.CellAppearance;
        // Replacing CellAppearance and then editing the replaced instance together raise exactly
        // one more ApplyChanges.
        view.CellAppearance = new DayViewCellAppearance();
        old.BackgroundColor = Colors.Green;
        Assert.Equal(3, redraws);
    }

    [Fact]
    public void EveryActualAppearanceValueResolves() {
        // Each getter is read by reflection; the test passes only if none of them throws.
        foreach(object appearance in new object[] { new DayView().ActualAppearance, new WeekView().ActualAppearance, new WorkWeekView().ActualAppearance, new MonthView().ActualAppearance })
            foreach(var property in appearance.GetType().GetProperties())
                property.GetValue(appearance);
    }
}
