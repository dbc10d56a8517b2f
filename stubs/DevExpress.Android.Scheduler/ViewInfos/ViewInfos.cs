// Stand-in for the native calendar view's view infos: plain data holders of what a layout shows, filled by the managed side.
using System;
using Android.Graphics;
using DevExpress.Android.Scheduler.Providers;
using DevExpress.Android.Scheduler.ViewInfos.Containers;

namespace DevExpress.Android.Scheduler.ViewInfos {
    public class DayViewInfo : Java.Lang.Object {
        public DayContainerViewInfo[] Containers { get; set; }
        public int RowCount { get; set; }
        public double TimeRulerWidth { get; set; }
        public bool ShowTimeIndicator { get; set; }
        public Color TimeIndicatorColor { get; set; }
        public IViewLoader TimeRulerCellLoader { get; set; }
        public IViewLoader TimeRulerHeaderLoader { get; set; }
    }

    public class MonthViewInfo : Java.Lang.Object {
        public WeekContainerViewInfo[] Weeks { get; set; }
        public HeaderViewInfo[] Headers { get; set; }
    }

    public class CellViewInfo : Java.Lang.Object {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public Color BackgroundColor { get; set; }
        public Color BorderColor { get; set; }
        public IViewLoader Loader { get; set; }
    }

    public class HeaderViewInfo : Java.Lang.Object {
        public DateTime Date { get; set; }
        public bool IsToday { get; set; }
        public Color BackgroundColor { get; set; }
        public Color TextColor { get; set; }
        public IViewLoader Loader { get; set; }
    }

    public class AppointmentViewInfo : Java.Lang.Object {
        public long Id { get; set; }
        public string Subject { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public Color TextColor { get; set; }
        public Color BorderColor { get; set; }
        public IViewLoader Loader { get; set; }
    }
}
