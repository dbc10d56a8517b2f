/*
 * Holds the loaders used to build each kind of scheduler element view. Slots without a template
 * share one frame-time loader, and slots with a template share one threaded loader. Each Init call
 * first recycles and clears the previous loaders, so the set reflects a single view's templates.
 */
using DevExpress.Android.Scheduler;
using DevExpress.Android.Scheduler.Providers;
using DevExpress.Android.Scheduler.ViewInfos;
using DevExpress.Maui.Scheduler.Native;

namespace DevExpress.Maui.Scheduler.Android.Internal {
	public class ViewLoaders {
		FrameTimeViewLoader frameTimeViewLoader = null;
		ThreadedViewLoader threadedViewLoader = null;

		public IViewLoader CellViewLoader { get; set; }
		public IViewLoader AppointmentViewLoader { get; set; }
		public IViewLoader DayHeaderViewLoader { get; set; }
		public IViewLoader AllDayCellViewLoader { get; set; }
		public IViewLoader AllDayAppointmentViewLoader { get; set; }
		public IViewLoader TimeRulerCellViewLoader { get; set; }
		public IViewLoader TimeRulerHeaderViewLoader { get; set; }

		public void InitForDayView(DayViewBase dayView) {
			Recycle();

			CellViewLoader = CreateViewLoader(dayView.CellTemplate);
			AppointmentViewLoader = CreateViewLoader(dayView.AppointmentTemplate);
			DayHeaderViewLoader = CreateViewLoader(dayView.HeaderItemTemplate);
			AllDayCellViewLoader = CreateViewLoader(dayView.AllDayCellTemplate);
			AllDayAppointmentViewLoader = CreateViewLoader(dayView.AllDayAppointmentTemplate);
			TimeRulerCellViewLoader = CreateViewLoader(dayView.TimeRulerCellTemplate);
			TimeRulerHeaderViewLoader = CreateViewLoader(dayView.TimeRulerHeaderTemplate);
		}

		/// <summary>
		/// Only the cell, appointment and header loaders are set; the all-day and time-ruler slots
		/// stay null after Recycle.
		/// </summary>
		public void InitForMonthView(MonthView monthView) {
			Recycle();

			CellViewLoader = CreateViewLoader(monthView.CellTemplate);
			AppointmentViewLoader = CreateViewLoader(monthView.AppointmentTemplate);
			DayHeaderViewLoader = CreateViewLoader(monthView.HeaderItemTemplate);
		}

		void Recycle() {
			if(frameTimeViewLoader != null) {
				frameTimeViewLoader.Recycle();
				frameTimeViewLoader = null;
			}
			if(threadedViewLoader != null) {
				threadedViewLoader.Recycle();
				threadedViewLoader = null;
			}

			CellViewLoader = null;
			AppointmentViewLoader = null;
			DayHeaderViewLoader = null;
			AllDayCellViewLoader = null;
			AllDayAppointmentViewLoader = null;
			TimeRulerCellViewLoader = null;
			TimeRulerHeaderViewLoader = null;
		}

		/// <summary>
		/// At most one loader of each kind exists per Init, so every templated slot shares one
		/// threaded loader. For example, a day view with only AppointmentTemplate set gets the
		/// threaded loader for appointments and the same frame-time loader for the other six slots.
		/// </summary>
		IViewLoader CreateViewLoader(Microsoft.Maui.Controls.DataTemplate dataTemplate) {
			if(dataTemplate == null) {
				if(frameTimeViewLoader == null) {
					frameTimeViewLoader = NativeObjectFactory.CreateFrameTimeViewLoader();
				}
				return frameTimeViewLoader;
			} else {
				if(threadedViewLoader == null) {
					// A recycled instance from ViewInfoFactory is reused when available, and
					// IsRecycled is cleared on whichever instance is used.
					threadedViewLoader = ViewInfoFactory.GetRecycledInstance<ThreadedViewLoader>();
					if (threadedViewLoader == null)
						threadedViewLoader = new ThreadedViewLoader();

					threadedViewLoader.IsRecycled = false;
				}
				return threadedViewLoader;
			}			
		}
	}
	
}
