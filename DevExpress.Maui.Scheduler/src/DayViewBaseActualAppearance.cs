/*
 * Resolves the values a day-based scheduler view draws with: header items, all-day appointments,
 * the time ruler header and cells, the current-time indicator, day cells and all-day area cells.
 * Each property reads one bindable property from one of the owner's appearance objects through the
 * inherited GetValue, together with a fallback that is either a string name or a delegate. The
 * owner is fixed at construction and reached through Element. The protected overrides answer the
 * base class's header-item and appointment queries. Nothing is stored in this class, so every read
 * calls GetValue again.
 */
namespace DevExpress.Maui.Scheduler {
    using DevExpress.Maui.Core.Internal;
	/// <summary>
	/// Abstract base, so a concrete day-based view supplies its own subclass. The subclass passes a
	/// DayViewBase owner, and every getter below reaches that owner through the retyped Element
	/// property.
	/// </summary>
	public abstract class DayViewBaseActualAppearance : ViewBaseActualAppearance {
		/// <summary>
		/// Taking DayViewBase instead of the base owner type is what makes the cast in Element
		/// hold, as long as the base stores the owner it receives here.
		/// </summary>
		protected DayViewBaseActualAppearance(DayViewBase owner)
			: base(owner) {
		}
		/// <summary>
		/// Hides the base Element behind a DayViewBase cast so the getters can reach the day-view
		/// appearance objects directly. If base.Element held anything other than a DayViewBase,
		/// every getter would throw InvalidCastException.
		/// </summary>
		protected override DayViewBase Element { get { return (DayViewBase)base.Element; } }
		public Color HeaderItemTodayDayNumberBackgroundColor {
			// The "PrimaryAccent" fallback name is also used by TimeIndicatorBackgroundColor. With
			// default settings, the marker behind today's number and the current-time line resolve
			// from the same name.
			get { return (Color)GetValue(Element.HeaderItemAppearance, DayViewHeaderItemAppearance.TodayDayNumberBackgroundColorProperty, "PrimaryAccent"); }
		}
		public IDayViewHeaderItemCustomizer HeaderItemCustomizer {
			// Customizer properties use a null fallback. The reference-type cast accepts null, so
			// a view with no customizer simply yields null here.
			get { return (IDayViewHeaderItemCustomizer)GetValue(Element.HeaderItemAppearance, DayViewHeaderItemAppearance.CustomizerProperty, () => null); }
		}
		public double HeaderItemTextSpacing {
			// The cast to double is an unboxing conversion. Whatever GetValue returns, whether
			// from the property or from the named fallback, must be a boxed double exactly; a
			// boxed int or float would throw.
			get { return (double)GetValue(Element.HeaderItemAppearance, DayViewHeaderItemAppearance.TextSpacingProperty, "DayViewHeaderItem_TextSpacing"); }
		}
		public Color HeaderItemDayNumberTextColor {
			// Day-number text resolves from "Alt_Foreground", the same fallback name
			// RulerHeaderTextColor uses.
			get { return (Color)GetValue(Element.HeaderItemAppearance, DayViewHeaderItemAppearance.DayNumberTextColorProperty, "Alt_Foreground"); }
		}
		public double HeaderItemDayNumberTextFontSize {
			get { return (double)GetValue(Element.HeaderItemAppearance, DayViewHeaderItemAppearance.DayNumberTextFontSizeProperty, "DayViewHeaderItem_DayNumberTextStyle_FontSize"); }
		}
		public Microsoft.Maui.Controls.FontAttributes HeaderItemDayNumberTextFontAttributes {
			// FontAttributes is an enum, so the fallback lambda boxes FontAttributes.None.
			// Unboxing then succeeds because the boxed type matches the cast.
			get { return (Microsoft.Maui.Controls.FontAttributes)GetValue(Element.HeaderItemAppearance, DayViewHeaderItemAppearance.DayNumberTextFontAttributesProperty, () => Microsoft.Maui.Controls.FontAttributes.None); }
		}
		public string HeaderItemDayNumberTextFontFamily {
			get { return (string)GetValue(Element.HeaderItemAppearance, DayViewHeaderItemAppearance.DayNumberTextFontFamilyProperty, () => null); }
		}
		public Color HeaderItemTodayDayNumberTextColor {
			// The Today* day-number properties mirror the plain day-number ones above, but read
			// the separate Today* bindable properties and fall back to their own names.
			get { return (Color)GetValue(Element.HeaderItemAppearance, DayViewHeaderItemAppearance.TodayDayNumberTextColorProperty, "Foreground_On_Accent"); }
		}
		public double HeaderItemTodayDayNumberTextFontSize {
			get { return (double)GetValue(Element.HeaderItemAppearance, DayViewHeaderItemAppearance.TodayDayNumberTextFontSizeProperty, "DayViewHeaderItem_TodayDayNumberTextStyle_FontSize"); }
		}
		public Microsoft.Maui.Controls.FontAttributes HeaderItemTodayDayNumberTextFontAttributes {
			get { return (Microsoft.Maui.Controls.FontAttributes)GetValue(Element.HeaderItemAppearance, DayViewHeaderItemAppearance.TodayDayNumberTextFontAttributesProperty, () => Microsoft.Maui.Controls.FontAttributes.None); }
		}
		public string HeaderItemTodayDayNumberTextFontFamily {
			get { return (string)GetValue(Element.HeaderItemAppearance, DayViewHeaderItemAppearance.TodayDayNumberTextFontFamilyProperty, () => null); }
		}
		public Color AllDayAppointmentBorderColor {
			// Reads from AllDayAppointmentAppearance, not AppointmentAppearance, so all-day
			// appointments are styled apart from timed ones. The fallback is the inherited
			// GetDefaultAppointmentBorderColor method, passed as a Func<object> method group. That
			// conversion is only legal because Color is a reference type.
			get { return (Color)GetValue(Element.AllDayAppointmentAppearance, AppointmentAppearance.BorderColorProperty, (System.Func<object>)GetDefaultAppointmentBorderColor); }
		}
		public Microsoft.Maui.Thickness AllDayAppointmentBorderThickness {
			// Thickness is a struct, and a method group returning a value type cannot convert to
			// Func<object>. The lambda is therefore needed to box the default returned by
			// GetDefaultAppointmentBorderThickness.
			get { return (Microsoft.Maui.Thickness)GetValue(Element.AllDayAppointmentAppearance, AppointmentAppearance.BorderThicknessProperty, () => GetDefaultAppointmentBorderThickness()); }
		}
		public Microsoft.Maui.Thickness AllDayAppointmentContentPadding {
			// Same lambda wrapping as BorderThickness, for the same reason: the Thickness default
			// must be boxed to fit Func<object>.
			get { return (Microsoft.Maui.Thickness)GetValue(Element.AllDayAppointmentAppearance, AppointmentAppearance.ContentPaddingProperty, () => GetDefaultAppointmentContentPadding()); }
		}
		public Color AllDayAppointmentIconTintColor {
			get { return (Color)GetValue(Element.AllDayAppointmentAppearance, AppointmentAppearance.IconTintColorProperty, (System.Func<object>)GetDefaultAppointmentIconTintColor); }
		}
		public Color AllDayAppointmentTextColor {
			get { return (Color)GetValue(Element.AllDayAppointmentAppearance, AppointmentAppearance.TextColorProperty, (System.Func<object>)GetDefaultAppointmentTextColor); }
		}
		public double AllDayAppointmentTextFontSize {
			get { return (double)GetValue(Element.AllDayAppointmentAppearance, AppointmentAppearance.TextFontSizeProperty, () => GetDefaultAppointmentTextFontSize()); }
		}
		public string AllDayAppointmentTextFontFamily {
			get { return (string)GetValue(Element.AllDayAppointmentAppearance, AppointmentAppearance.TextFontFamilyProperty, () => null); }
		}
		public Microsoft.Maui.Controls.FontAttributes AllDayAppointmentTextFontAttributes {
			get { return (Microsoft.Maui.Controls.FontAttributes)GetValue(Element.AllDayAppointmentAppearance, AppointmentAppearance.TextFontAttributesProperty, () => GetDefaultAppointmentFontAttributes()); }
		}
		public double AllDayAppointmentStatusWidth {
			// The fallback is written as (double)0 so the lambda boxes a double. A plain 0 would
			// box an int, and the (double) unbox in this getter would then throw
			// InvalidCastException.
			get { return (double)GetValue(Element.AllDayAppointmentAppearance, AppointmentAppearance.StatusWidthProperty, () => (double)0); }
		}
		public Color RulerHeaderBackgroundColor {
			// The time ruler header properties all read Element.TimeRulerHeaderAppearance. Colors,
			// thickness, padding, spacing and font sizes fall back to names, while font attributes
			// and families fall back to None and null.
			get { return (Color)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.BackgroundColorProperty, "TimeRulerHeader_BackgroundColor"); }
		}
		public Color RulerHeaderAlternateBackgroundColor {
			// This is the only ruler header color with a delegate fallback, DXColor.Default,
			// rather than a fallback name.
			get { return (Color)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.AlternateBackgroundColorProperty, () => DXColor.Default); }
		}
		public Color RulerHeaderBorderColor {
			get { return (Color)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.BorderColorProperty, "TimeRulerHeader_BorderColor"); }
		}
		public Thickness RulerHeaderBorderThickness {
			get { return (Thickness)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.BorderThicknessProperty, "TimeRulerHeader_BorderThickness"); }
		}
		public Thickness RulerHeaderContentPadding {
			get { return (Thickness)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.ContentPaddingProperty, "TimeRulerHeader_ContentPadding"); }
		}
		public float RulerHeaderTextSpacing {
			// Unlike the other spacing and size values in this class, this one is unboxed as
			// float. The resolved value must be a boxed float exactly; a boxed double would throw.
			get { return (float)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.TextSpacingProperty, "TimeRulerHeader_TextSpacing"); }
		}
		public Color RulerHeaderTextColor {
			get { return (Color)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.TextColorProperty, "Alt_Foreground"); }
		}
		public Microsoft.Maui.Controls.FontAttributes RulerHeaderTextFontAttributes {
			get { return (Microsoft.Maui.Controls.FontAttributes)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.TextFontAttributesProperty, () => Microsoft.Maui.Controls.FontAttributes.None); }
		}
		public string RulerHeaderTextFontFamily {
			get { return (string)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.TextFontFamilyProperty, () => null); }
		}
		public double RulerHeaderTextFontSize {
			get { return (double)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.TextFontSizeProperty, "TimeRulerHeader_TextStyle_FontSize"); }
		}
		public Color RulerHeaderAdditionalTextColor {
			get { return (Color)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.AdditionalTextColorProperty, "Muted_Foreground"); }
		}
		public Microsoft.Maui.Controls.FontAttributes RulerHeaderAdditionalTextFontAttributes {
			get { return (Microsoft.Maui.Controls.FontAttributes)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.AdditionalTextFontAttributesProperty, () => Microsoft.Maui.Controls.FontAttributes.None); }
		}
		public string RulerHeaderAdditionalTextFontFamily {
			get { return (string)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.AdditionalTextFontFamilyProperty, () => null); }
		}
		public double RulerHeaderAdditionalTextFontSize {
			get { return (double)GetValue(Element.TimeRulerHeaderAppearance, TimeRulerHeaderAppearance.AdditionalTextFontSizeProperty, "TimeRulerHeader_AdditionalTextStyle_FontSize"); }
		}
		public Color TimeIndicatorBackgroundColor {
			// The current-time indicator background shares its "PrimaryAccent" fallback with
			// HeaderItemTodayDayNumberBackgroundColor.
			get { return (Color)GetValue(Element.TimeIndicatorAppearance, TimeIndicatorAppearance.BackgroundColorProperty, "PrimaryAccent"); }
		}
		public double TimeIndicatorLineHeight {
			// Each time indicator getter except the background color falls back to the
			// DefaultValue declared on the same bindable property. DefaultValue is typed object,
			// so the lambda needs no boxing, and the cast must match the declared default's type.
			get { return (double)GetValue(Element.TimeIndicatorAppearance, TimeIndicatorAppearance.LineHeightProperty, () => TimeIndicatorAppearance.LineHeightProperty.DefaultValue); }
		}
		public Color TimeIndicatorBorderColor {
			get { return (Color)GetValue(Element.TimeIndicatorAppearance, TimeIndicatorAppearance.BorderColorProperty, () => TimeIndicatorAppearance.BorderColorProperty.DefaultValue); }
		}
		public Microsoft.Maui.Thickness TimeIndicatorBorderThickness {
			get { return (Microsoft.Maui.Thickness)GetValue(Element.TimeIndicatorAppearance, TimeIndicatorAppearance.BorderThicknessProperty, () => TimeIndicatorAppearance.BorderThicknessProperty.DefaultValue); }
		}
		public Size TimeIndicatorMarkerSize {
			get { return (Size)GetValue(Element.TimeIndicatorAppearance, TimeIndicatorAppearance.MarkerSizeProperty, () => TimeIndicatorAppearance.MarkerSizeProperty.DefaultValue); }
		}
		public ITimeRulerCellCustomizer RulerCellCustomizer {
			// The ruler cell customizer has a null fallback, like the other customizers.
			get { return (ITimeRulerCellCustomizer)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.CustomizerProperty, () => null); }
		}
		public Color RulerCellBackgroundColor {
			// The time ruler cell getters read Element.TimeRulerCellAppearance. Colors, tick
			// lengths, tick thickness, padding and label font sizes fall back to names.
			get { return (Color)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.BackgroundColorProperty, "TimeRulerCell_BackgroundColor"); }
		}
		public double RulerCellIntervalTickLength {
			get { return (double)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.IntervalTickLengthProperty, "TimeRulerCell_IntervalTickLength"); }
		}
		public Color RulerCellIntervalTickColor {
			get { return (Color)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.IntervalTickColorProperty, "TimeRulerCell_IntervalTickColor"); }
		}
		public double RulerCellSlotTickLength {
			get { return (double)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.SlotTickLengthProperty, "TimeRulerCell_SlotTickLength"); }
		}
		public Color RulerCellSlotTickColor {
			get { return (Color)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.SlotTickColorProperty, "TimeRulerCell_SlotTickColor"); }
		}
		public double RulerCellTickThickness {
			get { return (double)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.TickThicknessProperty, "TimeRulerCell_TickThickness"); }
		}
		public Thickness RulerCellContentPadding {
			get { return (Thickness)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.ContentPaddingProperty, "TimeRulerCell_ContentPadding"); }
		}
		public string RulerCellIntervalLabelFormat {
			// Label formats, font attributes and font families fall back to each property's own
			// DefaultValue, unlike the ruler header, which uses None and null directly.
			get { return (string)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.IntervalLabelFormatProperty, () => TimeRulerCellAppearance.IntervalLabelFormatProperty.DefaultValue); }
		}
		public string RulerCellSlotLabelFormat {
			get { return (string)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.SlotLabelFormatProperty, () => TimeRulerCellAppearance.SlotLabelFormatProperty.DefaultValue); }
		}
		public Color RulerCellSlotLabelTextColor {
			get { return (Color)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.SlotLabelTextColorProperty, "TimeRulerCell_SlotLabelTextStyle_Color"); }
		}
		public Microsoft.Maui.Controls.FontAttributes RulerCellSlotLabelTextFontAttributes {
			get { return (Microsoft.Maui.Controls.FontAttributes)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.SlotLabelTextFontAttributesProperty, () => TimeRulerCellAppearance.SlotLabelTextFontAttributesProperty.DefaultValue); }
		}
		public string RulerCellSlotLabelTextFontFamily {
			get { return (string)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.SlotLabelTextFontFamilyProperty, () => TimeRulerCellAppearance.SlotLabelTextFontFamilyProperty.DefaultValue); }
		}
		public double RulerCellSlotLabelTextFontSize {
			get { return (double)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.SlotLabelTextFontSizeProperty, "TimeRulerCell_SlotLabelTextStyle_FontSize"); }
		}
		public Color RulerCellIntervalLabelTextColor {
			get { return (Color)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.IntervalLabelTextColorProperty, "TimeRulerCell_IntervalLabelTextStyle_Color"); }
		}
		public Microsoft.Maui.Controls.FontAttributes RulerCellIntervalLabelTextFontAttributes {
			get { return (Microsoft.Maui.Controls.FontAttributes)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.IntervalLabelTextFontAttributesProperty, () => TimeRulerCellAppearance.IntervalLabelTextFontAttributesProperty.DefaultValue); }
		}
		public string RulerCellIntervalLabelTextFontFamily {
			get { return (string)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.IntervalLabelTextFontFamilyProperty, () => TimeRulerCellAppearance.IntervalLabelTextFontFamilyProperty.DefaultValue); }
		}
		public double RulerCellIntervalLabelTextFontSize {
			get { return (double)GetValue(Element.TimeRulerCellAppearance, TimeRulerCellAppearance.IntervalLabelTextFontSizeProperty, "TimeRulerCell_IntervalLabelTextStyle_FontSize"); }
		}
		public IDayViewCellCustomizer CellCustomizer {
			// Reads the customizer through DayViewCellAppearance.CustomizerProperty, while the
			// cell getters after it read the shared CellAppearance properties, except the
			// work-time and slot ones that are DayViewCellAppearance-specific. All of them read
			// Element.CellAppearance.
			get { return (IDayViewCellCustomizer)GetValue(Element.CellAppearance, DayViewCellAppearance.CustomizerProperty, () => null); }
		}
		public Color CellBackgroundColor {
			// Today's cells take TodayBackgroundColor in place of this value. That property sits
			// on the same appearance object and falls back to a separate name.
			get { return (Color)GetValue(Element.CellAppearance, CellAppearance.BackgroundColorProperty, "DayCell_BackgroundColor"); }
		}
		public Color CellTodayBackgroundColor {
			get { return (Color)GetValue(Element.CellAppearance, CellAppearance.TodayBackgroundColorProperty, "DayCell_TodayBackgroundColor"); }
		}
		public Color CellBorderColor {
			// "SchedulerBorderColor" is the shared fallback name for cell borders, all-day area
			// cell borders and header item borders.
			get { return (Color)GetValue(Element.CellAppearance, CellAppearance.BorderColorProperty, "SchedulerBorderColor"); }
		}
		public double CellLeftBorderThickness {
			get { return (double)GetValue(Element.CellAppearance, CellAppearance.LeftBorderThicknessProperty, "DayCell_LeftBorderThickness"); }
		}
		public double CellBottomBorderThickness {
			get { return (double)GetValue(Element.CellAppearance, CellAppearance.BottomBorderThicknessProperty, "DayCell_BottomBorderThickness"); }
		}
		public Color CellWorkTimeBackgroundColor {
			// The work-time background and slot border colors use properties declared on
			// DayViewCellAppearance. The getter still reads them from the same
			// Element.CellAppearance object.
			get { return (Color)GetValue(Element.CellAppearance, DayViewCellAppearance.WorkTimeBackgroundColorProperty, "DayCell_WorkTimeBackgroundColor"); }
		}
		public Color CellSlotBorderColor {
			get { return (Color)GetValue(Element.CellAppearance, DayViewCellAppearance.SlotBorderColorProperty, "DayCell_SlotBorderColor"); }
		}
		public Color AllDayAreaCellTodayBackgroundColor {
			// The all-day area cell getters reuse the CellAppearance properties, but read them
			// from Element.AllDayCellAppearance and fall back to AllDayCell_* names. A change to
			// CellAppearance therefore affects both kinds of cell.
			get { return (Color)GetValue(Element.AllDayCellAppearance, CellAppearance.TodayBackgroundColorProperty, "AllDayCell_TodayBackgroundColor"); }
		}
		public Color AllDayAreaCellBackgroundColor {
			get { return (Color)GetValue(Element.AllDayCellAppearance, CellAppearance.BackgroundColorProperty, "AllDayCell_BackgroundColor"); }
		}
		public Color AllDayAreaCellBorderColor {
			get { return (Color)GetValue(Element.AllDayCellAppearance, CellAppearance.BorderColorProperty, "SchedulerBorderColor"); }
		}
		public double AllDayAreaCellLeftBorderThickness {
			get { return (double)GetValue(Element.AllDayCellAppearance, CellAppearance.LeftBorderThicknessProperty, "AllDayCell_LeftBorderThickness"); }
		}
		public double AllDayAreaCellBottomBorderThickness {
			get { return (double)GetValue(Element.AllDayCellAppearance, CellAppearance.BottomBorderThicknessProperty, "AllDayCell_BottomBorderThickness"); }
		}
		public IAllDayAreaCellCustomizer AllDayAreaCellCustomizer {
			// The all-day area cell customizer comes from
			// AllDayAreaCellAppearance.CustomizerProperty. The all-day cell appearance object
			// therefore has to carry that property for a customizer to be found.
			get { return (IAllDayAreaCellCustomizer)GetValue(Element.AllDayCellAppearance, AllDayAreaCellAppearance.CustomizerProperty, () => null); }
		}
		protected override Color GetHeaderItemBackgroundColor() {
			// These overrides answer the base class's header-item queries with the day view's own
			// fallback names. They read the base HeaderItemAppearance properties, whereas the
			// day-number getters above read DayViewHeaderItemAppearance ones.
			return (Color)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.BackgroundColorProperty, "DayViewHeaderItem_BackgroundColor");
		}
		protected override Color GetHeaderItemBorderColor() {
			return (Color)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.BorderColorProperty, "SchedulerBorderColor");
		}
		protected override Microsoft.Maui.Thickness GetHeaderItemContentPadding() {
			return (Microsoft.Maui.Thickness)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.ContentPaddingProperty, "DayViewHeaderItem_ContentPadding");
		}
		protected override Microsoft.Maui.Thickness GetHeaderItemBorderThickness() {
			return (Microsoft.Maui.Thickness)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.BorderThicknessProperty, "DayViewHeaderItem_BorderThickness");
		}
		protected override Color GetHeaderItemWeekDayTextColor() {
			return (Color)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.WeekDayTextColorProperty, "DayViewHeaderItem_WeekDayTextStyle_Color");
		}
		protected override double GetHeaderItemWeekDayTextFontSize() {
			return (double)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.WeekDayTextFontSizeProperty, "DayViewHeaderItem_WeekDayTextStyle_FontSize");
		}
		protected override Microsoft.Maui.Controls.FontAttributes GetHeaderItemWeekDayTextFontAttributes() {
			// Week-day text font attributes fall back to None and font families to null. The same
			// holds for the Today variants below.
			return (Microsoft.Maui.Controls.FontAttributes)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.WeekDayTextFontAttributesProperty, () => Microsoft.Maui.Controls.FontAttributes.None);
		}
		protected override string GetHeaderItemWeekDayTextFontFamily() {
			return (string)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.WeekDayTextFontFamilyProperty, () => null);
		}
		protected override Color GetHeaderItemTodayWeekDayTextColor() {
			return (Color)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.TodayWeekDayTextColorProperty, "DayViewHeaderItem_TodayWeekDayTextStyle_Color");
		}
		protected override double GetHeaderItemTodayWeekDayTextFontSize() {
			return (double)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.TodayWeekDayTextFontSizeProperty, "DayViewHeaderItem_TodayWeekDayTextStyle_FontSize");
		}
		protected override Microsoft.Maui.Controls.FontAttributes GetHeaderItemTodayWeekDayTextFontAttributes() {
			return (Microsoft.Maui.Controls.FontAttributes)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.TodayWeekDayTextFontAttributesProperty, () => Microsoft.Maui.Controls.FontAttributes.None);
		}
		protected override string GetHeaderItemTodayWeekDayTextFontFamily() {
			return (string)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.TodayWeekDayTextFontFamilyProperty, () => null);
		}
		protected override Color GetCustomAppointmentBorderColor() {
			// The GetCustomAppointment* overrides read the timed-appointment AppointmentAppearance
			// and use a null fallback throughout. A null result means no custom value, unlike the
			// AllDayAppointment* getters, which substitute the inherited defaults.
			return (Color)GetValue(Element.AppointmentAppearance, AppointmentAppearance.BorderColorProperty, () => null);
		}
		protected override Color GetCustomAppointmentIconTintColor() {
			return (Color)GetValue(Element.AppointmentAppearance, AppointmentAppearance.IconTintColorProperty, () => null);
		}
		protected override Microsoft.Maui.Thickness? GetCustomAppointmentContentPadding() {
			// The return type is Thickness? because the fallback may yield null. Unboxing null to
			// Thickness? gives null, whereas unboxing it to Thickness would throw
			// NullReferenceException.
			return (Microsoft.Maui.Thickness?)GetValue(Element.AppointmentAppearance, AppointmentAppearance.ContentPaddingProperty, () => null);
		}
		protected override Microsoft.Maui.Thickness? GetCustomAppointmentBorderThickness() {
			return (Microsoft.Maui.Thickness?)GetValue(Element.AppointmentAppearance, AppointmentAppearance.BorderThicknessProperty, () => null);
		}
		protected override Color GetCustomAppointmentTextColor() {
			return (Color)GetValue(Element.AppointmentAppearance, AppointmentAppearance.TextColorProperty, () => null);
		}
		protected override double? GetCustomAppointmentTextFontSize() {
			// The return type is double? for the same reason: a null fallback unboxes cleanly only
			// into the nullable type.
			return (double?)GetValue(Element.AppointmentAppearance, AppointmentAppearance.TextFontSizeProperty, () => null);
		}
		protected override string GetCustomAppointmentTextFontFamily() {
			return (string)GetValue(Element.AppointmentAppearance, AppointmentAppearance.TextFontFamilyProperty, () => null);
		}
		protected override Microsoft.Maui.Controls.FontAttributes? GetCustomAppointmentTextFontAttributes() {
			return (Microsoft.Maui.Controls.FontAttributes?)GetValue(Element.AppointmentAppearance, AppointmentAppearance.TextFontAttributesProperty, () => null);
		}
		protected override IAppointmentCustomizer GetCustomAppointmentCustomizer() {
			// The customizer comes from the timed-appointment appearance only. No all-day
			// appointment customizer is read in this class.
			return (IAppointmentCustomizer)GetValue(Element.AppointmentAppearance, AppointmentAppearance.CustomizerProperty, () => null);
		}
		protected override double? GetCustomAppointmentStatusWidth() {
			// The status width is nullable here, while AllDayAppointmentStatusWidth falls back to
			// a boxed 0.0. An unset timed value stays null, whereas an unset all-day value becomes
			// 0.
			return (double?)GetValue(Element.AppointmentAppearance, AppointmentAppearance.StatusWidthProperty, () => null);
		}
	}
}
