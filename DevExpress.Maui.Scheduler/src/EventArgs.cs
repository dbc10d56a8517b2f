using System;
using System.Collections.Generic;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Scheduler {
    public enum SnapToCellsMode { Always, Never }
    public enum TimeIndicatorVisibility { Never, TodayView, Always }
    public enum TimeMarkerVisibility { Never, TodayView, Always }

    public class IntervalInfo {
        public IntervalInfo(DateTime start, DateTime end, bool allDay) {
            Start = start;
            End = end;
            AllDay = allDay;
        }
        public DateTime Start { get; }
        public DateTime End { get; }
        public bool AllDay { get; }
    }

    public class AppointmentInfo {
        public AppointmentInfo(AppointmentItem appointment) {
            Appointment = appointment;
        }
        public AppointmentItem Appointment { get; }
    }

    /// <summary>
    /// A tap, double tap or long press: the point, and the cell and appointment under it when
    /// there are any.
    /// </summary>
    public class SchedulerGestureEventArgs : EventArgs {
        public SchedulerGestureEventArgs(Point point, IntervalInfo intervalInfo = null, AppointmentInfo appointmentInfo = null) {
            Point = point;
            IntervalInfo = intervalInfo;
            AppointmentInfo = appointmentInfo;
        }
        public Point Point { get; }
        public IntervalInfo IntervalInfo { get; }
        public AppointmentInfo AppointmentInfo { get; }
    }

    /// <summary>
    /// Carries the default work time of one interval; a handler may replace it with WorkTime or
    /// with several WorkTimes.
    /// </summary>
    public class CustomWorkTimeEventArgs : EventArgs {
        public CustomWorkTimeEventArgs(DateTimeRange interval) {
            Interval = interval;
        }
        public DateTimeRange Interval { get; }
        public TimeSpanRange WorkTime { get; set; }
        public IEnumerable<TimeSpanRange> WorkTimes { get; set; }
    }

    public delegate void CustomWorkTimeEventHandler(object sender, CustomWorkTimeEventArgs e);
}
