/*
 * Lays out a month view as whole weeks, and each step moves a whole month. The visible days run
 * from the start of the week that holds the month's first day to the end of the week that holds
 * its last day. Changes to the appearance objects go to OnViewAppearanceChanged, while changes to
 * the templates rebuild the view. Visual data is rebuilt as a fresh object of week containers,
 * which replaces the old one only once it is complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Scheduler.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Scheduler {
    /// <summary>
    /// Shows the whole weeks that cover the start day's month, one week container each; each step
    /// is one month.
    /// </summary>
    public class MonthView : ViewBase {
        public static readonly BindableProperty CellAppearanceProperty;
        public static readonly BindableProperty HeaderItemAppearanceProperty;
        public static readonly BindableProperty AppointmentAppearanceProperty;
        public static readonly BindableProperty CellTemplateProperty;
        public static readonly BindableProperty AppointmentTemplateProperty;
        public static readonly BindableProperty HeaderItemTemplateProperty;

        /// <summary>
        /// Registers each bindable property once for the type. The three template properties call
        /// Rebuild on any change, whatever the old and new values are.
        /// </summary>
        static MonthView() {
            BindableRegistrar<MonthView> registrar = BindableRegistrar.New<MonthView>();
            CellAppearanceProperty = registrar.Create(o => o.CellAppearance).WhenChanged(OnViewAppearanceChanged).AsProperty();
            HeaderItemAppearanceProperty = registrar.Create(o => o.HeaderItemAppearance).WhenChanged(OnViewAppearanceChanged).AsProperty();
            AppointmentAppearanceProperty = registrar.Create(o => o.AppointmentAppearance).WhenChanged(OnViewAppearanceChanged).AsProperty();
            CellTemplateProperty = registrar.Create(o => o.CellTemplate).WhenChanged((x, oldValue, newValue) => ((MonthView)x).Rebuild()).AsProperty();
            AppointmentTemplateProperty = registrar.Create(o => o.AppointmentTemplate).WhenChanged((x, oldValue, newValue) => ((MonthView)x).Rebuild()).AsProperty();
            HeaderItemTemplateProperty = registrar.Create(o => o.HeaderItemTemplate).WhenChanged((x, oldValue, newValue) => ((MonthView)x).Rebuild()).AsProperty();
        }

        /// <summary>
        /// Each view gets its own appearance objects. ActualAppearance is created last and is given
        /// this view as its owner.
        /// </summary>
        public MonthView() {
            CellAppearance = new MonthViewCellAppearance();
            HeaderItemAppearance = new MonthViewHeaderItemAppearance();
            AppointmentAppearance = new AppointmentAppearance();
            ActualAppearance = new MonthViewActualAppearance(this);
        }

        public MonthViewActualAppearance ActualAppearance { get; }
        public MonthViewCellAppearance CellAppearance {
            get { return (MonthViewCellAppearance)GetValue(CellAppearanceProperty); }
            set { SetValue(CellAppearanceProperty, value); }
        }
        public MonthViewHeaderItemAppearance HeaderItemAppearance {
            get { return (MonthViewHeaderItemAppearance)GetValue(HeaderItemAppearanceProperty); }
            set { SetValue(HeaderItemAppearanceProperty, value); }
        }
        public AppointmentAppearance AppointmentAppearance {
            get { return (AppointmentAppearance)GetValue(AppointmentAppearanceProperty); }
            set { SetValue(AppointmentAppearanceProperty, value); }
        }
        public DataTemplate CellTemplate {
            get { return (DataTemplate)GetValue(CellTemplateProperty); }
            set { SetValue(CellTemplateProperty, value); }
        }
        public DataTemplate AppointmentTemplate {
            get { return (DataTemplate)GetValue(AppointmentTemplateProperty); }
            set { SetValue(AppointmentTemplateProperty, value); }
        }
        public DataTemplate HeaderItemTemplate {
            get { return (DataTemplate)GetValue(HeaderItemTemplateProperty); }
            set { SetValue(HeaderItemTemplateProperty, value); }
        }

        internal override IEnumerable<DateTime> GetVisibleDays(DateTime start) {
            // Only the year and month of start are used, so any day or time within a month gives
            // the same range.
            DateTime first = new DateTime(start.Year, start.Month, 1);
            DateTime last = first.AddMonths(1).AddDays(-1);
            DateTime from = WeekView.GetWeek(first).First();
            DateTime to = WeekView.GetWeek(last).Last();
            // Both ends are included, hence the + 1. For example, a Monday and the Sunday 34 days
            // later give 35 days, which is five full weeks for CreateWeekContainers to cut.
            return Enumerable.Range(0, (to - from).Days + 1).Select(i => from.AddDays(i));
        }
        internal override DateTime Step(DateTime start, int count) {
            // AddMonths clamps the day, so January 31 plus one month lands on the last day of
            // February. GetVisibleDays reads only the year and month, so the clamp does not shift
            // the range.
            return start.AddMonths(count);
        }
        internal override void RecreateVisualData(UpdateDescriptor updateDescriptor) {
            // Built completely before it is assigned, so RegisterNewContainers compares against
            // the previous data still held in VisualData.
            MonthViewVisualData data = new MonthViewVisualData(this);
            data.CreateWeekContainers(updateDescriptor);
            VisualData = data;
        }
    }
}
