// Stand-in for the native month calendar view: keeps its interop and layout, and scrolls by weeks, resizes its appointment area or asks for a reset on a caller's request.
using System.Collections.Generic;
using Android.Content;
using DevExpress.Android.Scheduler.ViewInfos;
using DevExpress.Android.Scheduler.ViewInfos.Containers;
using DevExpress.Android.Scheduler.Views.Interop;

namespace DevExpress.Android.Scheduler.Views {
    public class MonthView : ViewBase {
        public MonthView(Context context) : base(context) {
        }

        public INativeMonthViewInterop Interop { get; private set; }
        public MonthViewInfo Layout { get; private set; }

        public void SetNativeMonthViewInterop(INativeMonthViewInterop interop) {
            Interop = interop;
        }

        public void ResetLayout(MonthViewInfo viewInfo) {
            Layout = viewInfo;
        }

        public override void ReleaseResources() {
            base.ReleaseResources();
            Interop = null;
            Layout = null;
        }

        // The user's side: a swipe by whole weeks, a new height of the appointment area, a reset.
        public WeekContainerViewInfo[] Scroll(int weekCount) {
            return Interop.RequestWeekContainers(weekCount);
        }

        public IList<WeekContainerViewInfo> ResizeAppointmentArea(double appointmentsViewPort) {
            return Interop.UpdateAppointmentViewPort(appointmentsViewPort);
        }

        public void Reset() {
            Interop.RequestReset();
        }
    }
}
