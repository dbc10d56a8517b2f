/*
 * Converts day-view and month-view visual data into native view-info trees: the day view gets one
 * container per date column, the month view one per week plus a row of weekday headers. Both entry
 * points first store the caller's current loaders in a static list, then let the loaders re-init
 * for the view. Later code can claim a stored loader through GetRecycledInstance once it reports
 * being recycled. Colours are read once per container from the element's actual appearance and
 * turned into Android colours.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using DevExpress.Android.Scheduler.Providers;
using DevExpress.Android.Scheduler.ViewInfos;
using DevExpress.Android.Scheduler.ViewInfos.Containers;
using DevExpress.Maui.Scheduler.Android.Internal;
using DevExpress.Maui.Scheduler.Internal;
using AndroidColor = global::Android.Graphics.Color;

namespace DevExpress.Maui.Scheduler.Native {
	/// <summary>
	/// Turns a view's visual data into the view infos that the native view lays out, with the
	/// colors of the view's actual appearance and the loaders of its template slots.
	/// </summary>
	public static class ViewInfoFactory {
		static readonly List<IViewLoader> recycledInstances = new List<IViewLoader>();

		/// <summary>
		/// viewLoaders is passed by ref: on the first call null is replaced with a new ViewLoaders
		/// that is written back, so the caller keeps that instance for later calls.
		/// PrepareViewLoaders must run before InitForDayView so the old loaders are stored before
		/// the init replaces them.
		/// </summary>
		public static DayViewInfo CreateDayViewInfo(Context context, DayViewBase element, ref ViewLoaders viewLoaders) {
			viewLoaders = PrepareViewLoaders(viewLoaders);
			viewLoaders.InitForDayView(element);
			var visualData = (DayViewVisualData)element.VisualData;
			// DateHeaders and AllDayCellContainers are read with the same index as CellContainers,
			// so each needs at least as many entries, e.g. a three-day view needs three of each.
			var containers = new DayContainerViewInfo[visualData.CellContainers.Count];
			for(int i = 0; i < containers.Length; i++) {
				var header = visualData.DateHeaders[i];
				containers[i] = CreateDayContainerViewInfo(context, visualData.AllDayCellContainers[i], visualData.CellContainers[i], element, header, header.IsToday, viewLoaders);
			}
			return new DayViewInfo {
				Containers = containers,
				RowCount = visualData.RowCount,
				TimeRulerWidth = element.TimeRulerWidth,
				ShowTimeIndicator = visualData.ShowTimeIndicator,
				TimeIndicatorColor = ToNative(DayViewBase.GetActualAppearance(element).TimeIndicatorBackgroundColor),
				TimeRulerCellLoader = viewLoaders.TimeRulerCellViewLoader,
				TimeRulerHeaderLoader = viewLoaders.TimeRulerHeaderViewLoader
			};
		}

		/// <summary>
		/// Today's column uses the today background for both plain and work-time cells, so
		/// work-time shading does not show on today; on other days work-time cells get
		/// CellWorkTimeBackgroundColor.
		/// </summary>
		public static DayContainerViewInfo CreateDayContainerViewInfo(Context context, AllDayCellContainerViewModel allDayContainer, DayCellContainerViewModel dayContainer,
			DayViewBase element, DateHeaderViewModel header, bool isToday, ViewLoaders viewLoaders) {
			var appearance = DayViewBase.GetActualAppearance(element);
			var cellBorder = ToNative(appearance.CellBorderColor);
			var cellBackground = ToNative(isToday ? appearance.CellTodayBackgroundColor : appearance.CellBackgroundColor);
			var workTimeBackground = isToday ? cellBackground : ToNative(appearance.CellWorkTimeBackgroundColor);
			// Stays a MAUI colour here and is converted where the all-day cell is built.
			var allDayBackground = isToday ? appearance.AllDayAreaCellTodayBackgroundColor : appearance.AllDayAreaCellBackgroundColor;
			// AllDayCell is built from allDayContainer.Cells[0] alone, so the all-day container
			// needs at least one cell. Timed and all-day appointments take separate text and
			// border colours and separate loaders.
			return new DayContainerViewInfo {
				LogicalIndex = dayContainer.LogicalIndex,
				Start = dayContainer.Interval.Start,
				End = dayContainer.Interval.End,
				Header = CreateHeader(header.Date, isToday, appearance, viewLoaders.DayHeaderViewLoader),
				Cells = dayContainer.Cells.Select(c => CreateCell(c, c.IsWorkTime ? workTimeBackground : cellBackground, cellBorder, viewLoaders.CellViewLoader)).ToArray(),
				AllDayCell = CreateCell(allDayContainer.Cells[0], ToNative(allDayBackground), ToNative(appearance.AllDayAreaCellBorderColor), viewLoaders.AllDayCellViewLoader),
				Appointments = CreateAppointments(dayContainer, appearance.AppointmentTextColor, appearance.AppointmentBorderColor, viewLoaders.AppointmentViewLoader),
				AllDayAppointments = CreateAppointments(allDayContainer, appearance.AllDayAppointmentTextColor, appearance.AllDayAppointmentBorderColor, viewLoaders.AllDayAppointmentViewLoader)
			};
		}

		/// <summary>
		/// Follows the same order as the day view: prepare the loaders, write them back through
		/// ref, then init them for the month view.
		/// </summary>
		public static MonthViewInfo CreateMonthViewInfo(Context context, MonthView element, ref ViewLoaders viewLoaders) {
			viewLoaders = PrepareViewLoaders(viewLoaders);
			viewLoaders.InitForMonthView(element);
			var weeks = ((MonthViewVisualData)element.VisualData).Weeks;
			var headerLoader = viewLoaders.DayHeaderViewLoader;
			// Headers come from the first week's cells, one per column, and are empty when there
			// are no weeks. A header counts as today when its weekday equals today's weekday, so
			// when today is a Monday the Monday column is marked, whatever month is shown.
			var headers = weeks.Count == 0 ? new HeaderViewInfo[0]
				: weeks[0].Cells.Select(c => CreateHeader(c.Interval.Start, c.Interval.Start.DayOfWeek == System.DateTime.Today.DayOfWeek, element.ActualAppearance, headerLoader)).ToArray();
			// Copied to a local because a ref parameter cannot be captured by the lambda below.
			var loaders = viewLoaders;
			return new MonthViewInfo {
				Weeks = weeks.Select(w => CreateWeekContainerViewInfo(context, element, w, loaders)).ToArray(),
				Headers = headers
			};
		}

		/// <summary>
		/// A month cell gets the today background from its own IsToday flag, unlike the headers,
		/// which compare weekdays. AppointmentsViewPort is read from the month visual data, so
		/// every week gets the same value.
		/// </summary>
		public static WeekContainerViewInfo CreateWeekContainerViewInfo(Context context, MonthView element, WeekContainerViewModel week, ViewLoaders viewLoaders) {
			var appearance = element.ActualAppearance;
			var cellBorder = ToNative(appearance.CellBorderColor);
			var cellBackground = ToNative(appearance.CellBackgroundColor);
			var todayBackground = ToNative(appearance.CellTodayBackgroundColor);
			return new WeekContainerViewInfo {
				LogicalIndex = week.LogicalIndex,
				Start = week.Interval.Start,
				End = week.Interval.End,
				Cells = week.Cells.Select(c => CreateCell(c, c.IsToday ? todayBackground : cellBackground, cellBorder, viewLoaders.CellViewLoader)).ToArray(),
				Appointments = CreateAppointments(week, appearance.AppointmentTextColor, appearance.AppointmentBorderColor, viewLoaders.AppointmentViewLoader),
				AppointmentsViewPort = ((MonthViewVisualData)element.VisualData).AppointmentsViewPort
			};
		}

		/// <summary>
		/// A loader that was handed in here before its view loaders were initialized again, once it
		/// is recycled; null when there is none.
		/// </summary>
		public static T GetRecycledInstance<T>() where T : class, IViewLoader {
			// Loaders whose IsRecycled is still false stay in the list for a later call; the one
			// returned is removed so it cannot be handed out twice.
			var instance = recycledInstances.OfType<T>().FirstOrDefault(l => l.IsRecycled);
			if(instance != null)
				recycledInstances.Remove(instance);
			return instance;
		}

		/// <summary>
		/// The loaders in use are about to be recycled by the next init; they are kept so that the
		/// init can take them up again.
		/// </summary>
		static ViewLoaders PrepareViewLoaders(ViewLoaders viewLoaders) {
			// First call: nothing to store yet, so a fresh ViewLoaders is returned and written
			// back through the callers' ref.
			if(viewLoaders == null)
				return new ViewLoaders();
			// All seven loader slots; slots not yet filled are null and filtered out below.
			var inUse = new[] { viewLoaders.CellViewLoader, viewLoaders.AppointmentViewLoader, viewLoaders.DayHeaderViewLoader, viewLoaders.AllDayCellViewLoader,
				viewLoaders.AllDayAppointmentViewLoader, viewLoaders.TimeRulerCellViewLoader, viewLoaders.TimeRulerHeaderViewLoader };
			// The Contains check and Distinct keep each loader in the list once, even when one
			// loader fills two slots or the same set is prepared twice; e.g. slots A, A, null with
			// A already listed add nothing.
			recycledInstances.AddRange(inUse.Where(l => l != null && !recycledInstances.Contains(l)).Distinct());
			return viewLoaders;
		}

		/// <summary>
		/// Every header gets the same background; only the text colour depends on isToday.
		/// </summary>
		static HeaderViewInfo CreateHeader(System.DateTime date, bool isToday, ViewBaseActualAppearance appearance, IViewLoader loader) {
			return new HeaderViewInfo {
				Date = date,
				IsToday = isToday,
				BackgroundColor = ToNative(appearance.HeaderItemBackgroundColor),
				TextColor = ToNative(isToday ? appearance.HeaderItemTodayWeekDayTextColor : appearance.HeaderItemWeekDayTextColor),
				Loader = loader
			};
		}

		static CellViewInfo CreateCell(CellViewModel cell, AndroidColor background, AndroidColor border, IViewLoader loader) {
			return new CellViewInfo { Start = cell.Interval.Start, End = cell.Interval.End, BackgroundColor = background, BorderColor = border, Loader = loader };
		}

		/// <summary>
		/// Colours are converted once per container rather than per appointment; each appointment
		/// copies Id, Subject, Start and End.
		/// </summary>
		static AppointmentViewInfo[] CreateAppointments(ICellContainerViewModel container, Color textColor, Color borderColor, IViewLoader loader) {
			var text = ToNative(textColor);
			var border = ToNative(borderColor);
			return container.Appointments.Select(a => new AppointmentViewInfo {
				Id = a.Id,
				Subject = a.Appointment.Subject,
				Start = a.Appointment.Start,
				End = a.Appointment.End,
				TextColor = text,
				BorderColor = border,
				Loader = loader
			}).ToArray();
		}

		/// <summary>
		/// Goes through the colour's packed int form to build the Android colour.
		/// </summary>
		static AndroidColor ToNative(Color color) {
			return new AndroidColor(color.ToInt());
		}
	}
}
