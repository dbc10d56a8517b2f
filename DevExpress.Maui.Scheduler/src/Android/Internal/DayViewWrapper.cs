/*
 * Binds the shared day-view wrapper logic to the DayView element type without adding behavior.
 */
using DevExpress.Android.Scheduler;
using DevExpress.Android.Scheduler.Views;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Scheduler.Internal;
using DevExpress.Maui.Scheduler.Native;

namespace DevExpress.Maui.Scheduler.Android.Internal {
	public class DayViewWrapper : DayViewBaseWrapper<DayView> {
		public DayViewWrapper() {
		}
	}
}
