/*
 * Base class for day-based scheduler views that lay out a vertical time scale for each visible
 * day. The static constructor registers the bindable properties. Their change callbacks do one of
 * three things: rebuild the view, refresh the existing DayViewVisualData, or recompute
 * ActualVisibleTime. ActualVisibleTime follows VisibleTime, or follows work time when
 * ShowWorkTimeOnly is true, and each change to it clips the visible intervals into
 * ActualVisibleIntervals and rebuilds. Work time comes from WorkTime on work days, or, when
 * IsCustomWorkTime is true, from a cache filled by raising CustomWorkTime for each visible
 * interval. TopRowTime and the current-time position are pushed into the visual data and reported
 * through internal events.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Scheduler.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Scheduler {
    /// <summary>
    /// Derived views supply visible intervals through ViewBase. This class turns them into
    /// time-clipped intervals and keeps one DayViewVisualData in VisualData, which
    /// RecreateVisualData replaces on every rebuild.
    /// </summary>
    public abstract class DayViewBase : ViewBase {
        public static readonly BindableProperty ActualVisibleTimeProperty;
        /// <summary>
        /// Key for the read-only ActualVisibleTime, used only by its private setter, so only this
        /// class can change the value.
        /// </summary>
        private static readonly BindablePropertyKey ActualVisibleTimePropertyKey;
        /// <summary>
        /// Shared by RecreateVisualData and OnTopRowTimeChanged, so pushing TopRowTime into new
        /// visual data during a rebuild does not also run SetTopRowTime from the property callback.
        /// </summary>
        readonly Locker topRowTimeLocker = new Locker();
        /// <summary>
        /// Holds per-interval work-time ranges gathered from CustomWorkTime handlers;
        /// ActualWorkTime and TryGetWorkTimes read it only when IsCustomWorkTime is true.
        /// </summary>
        readonly CustomDayWorkTimesCache customWorkTimesCache = new CustomDayWorkTimesCache();

        public static readonly BindableProperty WorkTimeProperty;
        public static readonly BindableProperty ShowWorkTimeOnlyProperty;
        public static readonly BindableProperty AllDayAppointmentAppearanceProperty;
        public static readonly BindableProperty AllDayAppointmentTemplateProperty;
        public static readonly BindableProperty AllDayAppointmentHeightProperty;
        public static readonly BindableProperty AllDayCellAppearanceProperty;
        public static readonly BindableProperty AllDayCellTemplateProperty;
        public static readonly BindableProperty AppointmentAppearanceProperty;
        public static readonly BindableProperty AppointmentTemplateProperty;
        public static readonly BindableProperty AppointmentMinHeightProperty;
        public static readonly BindableProperty CellAppearanceProperty;
        public static readonly BindableProperty CellTemplateProperty;
        public static readonly BindableProperty CellMinHeightProperty;
        public static readonly BindableProperty HeaderItemAppearanceProperty;
        public static readonly BindableProperty HeaderItemTemplateProperty;
        public static readonly BindableProperty TimeRulerWidthProperty;
        public static readonly BindableProperty TimeRulerHeaderAppearanceProperty;
        public static readonly BindableProperty TimeRulerHeaderTemplateProperty;
        public static readonly BindableProperty TimeRulerCellAppearanceProperty;
        public static readonly BindableProperty TimeRulerCellTemplateProperty;
        public static readonly BindableProperty TimeIndicatorAppearanceProperty;
        public static readonly BindableProperty TimeScaleIntervalProperty;
        public static readonly BindableProperty TimeScaleSlotCountProperty;
        public static readonly BindableProperty VisibleTimeProperty;
        public static readonly BindableProperty TopRowTimeProperty;
        public static readonly BindableProperty MaxAllDayAppointmentRowCountProperty;
        public static readonly BindableProperty SnapToCellsModeProperty;
        /// <summary>
        /// These five properties are internal, so only code in this assembly, such as the derived
        /// views, can set them.
        /// </summary>
        static readonly BindableProperty ShowTimeRulerProperty;
        static readonly BindableProperty ShowAllDayAreaProperty;
        static readonly BindableProperty ShowTimeIndicatorOverAppointmentProperty;
        static readonly BindableProperty TimeIndicatorVisibilityProperty;
        static readonly BindableProperty TimeMarkerVisibilityProperty;

		/// <summary>
		/// Most change callbacks call Rebuild and appearance properties route to
		/// OnViewAppearanceChanged. TimeRulerWidth, ShowTimeIndicatorOverAppointment and
		/// MaxAllDayAppointmentRowCount are registered with no change callback.
		/// </summary>
		static DayViewBase() {
            BindableRegistrar<DayViewBase> registrar = BindableRegistrar.New<DayViewBase>();
            ShowTimeRulerProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, bool>(o => o.ShowTimeRuler, true, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            ShowAllDayAreaProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, bool>(o => o.ShowAllDayArea, true, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            ShowTimeIndicatorOverAppointmentProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, bool>(o => o.ShowTimeIndicatorOverAppointment, false, BindingMode.OneWay);
            // The default work day runs from 9:00 to 18:00. Changes go through OnWorkTimeChanged,
            // which also updates ActualVisibleTime and possibly TopRowTime.
            WorkTimeProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, TimeSpanRange>(o => o.WorkTime, new TimeSpanRange(TimeSpan.FromHours(9), TimeSpan.FromHours(18)), BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).OnWorkTimeChanged((TimeSpanRange)oldValue, (TimeSpanRange)newValue));
            ShowWorkTimeOnlyProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, bool>(o => o.ShowWorkTimeOnly, false,
                BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).OnShowWorkTimeOnlyChanged((bool)oldValue, (bool)newValue));
            SnapToCellsModeProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, SnapToCellsMode>(o => o.SnapToCellsMode, SnapToCellsMode.Always, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            // Changes to TimeIndicatorVisibility and TimeMarkerVisibility only refresh the
            // existing visual data instead of rebuilding it.
            TimeIndicatorVisibilityProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, TimeIndicatorVisibility>(o => o.TimeIndicatorVisibility, TimeIndicatorVisibility.TodayView, BindingMode.OneWay, null,
                (x, oldValue, newValue) => (x as DayViewBase).OnTimeIndicatorVisibilityChanged((TimeIndicatorVisibility)oldValue, (TimeIndicatorVisibility)newValue));
            TimeMarkerVisibilityProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, TimeMarkerVisibility>(o => o.TimeMarkerVisibility, TimeMarkerVisibility.TodayView, BindingMode.OneWay, null,
                (x, oldValue, newValue) => (x as DayViewBase).OnTimeMarkerVisibilityChanged());
            AllDayAppointmentAppearanceProperty = registrar.Create(o => o.AllDayAppointmentAppearance).WhenChanged(OnViewAppearanceChanged).AsProperty();
            AllDayAppointmentTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, DataTemplate>(o => o.AllDayAppointmentTemplate, null, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            AllDayAppointmentHeightProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, double>(o => o.AllDayAppointmentHeight, 24, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            AllDayCellAppearanceProperty = registrar.Create(o => o.AllDayCellAppearance).WhenChanged(OnViewAppearanceChanged).AsProperty();
            AllDayCellTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, DataTemplate>(o => o.AllDayCellTemplate, null, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            AppointmentAppearanceProperty = registrar.Create(o => o.AppointmentAppearance).WhenChanged(OnViewAppearanceChanged).AsProperty();
            AppointmentTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, DataTemplate>(o => o.AppointmentTemplate, null, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            AppointmentMinHeightProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, double>(o => o.AppointmentMinHeight, 28, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            CellAppearanceProperty = registrar.Create(o => o.CellAppearance).WhenChanged(OnViewAppearanceChanged).AsProperty();
            CellTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, DataTemplate>(o => o.CellTemplate, null, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            CellMinHeightProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, double>(o => o.CellMinHeight, 30, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            HeaderItemAppearanceProperty = registrar.Create(o => o.HeaderItemAppearance).WhenChanged(OnViewAppearanceChanged).AsProperty();
            HeaderItemTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, DataTemplate>(o => o.HeaderItemTemplate, null, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            TimeRulerHeaderAppearanceProperty = registrar.Create(o => o.TimeRulerHeaderAppearance).WhenChanged(OnViewAppearanceChanged).AsProperty();
            TimeRulerHeaderTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, DataTemplate>(o => o.TimeRulerHeaderTemplate, null, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            TimeRulerCellAppearanceProperty = registrar.Create(o => o.TimeRulerCellAppearance).WhenChanged(OnViewAppearanceChanged).AsProperty();
            TimeRulerCellTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, DataTemplate>(o => o.TimeRulerCellTemplate, null, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            TimeRulerWidthProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, double>(o => o.TimeRulerWidth, 60, BindingMode.OneWay);
            TimeIndicatorAppearanceProperty = registrar.Create(o => o.TimeIndicatorAppearance).WhenChanged(OnViewAppearanceChanged).AsProperty();
            TimeScaleIntervalProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, TimeSpan>(o => o.TimeScaleInterval, TimeSpan.FromHours(1), BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild());
            // The coerce callback raises values below 1 to 1, so 0 or -3 become 1, which keeps the
            // division in TimeScale from dividing by zero.
            TimeScaleSlotCountProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, int>(o => o.TimeScaleSlotCount, 2, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).Rebuild(), (x, value) => (x as DayViewBase).CoerceTimeScaleSlotCount((int)value));
            // VisibleTime only feeds ActualVisibleTime; the interval update and rebuild happen in
            // OnActualVisibleTimeChanged when that derived value changes.
            VisibleTimeProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, TimeSpanRange>(o => o.VisibleTime, TimeSpanRange.Day, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).OnVisibleTimeChanged((TimeSpanRange)oldValue, (TimeSpanRange)newValue));
            // The TwoWay mode lets a bound source both set TopRowTime and follow its changes. The
            // 9-hour default matches the start of the default WorkTime.
            TopRowTimeProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, TimeSpan>(o => o.TopRowTime, TimeSpan.FromHours(9), BindingMode.TwoWay, null, (x, oldValue, newValue) => (x as DayViewBase).OnTopRowTimeChanged((TimeSpan)oldValue, (TimeSpan)newValue));
            MaxAllDayAppointmentRowCountProperty = BindingUtils.Instance.CreateBindableProperty<DayViewBase, double>(o => o.MaxAllDayAppointmentRowCount, 3, BindingMode.OneWay);
            // Created with a key so it stays read-only to outside code; its change callback
            // recalculates the visible intervals and rebuilds.
            ActualVisibleTimePropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DayViewBase, TimeSpanRange>(o => o.ActualVisibleTime, TimeSpanRange.Day, BindingMode.OneWay, null, (x, oldValue, newValue) => (x as DayViewBase).OnActualVisibleTimeChanged((TimeSpanRange)oldValue, (TimeSpanRange)newValue), null);
            ActualVisibleTimeProperty = ActualVisibleTimePropertyKey.BindableProperty;
        }

        /// <summary>
        /// Equals ActualWorkTime when ShowWorkTimeOnly is true and VisibleTime otherwise. The
        /// callbacks of those properties and UpdateInnerVisibleWorkTime keep it current.
        /// </summary>
        public TimeSpanRange ActualVisibleTime {
            get { return (TimeSpanRange)GetValue(ActualVisibleTimeProperty); }
            private set { SetValue(ActualVisibleTimePropertyKey, value); }
        }

        public AppointmentAppearance AllDayAppointmentAppearance {
            get { return (AppointmentAppearance)GetValue(AllDayAppointmentAppearanceProperty); }
            set { SetValue(AllDayAppointmentAppearanceProperty, value); }
        }
        public DataTemplate AllDayAppointmentTemplate {
            get { return (DataTemplate)GetValue(AllDayAppointmentTemplateProperty); }
            set { SetValue(AllDayAppointmentTemplateProperty, value); }
        }
        public double AllDayAppointmentHeight {
            get { return (double)GetValue(AllDayAppointmentHeightProperty); }
            set { SetValue(AllDayAppointmentHeightProperty, value); }
        }
        public AllDayAreaCellAppearance AllDayCellAppearance {
            get { return (AllDayAreaCellAppearance)GetValue(AllDayCellAppearanceProperty); }
            set { SetValue(AllDayCellAppearanceProperty, value); }
        }
        public DataTemplate AllDayCellTemplate {
            get { return (DataTemplate)GetValue(AllDayCellTemplateProperty); }
            set { SetValue(AllDayCellTemplateProperty, value); }
        }
        public AppointmentAppearance AppointmentAppearance {
            get { return (AppointmentAppearance)GetValue(AppointmentAppearanceProperty); }
            set { SetValue(AppointmentAppearanceProperty, value); }
        }
        public DataTemplate AppointmentTemplate {
            get { return (DataTemplate)GetValue(AppointmentTemplateProperty); }
            set { SetValue(AppointmentTemplateProperty, value); }
        }
        public double AppointmentMinHeight {
            get { return (double)GetValue(AppointmentMinHeightProperty); }
            set { SetValue(AppointmentMinHeightProperty, value); }
        }
        public DayViewCellAppearance CellAppearance {
            get { return (DayViewCellAppearance)GetValue(CellAppearanceProperty); }
            set { SetValue(CellAppearanceProperty, value); }
        }
        public DataTemplate CellTemplate {
            get { return (DataTemplate)GetValue(CellTemplateProperty); }
            set { SetValue(CellTemplateProperty, value); }
        }
        public double CellMinHeight {
            get { return (double)GetValue(CellMinHeightProperty); }
            set { SetValue(CellMinHeightProperty, value); }
        }
        public DayViewHeaderItemAppearance HeaderItemAppearance {
            get { return (DayViewHeaderItemAppearance)GetValue(HeaderItemAppearanceProperty); }
            set { SetValue(HeaderItemAppearanceProperty, value); }
        }
        public DataTemplate HeaderItemTemplate {
            get { return (DataTemplate)GetValue(HeaderItemTemplateProperty); }
            set { SetValue(HeaderItemTemplateProperty, value); }
        }
        public double TimeRulerWidth {
            get { return (double)GetValue(TimeRulerWidthProperty); }
            set { SetValue(TimeRulerWidthProperty, value); }
        }
        public TimeRulerHeaderAppearance TimeRulerHeaderAppearance {
            get { return (TimeRulerHeaderAppearance)GetValue(TimeRulerHeaderAppearanceProperty); }
            set { SetValue(TimeRulerHeaderAppearanceProperty, value); }
        }
        public DataTemplate TimeRulerHeaderTemplate {
            get { return (DataTemplate)GetValue(TimeRulerHeaderTemplateProperty); }
            set { SetValue(TimeRulerHeaderTemplateProperty, value); }
        }
        public TimeRulerCellAppearance TimeRulerCellAppearance {
            get { return (TimeRulerCellAppearance)GetValue(TimeRulerCellAppearanceProperty); }
            set { SetValue(TimeRulerCellAppearanceProperty, value); }
        }
        public DataTemplate TimeRulerCellTemplate {
            get { return (DataTemplate)GetValue(TimeRulerCellTemplateProperty); }
            set { SetValue(TimeRulerCellTemplateProperty, value); }
        }
        public TimeIndicatorAppearance TimeIndicatorAppearance {
            get { return (TimeIndicatorAppearance)GetValue(TimeIndicatorAppearanceProperty); }
            set { SetValue(TimeIndicatorAppearanceProperty, value); }
        }
        public TimeSpan TimeScaleInterval {
            get { return (TimeSpan)GetValue(TimeScaleIntervalProperty); }
            set { SetValue(TimeScaleIntervalProperty, value); }
        }
        public int TimeScaleSlotCount {
            get { return (int)GetValue(TimeScaleSlotCountProperty); }
            set { SetValue(TimeScaleSlotCountProperty, value); }
        }
        /// <summary>
        /// Has no visible effect while ShowWorkTimeOnly is true, because ActualVisibleTime then
        /// follows work time instead.
        /// </summary>
        public TimeSpanRange VisibleTime {
            get { return (TimeSpanRange)GetValue(VisibleTimeProperty); }
            set { SetValue(VisibleTimeProperty, value); }
        }
        public TimeSpan TopRowTime {
            get { return (TimeSpan)GetValue(TopRowTimeProperty); }
            set { SetValue(TopRowTimeProperty, value); }
        }
        public double MaxAllDayAppointmentRowCount {
            get { return (double)GetValue(MaxAllDayAppointmentRowCountProperty); }
            set { SetValue(MaxAllDayAppointmentRowCountProperty, value); }
        }
        public TimeSpanRange WorkTime {
            get { return (TimeSpanRange)GetValue(WorkTimeProperty); }
            set { SetValue(WorkTimeProperty, value); }
        }
        /// <summary>
        /// Switching this only recomputes ActualVisibleTime; the rebuild follows from that
        /// property's change callback.
        /// </summary>
        public bool ShowWorkTimeOnly {
            get { return (bool)GetValue(ShowWorkTimeOnlyProperty); }
            set { SetValue(ShowWorkTimeOnlyProperty, value); }
        }
        public SnapToCellsMode SnapToCellsMode {
            get { return (SnapToCellsMode)GetValue(SnapToCellsModeProperty); }
            set { SetValue(SnapToCellsModeProperty, value); }
        }
        internal bool ShowTimeRuler {
            get { return (bool)GetValue(ShowTimeRulerProperty); }
            set { SetValue(ShowTimeRulerProperty, value); }
        }
        internal bool ShowAllDayArea {
            get { return (bool)GetValue(ShowAllDayAreaProperty); }
            set { SetValue(ShowAllDayAreaProperty, value); }
        }
        internal bool ShowTimeIndicatorOverAppointment {
            get { return (bool)GetValue(ShowTimeIndicatorOverAppointmentProperty); }
            set { SetValue(ShowTimeIndicatorOverAppointmentProperty, value); }
        }
        internal TimeIndicatorVisibility TimeIndicatorVisibility {
            get { return (TimeIndicatorVisibility)GetValue(TimeIndicatorVisibilityProperty); }
            set { SetValue(TimeIndicatorVisibilityProperty, value); }
        }
        internal TimeMarkerVisibility TimeMarkerVisibility {
            get { return (TimeMarkerVisibility)GetValue(TimeMarkerVisibilityProperty); }
            set { SetValue(TimeMarkerVisibilityProperty, value); }
        }
        /// <summary>
        /// Returns false here, so ActualWorkTime, TryGetWorkTimes and
        /// UpdateInnerVisibleWorkTimeCore take their WorkTime branches.
        /// </summary>
        internal bool IsCustomWorkTime {
            get { return false; }
        }
        /// <summary>
        /// Length of one time slot. With the defaults of 1 hour and 2 slots, 36,000,000,000 ticks
        /// divided by 2 gives 30 minutes. Integer tick division truncates, so 1 hour over 7 slots
        /// drops the remainder.
        /// </summary>
        internal TimeSpan TimeScale { get { return TimeSpan.FromTicks(TimeScaleInterval.Ticks / TimeScaleSlotCount); } }
        /// <summary>
        /// Derived views can override this to show or hide date headers independently of
        /// ShowDayHeaders.
        /// </summary>
        protected internal virtual bool ShouldShowDateHeaders { get { return ShowDayHeaders; } }

        /// <summary>
        /// Casts VisualData, so it needs RecreateVisualData to have run at least once.
        /// </summary>
        internal TimeSpan BottomRowTime { get { return ((DayViewVisualData)VisualData).CalcBottomRowTime(); } }

        /// <summary>
        /// With custom work time, the cache's TotalRange stands in for the single WorkTime range.
        /// </summary>
        internal TimeSpanRange ActualWorkTime { get { return IsCustomWorkTime ? customWorkTimesCache.TotalRange : WorkTime; } }

        /// <summary>
        /// Keeps the delegate handed to the timer referenced from this view for as long as the view
        /// lives.
        /// </summary>
        Func<bool> updateCurrentTimePositionRef;

        /// <summary>
        /// TopRowTimeChanged and CurrentTimePositionChanged carry a cell-based position in
        /// TimeToPositionEventArgs, not a TimeSpan.
        /// </summary>
        internal event EventHandler<TimeToPositionEventArgs> TopRowTimeChanged;
        internal event EventHandler<TimeToPositionEventArgs> CurrentTimePositionChanged;
        internal event EventHandler WorkTimeChanged;
        internal event CustomWorkTimeEventHandler CustomWorkTime;


        /// <summary>
        /// Gives each instance its own appearance objects, so two views never share and mutate the
        /// same appearance.
        /// </summary>
        protected DayViewBase() {
            CellAppearance = new DayViewCellAppearance();
            AppointmentAppearance = new AppointmentAppearance();
            HeaderItemAppearance = new DayViewHeaderItemAppearance();
            AllDayAppointmentAppearance = new AppointmentAppearance();
            AllDayCellAppearance = new AllDayAreaCellAppearance();
            TimeRulerCellAppearance = new TimeRulerCellAppearance();
            TimeRulerHeaderAppearance = new TimeRulerHeaderAppearance();
            TimeIndicatorAppearance = new TimeIndicatorAppearance();
        }

        /// <summary>
        /// Builds a fresh DayViewVisualData, creates its cell containers for this update,
        /// invalidates the cells and publishes it as VisualData before applying TopRowTime.
        /// SetTopRowTime runs inside topRowTimeLocker, which OnTopRowTimeChanged checks, so a
        /// TopRowTime change raised during it does not call SetTopRowTime again.
        /// </summary>
        internal override void RecreateVisualData(UpdateDescriptor updateDescriptor) {
            DayViewVisualData data = CreateVisualData();
            data.CreateCellContainers(updateDescriptor);
            data.InvalidateCells();
            VisualData = data;
            topRowTimeLocker.DoLockedAction(() => { data.SetTopRowTime(); });
        }
        DayViewVisualData CreateVisualData() {
            return new DayViewVisualData(this);
        }
        /// <summary>
        /// Copies the handler to a local before the null check, so an unsubscribe between the check
        /// and the call cannot make it null.
        /// </summary>
        internal void RaiseTopRowTimeChanged(double cellIndex) {
            EventHandler<TimeToPositionEventArgs> handler = TopRowTimeChanged;
            if(handler != null)
                handler(this, new TimeToPositionEventArgs(cellIndex));
        }
        /// <summary>
        /// Without custom work time the result is one range chosen from the interval's start date
        /// only. That range is WorkTime on a work day and TimeSpanRange.Empty otherwise, however
        /// many days the interval spans.
        /// </summary>
        internal IEnumerable<TimeSpanRange> TryGetWorkTimes(DateTimeRange interval) {
            if(IsCustomWorkTime) {
                return customWorkTimesCache.FindRanges(interval);
            }
            return new List<TimeSpanRange>() { GetActualWorkTime(interval.Start) };
        }
        /// <summary>
        /// Each call creates and starts another TimerWrapper that fires every 30 seconds;
        /// UpdateCurrentTimePosition returns true on every tick.
        /// </summary>
        internal void StartCurrentTimeTimer() {
            updateCurrentTimePositionRef = UpdateCurrentTimePosition;
            TimerWrapper wrapper = new TimerWrapper(TimeSpan.FromSeconds(30), updateCurrentTimePositionRef);
            wrapper.Start();
        }
        /// <summary>
        /// The base calculation runs first because ActualVisibleIntervals is derived from the
        /// VisibleIntervals it produces.
        /// </summary>
        protected internal override void UpdateVisibleIntervals() {
            base.UpdateVisibleIntervals();
            ActualVisibleIntervals = CalcActualVisibleIntervals(VisibleIntervals);
        }
        /// <summary>
        /// Uses the same choice between work time and VisibleTime as CalculateActualVisibleTime, so
        /// the clipped intervals and ActualVisibleTime agree.
        /// </summary>
        protected DateTimeRangeCollection CalcActualVisibleIntervals(IList<DateTimeRange> sourceVisibleIntervals) {
            return CreateActualIntervals(ShowWorkTimeOnly ? ActualWorkTime : VisibleTime, sourceVisibleIntervals);
        }
        /// <summary>
        /// Maps each visible interval to the span covered by visibleTime, measured from the
        /// interval's start. For example, an interval starting at midnight with visibleTime 8:00 to
        /// 20:00 becomes midnight plus 8 hours to midnight plus 20 hours.
        /// </summary>
        protected DateTimeRangeCollection CreateActualIntervals(TimeSpanRange visibleTime, IList<DateTimeRange> visibleIntervals) {
            DateTimeRangeCollection result = new DateTimeRangeCollection();
            foreach(DateTimeRange interval in visibleIntervals) {
                DateTime start = interval.Start + visibleTime.Start;
                // The room left before DateTime.MaxValue caps the end offset, so interval.Start
                // plus endOffset cannot overflow for intervals near the end of the calendar.
                TimeSpan maxOffset = DateTime.MaxValue - interval.Start;
                TimeSpan endOffset = maxOffset < visibleTime.End ? maxOffset : visibleTime.End;
                result.Add(new DateTimeRange(start, interval.Start + endOffset));
            }
            return result;
        }
        /// <summary>
        /// Custom work times are recalculated before CalculateActualVisibleTime reads
        /// ActualWorkTime, because ActualWorkTime depends on the cache's TotalRange.
        /// </summary>
        protected override void UpdateInnerVisibleWorkTime(DateTimeRangeCollection visibleIntervals) {
            UpdateInnerVisibleWorkTimeCore(visibleIntervals);
            SetActualVisibleTime(CalculateActualVisibleTime());
        }
        private TimeSpanRange CalculateActualVisibleTime() {
            if(ShowWorkTimeOnly)
                return ActualWorkTime;
            else
                return VisibleTime;
        }
        /// <summary>
        /// MAUI skips change callbacks when the new value equals the old one. So
        /// OnActualVisibleTimeChanged, with its interval update and rebuild, runs only when the
        /// range actually differs.
        /// </summary>
        protected void SetActualVisibleTime(TimeSpanRange value) {
            ActualVisibleTime = value;
        }
        /// <summary>
        /// A newly assigned data storage moves TopRowTime to the start of WorkTime, unless
        /// TopRowTime has already been set.
        /// </summary>
        protected override void OnDataStorageChangedCore(SchedulerDataStorage oldValue, SchedulerDataStorage newValue) {
            base.OnDataStorageChangedCore(oldValue, newValue);
            if(!IsSet(TopRowTimeProperty))
                SetValue(TopRowTimeProperty, WorkTime.Start);
        }
        /// <summary>
        /// Sets the default TopRowTime before the base initialization runs.
        /// </summary>
        protected internal override void OnInitialized() {
            if(!IsSet(TopRowTimeProperty))
                SetValue(TopRowTimeProperty, WorkTime.Start);
            base.OnInitialized();
        }
        /// <summary>
        /// Days that IsWorkDay rejects get TimeSpanRange.Empty instead of WorkTime.
        /// </summary>
        internal TimeSpanRange GetActualWorkTime(DateTime baseDate) {
            if(!IsWorkDay(baseDate))
                return TimeSpanRange.Empty;
            return WorkTime;
        }
        /// <summary>
        /// Refreshes the current-time position before the base raises the apply-changes
        /// notification.
        /// </summary>
        protected internal override void RaiseApplyChanges(UpdateDescriptor updateDescriptor) {
            UpdateCurrentTimePosition();
            base.RaiseApplyChanges(updateDescriptor);
        }
        /// <summary>
        /// Starts with an empty collection; this class fills ActualVisibleIntervals in
        /// UpdateVisibleIntervals instead.
        /// </summary>
        protected override DateTimeRangeCollection CreateInnerVisibleIntervals() {
            return new DateTimeRangeCollection();
        }
        /// <summary>
        /// Clears the cache first, so no ranges from earlier intervals remain; a null cache or
        /// interval list leaves the cache untouched.
        /// </summary>
        internal void CalculateWorkTimes(CustomWorkTimesCacheBase cache, IList<DateTimeRange> intervals) {
            if(cache == null || intervals == null)
                return;
            cache.Clear();
            CacheRangesFromIntervals(cache, intervals);
        }
        /// <summary>
        /// Without custom work time there is nothing to cache, so the call does nothing.
        /// </summary>
        void UpdateInnerVisibleWorkTimeCore(DateTimeRangeCollection visibleIntervals) {
            if(IsCustomWorkTime) {
                CalculateWorkTimes(customWorkTimesCache, visibleIntervals);
            }
        }
        void OnVisibleTimeChanged(TimeSpanRange oldValue, TimeSpanRange newValue) {
            SetActualVisibleTime(CalculateActualVisibleTime());
        }
        protected internal virtual void RaiseWorkTimeChanged() {
            if(WorkTimeChanged != null)
                WorkTimeChanged(this, new EventArgs());
        }
        /// <summary>
        /// Handlers may set WorkTimes or WorkTime on the args; CacheRangesFromIntervals reads them
        /// back after this returns.
        /// </summary>
        protected internal virtual void RaiseCustomWorkTime(CustomWorkTimeEventArgs e) {
            if(CustomWorkTime != null)
                CustomWorkTime(this, e);
        }
        void RaiseCurrentTimePositionChanged(double currentTimePosition) {
            EventHandler<TimeToPositionEventArgs> handler = CurrentTimePositionChanged;
            if(handler != null)
                handler(this, new TimeToPositionEventArgs(currentTimePosition));
        }
        /// <summary>
        /// Order matters here. The custom cache is refreshed for the current ActualVisibleIntervals
        /// before ActualVisibleTime is recomputed from it. Listeners hear WorkTimeChanged only
        /// after both are current. TopRowTime follows the new start only if not already set, and
        /// the rebuild comes last.
        /// </summary>
        void OnWorkTimeChanged(TimeSpanRange oldValue, TimeSpanRange newValue) {
            UpdateInnerVisibleWorkTimeCore(ActualVisibleIntervals);
            SetActualVisibleTime(CalculateActualVisibleTime());
            RaiseWorkTimeChanged();
            if(!IsSet(TopRowTimeProperty))
                SetValue(TopRowTimeProperty, newValue.Start);

            Rebuild();
        }
        /// <summary>
        /// For each interval, prefills the event args with the default work time of the interval's
        /// start day and lets CustomWorkTime handlers replace it. It then caches whatever
        /// CreateWorkTimes picks.
        /// </summary>
        void CacheRangesFromIntervals(CustomWorkTimesCacheBase cache, IList<DateTimeRange> intervals) {
            for(int i = 0, ii = intervals.Count; i < ii; ++i) {
                DateTimeRange interval = intervals[i];
                CustomWorkTimeEventArgs args = new CustomWorkTimeEventArgs(interval);
                TimeSpanRange result = GetActualWorkTime(interval.Start);
                args.WorkTime = result;
                RaiseCustomWorkTime(args);
                cache.AddRanges(interval, CreateWorkTimes(args, result));
            }
        }
        /// <summary>
        /// A non-empty WorkTimes list wins, then a valid WorkTime, then the default. A handler that
        /// sets WorkTimes to 8:00 to 12:00 and 13:00 to 17:00 yields both ranges. One that only
        /// sets WorkTime to 10:00 to 16:00 yields that single range.
        /// </summary>
        IEnumerable<TimeSpanRange> CreateWorkTimes(CustomWorkTimeEventArgs args, TimeSpanRange defaultWorkTime) {
            var ranges = args.WorkTimes;
            if(ranges != null && ranges.Count() > 0)
                return ranges;
            var range = args.WorkTime;
            if(range.IsValid)
                return new List<TimeSpanRange>() { range };
            else
                return new List<TimeSpanRange>() { defaultWorkTime };
        }
        /// <summary>
        /// Called from the timer and from RaiseApplyChanges. It has the visual data recompute the
        /// current time, then reports its CurrentTimePosition; the cast assumes VisualData already
        /// exists.
        /// </summary>
        bool UpdateCurrentTimePosition() {
            DayViewVisualData data = (DayViewVisualData)VisualData;
            data.UpdateCurrentTime();
            RaiseCurrentTimePositionChanged(data.CurrentTimePosition);
            return true;
        }
        /// <summary>
        /// Before the first RecreateVisualData there is nothing to update, and that call applies
        /// TopRowTime itself. While topRowTimeLocker is held, SetTopRowTime is skipped to avoid
        /// calling it twice during a rebuild.
        /// </summary>
        void OnTopRowTimeChanged(TimeSpan oldValue, TimeSpan newValue) {
            if(VisualData == null)
                return;
            topRowTimeLocker.DoLockedActionIfNotLocked(() => { ((DayViewVisualData)VisualData).SetTopRowTime(); });
        }
        /// <summary>
        /// Only recomputes ActualVisibleTime; that property's change callback handles the intervals
        /// and the rebuild.
        /// </summary>
        void OnShowWorkTimeOnlyChanged(bool oldValue, bool newValue) {
            SetActualVisibleTime(CalculateActualVisibleTime());
        }

        /// <summary>
        /// Clips the visible intervals to the new time range first, so the rebuild uses the updated
        /// ActualVisibleIntervals.
        /// </summary>
        void OnActualVisibleTimeChanged(TimeSpanRange oldValue, TimeSpanRange newValue) {
            UpdateVisibleIntervals();
            Rebuild();
        }
        int CoerceTimeScaleSlotCount(int value) {
            return value < 1 ? 1 : value;
        }
        /// <summary>
        /// Does nothing before the first visual data exists; later changes only refresh the
        /// indicators on the existing data.
        /// </summary>
        void OnTimeIndicatorVisibilityChanged(TimeIndicatorVisibility oldValue, TimeIndicatorVisibility newValue) {
            if (VisualData != null) {
                DayViewVisualData innerVisualData = (DayViewVisualData)VisualData;
                innerVisualData.UpdateTimeIndicators();
            }
        }
        /// <summary>
        /// Like the indicator callback, this touches only existing visual data and recalculates
        /// marker visibility without a rebuild.
        /// </summary>
        void OnTimeMarkerVisibilityChanged() {
            if (VisualData != null) {
                DayViewVisualData innerVisualData = (DayViewVisualData)VisualData;
                innerVisualData.RecalcTimeMarkerVisibility();
            }
        }
        /// <summary>
        /// Returns ActualAppearance for the three listed day-based views; any other DayViewBase
        /// subclass, or a null view, yields null.
        /// </summary>
        public static DayViewBaseActualAppearance GetActualAppearance(DayViewBase view) {
            switch (view) {
                case DayView dayView: return dayView.ActualAppearance;
                case WeekView weekView: return weekView.ActualAppearance;
                case WorkWeekView workWeekView: return workWeekView.ActualAppearance;
                default: return null;
            }
        }
    }
}
