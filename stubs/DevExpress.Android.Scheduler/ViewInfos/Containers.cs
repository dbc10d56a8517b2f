// Stand-in for the native calendar view's container view infos: plain data holders of one day (or one week) of a layout.
using System;
using DevExpress.Android.Scheduler.ViewInfos;

namespace DevExpress.Android.Scheduler.ViewInfos.Containers {
    public class DayContainerViewInfo : Java.Lang.Object {
        public int LogicalIndex { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public HeaderViewInfo Header { get; set; }
        public CellViewInfo[] Cells { get; set; }
        public CellViewInfo AllDayCell { get; set; }
        public AppointmentViewInfo[] Appointments { get; set; }
        public AppointmentViewInfo[] AllDayAppointments { get; set; }
    }

    public class WeekContainerViewInfo : Java.Lang.Object {
        public int LogicalIndex { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public CellViewInfo[] Cells { get; set; }
        public AppointmentViewInfo[] Appointments { get; set; }
        public double AppointmentsViewPort { get; set; }
    }
}
