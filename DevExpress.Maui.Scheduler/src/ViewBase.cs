/*
 * Base for the calendar views: changes to Start, DataStorage, ShowDayHeaders or UseWideExtraRanges
 * recompute the visible day intervals and rebuild the visual data. Rebuild does nothing until
 * OnInitialized sets the initialized flag, so the constructor only computes intervals. Each
 * rebuild creates a fresh UpdateDescriptor, lets the subclass fill it in RecreateVisualData and
 * then passes it to ApplyChanges listeners. Appointment changes set a pending flag and wait for
 * RaiseIdle when a native view has subscribed to RequestNativeIdle. Appearance changes raise
 * ApplyChanges with an empty descriptor and do not recreate the visual data.
 */
using System;
using System.Collections.Generic;
using DevExpress.Maui.Scheduler.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Scheduler {
    /// <summary>
    /// Base of the calendar views. A view shows the days around Start (today unless set), keeps
    /// the visual data built for them and tells the native view about changes through
    /// ApplyChanges.
    /// </summary>
    public abstract class ViewBase : View {
        public static readonly BindableProperty StartProperty = BindableProperty.Create(nameof(Start), typeof(DateTime), typeof(ViewBase),
            propertyChanged: (x, oldValue, newValue) => ((ViewBase)x).OnStartChanged(), defaultValueCreator: x => DateTime.Today);
        /// <summary>
        /// The callback moves the AppointmentsChanged subscription from the old storage to the new
        /// one, so a replaced storage no longer triggers rebuilds.
        /// </summary>
        public static readonly BindableProperty DataStorageProperty = BindableProperty.Create(nameof(DataStorage), typeof(SchedulerDataStorage), typeof(ViewBase),
            propertyChanged: (x, oldValue, newValue) => ((ViewBase)x).OnDataStorageChangedCore((SchedulerDataStorage)oldValue, (SchedulerDataStorage)newValue));
        public static readonly BindableProperty ShowDayHeadersProperty = BindableProperty.Create(nameof(ShowDayHeaders), typeof(bool), typeof(ViewBase), true,
            propertyChanged: (x, oldValue, newValue) => ((ViewBase)x).Rebuild());

        /// <summary>
        /// Stays false until OnInitialized runs; while false, Rebuild returns at once.
        /// </summary>
        bool initialized;
        bool useWideExtraRanges;
        /// <summary>
        /// Pending-change flag: OnAppointmentsChanged sets it and RaiseIdle clears it, so several
        /// changes before one idle call produce a single rebuild.
        /// </summary>
        bool appointmentsChanged;

        protected ViewBase() {
            // Computes the intervals so that VisibleIntervals is set before initialization; no
            // rebuild happens here because initialized is still false.
            UpdateVisibleIntervals();
        }

        public DateTime Start {
            get { return (DateTime)GetValue(StartProperty); }
            set { SetValue(StartProperty, value); }
        }
        public SchedulerDataStorage DataStorage {
            get { return (SchedulerDataStorage)GetValue(DataStorageProperty); }
            set { SetValue(DataStorageProperty, value); }
        }
        public bool ShowDayHeaders {
            get { return (bool)GetValue(ShowDayHeadersProperty); }
            set { SetValue(ShowDayHeadersProperty, value); }
        }
        /// <summary>
        /// The days shown, one interval each, in date order. With UseWideExtraRanges they also
        /// hold the previous and the next step's days.
        /// </summary>
        public DateTimeRangeCollection VisibleIntervals { get; private set; }
        /// <summary>
        /// UpdateVisibleIntervals assigns it the same collection as VisibleIntervals; subclasses
        /// may replace it.
        /// </summary>
        public DateTimeRangeCollection ActualVisibleIntervals { get; protected set; }
        public VisualDataBase VisualData { get; protected internal set; }
        internal bool UseWideExtraRanges {
            get { return useWideExtraRanges; }
            // The setter recomputes and rebuilds on every assignment, including one that repeats
            // the current value.
            set {
                useWideExtraRanges = value;
                UpdateVisibleIntervals();
                Rebuild();
            }
        }

        public event EventHandler<SchedulerGestureEventArgs> Tap;
        public event EventHandler<SchedulerGestureEventArgs> DoubleTap;
        public event EventHandler<SchedulerGestureEventArgs> LongPress;
        internal event EventHandler<UpdateDescriptorEventArgs> ApplyChanges;
        internal event EventHandler RequestNativeIdle;

        /// <summary>
        /// The days the view shows for the given start date.
        /// </summary>
        internal abstract IEnumerable<DateTime> GetVisibleDays(DateTime start);
        /// <summary>
        /// The start date count steps away; a negative count goes back.
        /// </summary>
        internal abstract DateTime Step(DateTime start, int count);
        internal abstract void RecreateVisualData(UpdateDescriptor updateDescriptor);

        public void NavigateForward(int count) {
            // Assigning Start runs OnStartChanged; for example, NavigateForward(2) on a WeekView
            // moves Start 14 days ahead.
            Start = Step(Start, count);
        }
        public void NavigateBackward(int count) {
            // The count is negated, so NavigateBackward(-1) moves forward one step.
            Start = Step(Start, -count);
        }
        internal bool IsWorkDay(DateTime date) {
            // Saturday and Sunday are always treated as non-work days, whatever the current
            // culture is.
            return date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday;
        }
        protected internal virtual void OnInitialized() {
            // The flag is set before Rebuild so that the rebuild actually runs; the intervals are
            // recomputed first because Start or the wide-range mode may have changed earlier.
            initialized = true;
            UpdateVisibleIntervals();
            Rebuild();
        }
        /// <summary>
        /// Builds new visual data and hands it on through ApplyChanges; nothing happens before
        /// OnInitialized.
        /// </summary>
        protected internal void Rebuild() {
            if(!initialized)
                return;
            UpdateDescriptor updateDescriptor = new UpdateDescriptor();
            RecreateVisualData(updateDescriptor);
            RaiseApplyChanges(updateDescriptor);
        }
        protected internal virtual void RaiseApplyChanges(UpdateDescriptor updateDescriptor) {
            ApplyChanges?.Invoke(this, new UpdateDescriptorEventArgs(updateDescriptor));
        }
        protected internal virtual void UpdateVisibleIntervals() {
            // The SortedSet orders the days and removes duplicates. With UseWideExtraRanges, a
            // DayView started on day D gets D-1, D and D+1 as three intervals. Start.Date drops
            // the time of day.
            SortedSet<DateTime> days = new SortedSet<DateTime>(GetVisibleDays(Start.Date));
            if(UseWideExtraRanges) {
                days.UnionWith(GetVisibleDays(Step(Start.Date, -1)));
                days.UnionWith(GetVisibleDays(Step(Start.Date, 1)));
            }
            DateTimeRangeCollection intervals = CreateInnerVisibleIntervals();
            foreach(DateTime day in days)
                intervals.Add(new DateTimeRange(day, day == DateTime.MaxValue.Date ? DateTime.MaxValue : day.AddDays(1)));
            VisibleIntervals = intervals;
            ActualVisibleIntervals = intervals;
            // This hook runs after both interval properties are assigned, so subclasses see the
            // new collection.
            UpdateInnerVisibleWorkTime(intervals);
        }
        protected virtual DateTimeRangeCollection CreateInnerVisibleIntervals() {
            return new DateTimeRangeCollection();
        }
        protected virtual void UpdateInnerVisibleWorkTime(DateTimeRangeCollection visibleIntervals) {
        }
        protected virtual void OnDataStorageChangedCore(SchedulerDataStorage oldValue, SchedulerDataStorage newValue) {
            if(oldValue != null)
                oldValue.AppointmentsChanged -= OnAppointmentsChanged;
            if(newValue != null)
                newValue.AppointmentsChanged += OnAppointmentsChanged;
            Rebuild();
        }
        /// <summary>
        /// Appointment changes are applied when the native view is idle, or at once when no native
        /// view listens.
        /// </summary>
        void OnAppointmentsChanged(object sender, EventArgs e) {
            // The flag is set before the idle request so that a RaiseIdle call made synchronously
            // by a listener still finds the change pending.
            appointmentsChanged = true;
            if(RequestNativeIdle != null)
                RequestNativeIdle(this, EventArgs.Empty);
            else
                RaiseIdle();
        }
        internal void RaiseIdle() {
            // Idle calls with no pending appointment change do nothing.
            if(!appointmentsChanged)
                return;
            // The flag is cleared before the rebuild, so a change raised during Rebuild is kept
            // for the next idle call.
            appointmentsChanged = false;
            Rebuild();
        }
        internal void RaiseTapEvent(SchedulerGestureEventArgs e) {
            Tap?.Invoke(this, e);
        }
        internal void RaiseDoubleTapEvent(SchedulerGestureEventArgs e) {
            DoubleTap?.Invoke(this, e);
        }
        internal void RaiseLongPressEvent(SchedulerGestureEventArgs e) {
            LongPress?.Invoke(this, e);
        }
        /// <summary>
        /// Follows the appearance object a view property holds, and redraws the view when it or
        /// any of its values changes.
        /// </summary>
        protected static void OnViewAppearanceChanged(BindableObject bindable, object oldValue, object newValue) {
            ViewBase view = (ViewBase)bindable;
            if(oldValue is AppearanceBase oldAppearance)
                oldAppearance.Changed -= view.OnAppearanceChanged;
            if(newValue is AppearanceBase newAppearance)
                newAppearance.Changed += view.OnAppearanceChanged;
            // Replacing the appearance object is itself treated as a change, so the view redraws
            // with the new values.
            view.OnAppearanceChanged(view, EventArgs.Empty);
        }
        void OnAppearanceChanged(object sender, EventArgs e) {
            // Before the first visual data exists there is nothing to redraw. The empty descriptor
            // reports no new containers, and RecreateVisualData is not called.
            if(VisualData != null)
                RaiseApplyChanges(new UpdateDescriptor());
        }
        void OnStartChanged() {
            UpdateVisibleIntervals();
            Rebuild();
        }
    }
}
