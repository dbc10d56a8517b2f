/*
 * Connects a MAUI day-based scheduler element to the native Android DayViewBase. A delegate
 * registered in CreateNativeView forwards native callbacks to the wrapper: container requests,
 * top-row changes, idle and gestures. The wrapper passes each one to the element and its visual
 * data. In the other direction, element events trigger full relayouts, idle requests and row-index
 * updates on the native control. While navigating for a scroll, the wrapper holds back full
 * relayouts and returns view infos only for the containers the navigation created.
 */
using System;
using System.Collections.Generic;
using DevExpress.Maui.Scheduler.Native;
using DevExpress.Maui.Scheduler.Internal;
using DevExpress.Android.Scheduler;
using System.Linq;
using DevExpress.Android.Scheduler.Views;
using static Android.Renderscripts.ScriptIntrinsicYuvToRGB;
using DevExpress.Android.Scheduler.Views.Hittesting;
using static Android.Graphics.Bitmap;
using DevExpress.Android.Scheduler.ViewInfos;
using Java.Lang;
using DevExpress.Android.Scheduler.ViewInfos.Containers;
using DevExpress.Android.Scheduler.Views.Interop;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Scheduler.Android.Internal {
	/// <summary>
	/// Derives from Java.Lang.Object so the native view can hold it as a callback; each interop,
	/// idle and gesture callback is forwarded unchanged to the owning wrapper.
	/// </summary>
	internal class DayViewBaseWrapperDelegate<T> : Java.Lang.Object, INativeDayViewBaseInterop where T : DayViewBase {
		DayViewBaseWrapper<T> baseWrapper;
		public DayViewBaseWrapperDelegate(DayViewBaseWrapper<T> wrapper) {
			baseWrapper = wrapper;
		}

		DayContainerViewInfo[] INativeDayViewBaseInterop.RequestContainers(int scrollDelta) {
			return baseWrapper.RequestContainers(scrollDelta);
		}

		void INativeDayViewBaseInterop.DayViewTopRowIndexChanged(double rowIndex) {
			baseWrapper.DayViewTopRowIndexChanged(rowIndex);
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

	public abstract class DayViewBaseWrapper<T> : SchedulerViewWrapper<T, DevExpress.Android.Scheduler.Views.DayViewBase> where T : DayViewBase {
		/// <summary>
		/// Loader set handed to ViewInfoFactory; full relayouts pass it by ref, so the factory may
		/// replace this instance.
		/// </summary>
		ViewLoaders viewLoaders = new ViewLoaders();
		/// <summary>
		/// True only while RequestContainers navigates; OnApplyChanges then stores the descriptor
		/// instead of relaying out.
		/// </summary>
		bool disableApplyChanges = false;
		/// <summary>
		/// Descriptor captured during navigation; if several ApplyChanges arrive, only the last one
		/// is kept, and it is cleared after use.
		/// </summary>
		UpdateDescriptor currentUpdateDescriptor;
		DayViewBaseWrapperDelegate<T> dayViewBaseWrapperDelegate;

		protected DayViewBaseWrapper() {
		}

		public override DevExpress.Android.Scheduler.Views.DayViewBase CreateNativeView() {
			DevExpress.Android.Scheduler.Views.DayViewBase view = new DevExpress.Android.Scheduler.Views.DayViewBase(Context);
			dayViewBaseWrapperDelegate = new DayViewBaseWrapperDelegate<T>(this);
			view.SetNativeDayViewBaseInterop(dayViewBaseWrapperDelegate);
			view.SetNativeIdleProvider(dayViewBaseWrapperDelegate);
			view.SetNativeGestureListener(dayViewBaseWrapperDelegate);
			return view;
		}
		
		/// <summary>
		/// Handlers are attached before OnInitialized and the current-time timer start, so events
		/// raised from those calls are already routed to the native control.
		/// </summary>
		public override void InitializeNativeView(T element) {
			element.UseWideExtraRanges = true;
			element.ApplyChanges += OnApplyChanges;
			element.RequestNativeIdle += OnRequestNativeIdle;
			element.TopRowTimeChanged += OnTopRowTimeChanged;
			element.CurrentTimePositionChanged += OnCurrentTimePositionChanged;
			element.OnInitialized();
			element.StartCurrentTimeTimer();
		}
		

		/// <summary>
		/// Removes the same four handlers attached in InitializeNativeView; with a null Element
		/// only the base disconnect runs.
		/// </summary>
		public override void Disconnect() {
			if (Element != null) {
				Element.ApplyChanges -= OnApplyChanges;
				Element.RequestNativeIdle -= OnRequestNativeIdle;
				Element.TopRowTimeChanged -= OnTopRowTimeChanged;
				Element.CurrentTimePositionChanged -= OnCurrentTimePositionChanged;
			}
			base.Disconnect();
		}

		/// <summary>
		/// Outside navigation, any change rebuilds the whole day view info and resets the native
		/// layout.
		/// </summary>
		void OnApplyChanges(object sender, UpdateDescriptorEventArgs e) {
			if (disableApplyChanges) {
				currentUpdateDescriptor = e.UpdateDescriptor;
				return;
			}
			Control.ResetLayout(ViewInfoFactory.CreateDayViewInfo(Context, Element, ref viewLoaders));
		}

		void OnRequestNativeIdle(object sender, EventArgs e) {
			Control.RequestIdle();
		}

		void OnCurrentTimePositionChanged(object sender, TimeToPositionEventArgs e) {
			Control.SetCurrentTimePosition(e.RowIndex);
		}

		void OnTopRowTimeChanged(object sender, TimeToPositionEventArgs e) {
			Control.SetTopRowIndex(e.RowIndex);
		}

		/// <summary>
		/// A positive scrollDelta navigates forward by that many steps; zero or negative navigates
		/// backward by its negation, so -2 calls NavigateBackward(2).
		/// </summary>
		internal DayContainerViewInfo[] RequestContainers(int scrollDelta) {
			// Set before navigating so that the ApplyChanges raised by navigation only records
			// which containers are new.
			disableApplyChanges = true;
			if (scrollDelta > 0) {
				Element.NavigateForward(scrollDelta);
			} else {
				Element.NavigateBackward(-scrollDelta);
			}
			// No ApplyChanges arrived during navigation, so nothing new is returned.
			if (currentUpdateDescriptor == null) {
				disableApplyChanges = false;
				return new DayContainerViewInfo[0];
			}
			// View infos are built only for containers whose LogicalIndex appears in
			// NewContainers; the others are not returned.
			var result = new List<DayContainerViewInfo>(currentUpdateDescriptor.NewContainers.Count);
			var visualData = Element.VisualData as DayViewVisualData;
			var dayContainersVm = visualData.CellContainers;
			var allDayCellsVm = visualData.AllDayCellContainers;
			// AllDayCellContainers and DateHeaders are read at the same position i as
			// CellContainers, so the three lists must stay aligned.
			for (int i = 0, count = dayContainersVm.Count; i < count; i++) {
				var dayContainerVm = dayContainersVm[i];
				if (currentUpdateDescriptor.NewContainers.Contains(dayContainerVm.LogicalIndex)) {
					dayContainerVm.Invalidate();
					var allDayCellVm = allDayCellsVm[i];
					var dayHeaderVm = visualData.DateHeaders[i];
					var newViewInfo = ViewInfoFactory.CreateDayContainerViewInfo(Context, allDayCellVm, dayContainerVm, Element, dayHeaderVm, dayHeaderVm.IsToday, viewLoaders);
					result.Add(newViewInfo);
				}
			}
			// Resetting both restores full relayouts for later ApplyChanges and keeps the next
			// navigation from reusing this descriptor.
			disableApplyChanges = false;
			currentUpdateDescriptor = null;
			return result.ToArray();
		}

		/// <summary>
		/// Native scrolling reports the top row index as a double, which becomes the visual data's
		/// top row time; OnTopRowTimeChanged carries changes the other way.
		/// </summary>
		internal void DayViewTopRowIndexChanged(double rowIndex) {
			(Element.VisualData as DayViewVisualData).UpdateTopRowTime(rowIndex);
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
			if (args != null)
				Element.RaiseDoubleTapEvent(args);			
		}

		internal void LongPress(SchedulerHitInfo hitInfo) {
			var args = ConvertHitInfoToEventArgs(hitInfo);
			if (args != null)
				Element.RaiseLongPressEvent(args);
		}

		/// <summary>
		/// hitInfo.Indices is read in a fixed order: first the container LogicalIndex, then the
		/// cell column for hits outside the all-day area. For appointments it then gives the
		/// position in Appointments, or the id for all-day ones. For example, an Appointment hit in
		/// a day view with indices 5, 2, 0 yields cell 2 of container 5 and that container's first
		/// appointment.
		/// </summary>
		SchedulerGestureEventArgs ConvertHitInfoToEventArgs(SchedulerHitInfo hitInfo) {
			var point = new Microsoft.Maui.Graphics.Point(hitInfo.X, hitInfo.Y);
			var cellHit = (hitInfo.HitTest == SchedulerHitTest.Cell) || (hitInfo.HitTest == SchedulerHitTest.AllDayAreaCell);
			var appointmentHit = (hitInfo.HitTest == SchedulerHitTest.Appointment) || (hitInfo.HitTest == SchedulerHitTest.AllDayAreaAppointment);
			var allDayHit = (hitInfo.HitTest == SchedulerHitTest.AllDayAreaCell) || (hitInfo.HitTest == SchedulerHitTest.AllDayAreaAppointment);
			// Hits on anything other than a cell or appointment carry only the point.
			if (!cellHit && !appointmentHit) {
				return new SchedulerGestureEventArgs(point);
			}
			DateTimeRange cellInterval;
			ICellContainerViewModel result = null;
			var vd = Element.VisualData;
			var logicalIndex = hitInfo.Indices.Poll();
			if (vd is DayViewVisualData dayVisualData) {
				if (allDayHit) {
					var index = dayVisualData.AllDayCellContainers.BinarySearch((int)logicalIndex, (vm) => vm.LogicalIndex);
					result = dayVisualData.AllDayCellContainers[index];
					// An all-day container supplies its own Interval as the cell interval, and no
					// column index is read.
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
					// All-day appointments are matched by id; an id that none has reports only the
					// cell.
					aptVm = result.Appointments.SingleOrDefault(aptVm => aptVm.Id == id);
				}else {
					aptVm = result.Appointments[(int)hitInfo.Indices.Poll()];
				}
				// If no appointment matches, the args fall back to the point and interval only.
				if (aptVm != null)
					return new SchedulerGestureEventArgs(point, intervalInfo, new AppointmentInfo(aptVm.Appointment));
			}
			return new SchedulerGestureEventArgs(point, intervalInfo);
		}
	}
}
