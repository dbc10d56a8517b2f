// Stand-in for the native calendar view's interop interfaces: what the native views call back on the managed side.
using System.Collections.Generic;
using DevExpress.Android.Scheduler.Views.Hittesting;
using DevExpress.Android.Scheduler.ViewInfos.Containers;

namespace DevExpress.Android.Scheduler.Views.Interop {
    /// <summary>
    /// Callbacks the stub's views invoke only when a caller plays the user's side, never on their
    /// own.
    /// </summary>
    public interface INativeIdleProvider {
        void Idle();
    }

    public interface INativeGestureListener {
        void Tap(SchedulerHitInfo hitInfo);
        void DoubleTap(SchedulerHitInfo hitInfo);
        void LongPress(SchedulerHitInfo hitInfo);
    }

    public interface INativeDayViewBaseInterop : INativeIdleProvider, INativeGestureListener {
        DayContainerViewInfo[] RequestContainers(int scrollDelta);
        void DayViewTopRowIndexChanged(double rowIndex);
    }

    public interface INativeMonthViewInterop : INativeIdleProvider, INativeGestureListener {
        WeekContainerViewInfo[] RequestWeekContainers(int scrollDelta);
        IList<WeekContainerViewInfo> UpdateAppointmentViewPort(double appointmentsViewPort);
        void RequestReset();
    }
}
