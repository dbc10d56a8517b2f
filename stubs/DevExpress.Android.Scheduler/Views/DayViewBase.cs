// Stand-in for the native day-based calendar view: keeps its interop, layout, top row and current-time position, and scrolls by containers or rows on a caller's request.
using Android.Content;
using DevExpress.Android.Scheduler.ViewInfos;
using DevExpress.Android.Scheduler.ViewInfos.Containers;
using DevExpress.Android.Scheduler.Views.Interop;

namespace DevExpress.Android.Scheduler.Views {
    public class DayViewBase : ViewBase {
        public DayViewBase(Context context) : base(context) {
        }

        public INativeDayViewBaseInterop Interop { get; private set; }
        public DayViewInfo Layout { get; private set; }
        public double TopRowIndex { get; private set; }
        public double CurrentTimePosition { get; private set; }

        public void SetNativeDayViewBaseInterop(INativeDayViewBaseInterop interop) {
            Interop = interop;
        }

        public void ResetLayout(DayViewInfo viewInfo) {
            Layout = viewInfo;
        }

        public void SetTopRowIndex(double rowIndex) {
            TopRowIndex = rowIndex;
        }

        public void SetCurrentTimePosition(double position) {
            CurrentTimePosition = position;
        }

        public override void ReleaseResources() {
            base.ReleaseResources();
            Interop = null;
            Layout = null;
        }

        // The user's side: a swipe by whole containers (days or weeks), or a vertical scroll to a row.
        public DayContainerViewInfo[] Scroll(int containerCount) {
            return Interop.RequestContainers(containerCount);
        }

        public void ScrollToRow(double rowIndex) {
            TopRowIndex = rowIndex;
            Interop.DayViewTopRowIndexChanged(rowIndex);
        }
    }
}
