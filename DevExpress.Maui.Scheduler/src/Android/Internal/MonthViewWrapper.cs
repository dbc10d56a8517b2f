/*
 * Connects a MAUI MonthView element to the native Android MonthView through a delegate. The
 * delegate forwards native requests to the wrapper: week containers, appointment viewport changes,
 * resets, idle and gestures. Element ApplyChanges events reset the native layout with a freshly
 * built month view info. The exception is while RequestWeekContainers navigates: the update
 * descriptor is then captured, and only the newly created week containers are returned. A viewport
 * change rebuilds view infos for every week, and gesture hits become scheduler gesture args
 * carrying the touched interval and appointment.
 */
using System;
using System.Collections.Generic;
using DevExpress.Maui.Scheduler.Native;
using DevExpress.Maui.Scheduler.Internal;
using System.Linq;
using DevExpress.Android.Scheduler.Views;
using DevExpress.Android.Scheduler.ViewInfos;
using static Android.Graphics.Bitmap;
using DevExpress.Android.Scheduler.Views.Hittesting;
using System.Collections;
using DevExpress.Android.Scheduler.ViewInfos.Containers;
using Android.Views;
using DevExpress.Maui.Scheduler;
using DevExpress.Android.Scheduler.Views.Interop;

namespace DevExpress.Maui.Scheduler.Android.Internal {
	/// <summary>
	/// Java-side callback object registered with the native month view; each member calls the
	/// matching wrapper method.
	/// </summary>
	internal class MonthViewWrapperDelegate : Java.Lang.Object, INativeMonthViewInterop {
		MonthViewWrapper baseWrapper;
		public MonthViewWrapperDelegate(MonthViewWrapper wrapper) {
			baseWrapper = wrapper;
		}
		public void RequestReset() {
			baseWrapper.RequestReset();
		}

		WeekContainerViewInfo[] INativeMonthViewInterop.RequestWeekContainers(int scrollDelta) {
			return baseWrapper.RequestWeekContainers(scrollDelta);
		}
		public IList<WeekContainerViewInfo> UpdateAppointmentViewPort(double appointmentsViewPort) {
			return baseWrapper.UpdateAppointmentViewPort(appointmentsViewPort);
		}
		void INativeIdleProvider.Idle() {
			baseWrapper.Idle();
		}
		void INativeGestureListener.Tap(SchedulerHitInfo hitInfo) {
			baseWrapper.Tap(hitInfo);
		}
		void INativeGestureListener.DoubleTap(SchedulerHitInfo hitInfo) {
			baseWrapper.DoubleTap(hitInfo);
		}
		void INativeGestureListener.LongPress(SchedulerHitInfo hitInfo) {
			baseWrapper.LongPress(hitInfo);
		}
	}

	public class MonthViewWrapper : SchedulerViewWrapper<MonthView, DevExpress.Android.Scheduler.Views.MonthView> {
		ViewLoaders viewLoaders = new ViewLoaders();
		/// <summary>
		/// Set only during RequestWeekContainers, so OnApplyChanges records the descriptor rather
		/// than resetting the layout.
		/// </summary>
		bool disableApplyChanges = false;
		UpdateDescriptor currentUpdateDescriptor;
		MonthViewWrapperDelegate monthViewWrapperDelegate;
		public override DevExpress.Android.Scheduler.Views.MonthView CreateNativeView() {
			var view = new DevExpress.Android.Scheduler.Views.MonthView(Context);
			monthViewWrapperDelegate = new MonthViewWrapperDelegate(this);
			view.SetNativeMonthViewInterop(monthViewWrapperDelegate);
			view.SetNativeIdleProvider(monthViewWrapperDelegate);
			view.SetNativeGestureListener(monthViewWrapperDelegate);
			return view;
		}
		/// <summary>
		/// Unlike the day-view wrapper, only ApplyChanges and RequestNativeIdle are subscribed and
		/// no current-time timer is started.
		/// </summary>
		public override void InitializeNativeView(MonthView element) {
			element.UseWideExtraRanges = true;
			element.ApplyChanges += OnApplyChanges;
			element.RequestNativeIdle += OnRequestNativeIdle;
			element.OnInitialized();
		}

		public override void Disconnect() {
			if (Element != null) {
				Element.ApplyChanges -= OnApplyChanges;
				Element.RequestNativeIdle -= OnRequestNativeIdle;
			}
			base.Disconnect();
		}

		void OnApplyChanges(object sender, UpdateDescriptorEventArgs e) {
			if (disableApplyChanges) {
				currentUpdateDescriptor = e.UpdateDescriptor;
				return;
			}
			// viewLoaders is passed by ref, so the factory may replace the loader set used by
			// later calls.
			Control.ResetLayout(ViewInfoFactory.CreateMonthViewInfo(Context, Element, ref viewLoaders));
		}

		void OnRequestNativeIdle(object sender, EventArgs e) {
			Control.RequestIdle();
		}

		internal void Idle() {
			Element.RaiseIdle();
		}

		internal void Tap(SchedulerHitInfo hitInfo) {
			var args = ConvertHitInfoToEventArgs(hitInfo);
			if (args != null)
				Element.RaiseTapEvent(args);
		}

		internal void DoubleTap(SchedulerHitInfo hitInfo) {
			var args = ConvertHitInfoToEventArgs(hitInfo);
			if(args != null)
				Element.RaiseDoubleTapEvent(args);
		}

		internal void LongPress(SchedulerHitInfo hitInfo) {
			var args = ConvertHitInfoToEventArgs(hitInfo);
			if(args != null)
				Element.RaiseLongPressEvent(args);
		}

		/// <summary>
		/// Indices yields the week's LogicalIndex, then the column, then the appointment position
		/// or, for all-day hits, its id. For a month hit with indices 3, 6, 1, the interval is that
		/// of cell 6 in the week with LogicalIndex 3, and the appointment is that week's second.
		/// </summary>
		SchedulerGestureEventArgs ConvertHitInfoToEventArgs(SchedulerHitInfo hitInfo) {
			var point = new Microsoft.Maui.Graphics.Point(hitInfo.X, hitInfo.Y);
			var cellHit = (hitInfo.HitTest == SchedulerHitTest.Cell) || (hitInfo.HitTest == SchedulerHitTest.AllDayAreaCell);
			var appointmentHit = (hitInfo.HitTest == SchedulerHitTest.Appointment) || (hitInfo.HitTest == SchedulerHitTest.AllDayAreaAppointment);
			var allDayHit = (hitInfo.HitTest == SchedulerHitTest.AllDayAreaCell) || (hitInfo.HitTest == SchedulerHitTest.AllDayAreaAppointment);
			if (!cellHit && !appointmentHit) {
				return new SchedulerGestureEventArgs(point);
			}
			DateTimeRange cellInterval;
			ICellContainerViewModel result = null;
			var vd = Element.VisualData;
			var logicalIndex = hitInfo.Indices.Poll();
			// The day-view branch is kept as well, so the conversion handles either visual data
			// type found on Element.
			if (vd is DayViewVisualData dayVisualData) {
				if (allDayHit) {
					var index = dayVisualData.AllDayCellContainers.BinarySearch((int)logicalIndex, (vm) => vm.LogicalIndex);
					result = dayVisualData.AllDayCellContainers[index];
					cellInterval = result.Interval;
				} else {
					var index = dayVisualData.CellContainers.BinarySearch((int)logicalIndex, (vm) => vm.LogicalIndex);
					result = dayVisualData.CellContainers[index];
					var columnIndex = (int)hitInfo.Indices.Poll();
					cellInterval = result.Cells[columnIndex].Interval;
				}
			}else if(vd is MonthViewVisualData monthVisualData) {
				var index = monthVisualData.Weeks.BinarySearch((int)logicalIndex, (vm) => vm.LogicalIndex);
				result = monthVisualData.Weeks[index];
				var columnIndex = (int)hitInfo.Indices.Poll();
				cellInterval = result.Cells[columnIndex].Interval;				
			}else {
				return new SchedulerGestureEventArgs(point);
			}
			var intervalInfo = new IntervalInfo(cellInterval.Start, cellInterval.End, allDayHit);
			if (appointmentHit) {
				AppointmentViewModel aptVm;
				if (allDayHit) {
					long id = (long)hitInfo.Indices.Poll();
					aptVm = result.Appointments.SingleOrDefault(aptVm => aptVm.Id == id);
				}else {
					aptVm = result.Appointments[(int)hitInfo.Indices.Poll()];
				}
				if (aptVm != null)
					return new SchedulerGestureEventArgs(point, intervalInfo, new AppointmentInfo(aptVm.Appointment));
			}
			return new SchedulerGestureEventArgs(point, intervalInfo);
		}

		/// <summary>
		/// A positive scrollDelta navigates forward; zero or negative navigates backward by its
		/// negation, so -1 calls NavigateBackward(1).
		/// </summary>
		internal WeekContainerViewInfo[] RequestWeekContainers(int scrollDelta) {
			// Any ApplyChanges raised by the navigation below is captured instead of triggering a
			// full reset.
			disableApplyChanges = true;
			if (scrollDelta > 0) {
				Element.NavigateForward(scrollDelta);
			} else {
				Element.NavigateBackward(-scrollDelta);
			}
			// Navigation raised no ApplyChanges, so an empty array is returned.
			if (currentUpdateDescriptor == null) {
				disableApplyChanges = false;
				return new WeekContainerViewInfo[0];
			}
			// Only weeks whose LogicalIndex appears in NewContainers get new view infos.
			var result = new List<WeekContainerViewInfo>(currentUpdateDescriptor.NewContainers.Count);
			var weeksVisualData = (Element.VisualData as MonthViewVisualData).Weeks;
			for (int i = 0, count = weeksVisualData.Count; i < count; i++) {
				var weekContainerVm = weeksVisualData[i];
				if (currentUpdateDescriptor.NewContainers.Contains(weekContainerVm.LogicalIndex)) {
					weekContainerVm.Invalidate();
					var newViewInfo = ViewInfoFactory.CreateWeekContainerViewInfo(Context, Element, weekContainerVm, viewLoaders);
					result.Add(newViewInfo);
				}
			}
			// Clearing both restores normal relayout handling and keeps the descriptor from being
			// reused on the next call.
			disableApplyChanges = false;
			currentUpdateDescriptor = null;
			return result.ToArray();
		}
		/// <summary>
		/// Stores the new viewport on the visual data, then invalidates and rebuilds the view info
		/// of every week, not just new ones, and returns them in Weeks order.
		/// </summary>
		internal IList<WeekContainerViewInfo> UpdateAppointmentViewPort(double appointmentsViewPort) {
			var visualData = Element.VisualData as MonthViewVisualData;
			visualData.AppointmentsViewPort = appointmentsViewPort;
			var weeksVisualData = visualData.Weeks;
			IList<WeekContainerViewInfo> result = new List<WeekContainerViewInfo>(weeksVisualData.Count);
			for (int i = 0; i < weeksVisualData.Count; i++) {
				var weekContainerVm = weeksVisualData[i];
				weekContainerVm.Invalidate();
				var newViewInfo = ViewInfoFactory.CreateWeekContainerViewInfo(Context, Element, weekContainerVm, viewLoaders);
				result.Add(newViewInfo);
			}
			return result;
		}
		/// <summary>
		/// Native-triggered full reset, the same work OnApplyChanges does outside navigation.
		/// </summary>
		internal void RequestReset() {
			Control.ResetLayout(ViewInfoFactory.CreateMonthViewInfo(Context, Element, ref viewLoaders));
		}
	}
}
