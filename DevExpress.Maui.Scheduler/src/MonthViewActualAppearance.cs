/*
 * Resolves the values a month view is drawn with, such as colors, border thicknesses, fonts, date
 * string formats and customizer objects. Each getter reads one bindable property from one of the
 * owner's three appearance objects (CellAppearance, HeaderItemAppearance or AppointmentAppearance)
 * through the inherited GetValue. It passes either a string name or a delegate as the third
 * argument and casts the object that comes back to the member's type. Public properties expose
 * cell and header-customizer values, while protected overrides supply header-item and appointment
 * values to the base class. The class keeps no fields of its own, and no getter caches its result.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Scheduler {
	public class MonthViewActualAppearance : ViewBaseActualAppearance {
		/// <summary>
		/// The constructor is internal, so only code in this assembly can create an instance, and
		/// it must hand over the MonthView whose appearance objects the getters read.
		/// </summary>
		internal MonthViewActualAppearance(MonthView owner) : base(owner) { }
		/// <summary>
		/// Narrows the base Element to MonthView so the getters can reach month-specific appearance
		/// objects. The constructor takes a MonthView, so the cast holds for instances built
		/// through it; an element of another type would throw InvalidCastException on the first
		/// getter call.
		/// </summary>
		protected override MonthView Element { get { return (MonthView)base.Element; } }
		public IMonthViewHeaderItemCustomizer HeaderItemCustomizer {
			// The fallback delegate returns null, and a reference cast of null to the interface
			// succeeds, so a view with no header customizer yields null here rather than throwing.
			get { return (IMonthViewHeaderItemCustomizer)GetValue(Element.HeaderItemAppearance, MonthViewHeaderItemAppearance.CustomizerProperty, () => null); }
		}
		public IMonthViewCellCustomizer CellCustomizer {
			// Like the header customizer, a missing cell customizer falls through to the
			// null-returning delegate and comes back as null.
			get { return (IMonthViewCellCustomizer)GetValue(Element.CellAppearance, MonthViewCellAppearance.CustomizerProperty, () => null); }
		}
		public Color CellBackgroundColor {
			// Cell color and size getters pass a string name as the fallback argument, and the
			// string-format and font-family getters pass the property's own DefaultValue instead.
			get { return (Color)GetValue(Element.CellAppearance, CellAppearance.BackgroundColorProperty, "MonthCell_BackgroundColor"); }
		}
		public Color CellTodayBackgroundColor {
			get { return (Color)GetValue(Element.CellAppearance, CellAppearance.TodayBackgroundColorProperty, "MonthCell_TodayBackgroundColor"); }
		}
		public Color CellBorderColor {
			// Cell borders pass the same "SchedulerBorderColor" name as GetHeaderItemBorderColor
			// below, so both kinds of border share that fallback.
			get { return (Color)GetValue(Element.CellAppearance, CellAppearance.BorderColorProperty, "SchedulerBorderColor"); }
		}
		public double CellLeftBorderThickness {
			// Only left and bottom thickness exist for cells; the top and right edges are not read
			// here.
			get { return (double)GetValue(Element.CellAppearance, CellAppearance.LeftBorderThicknessProperty, "MonthCell_LeftBorderThickness"); }
		}
		public double CellBottomBorderThickness {
			get { return (double)GetValue(Element.CellAppearance, CellAppearance.BottomBorderThicknessProperty, "MonthCell_BottomBorderThickness"); }
		}
		public Color CellTodayDayNumberBackgroundColor {
			// The today day-number background falls back to "PrimaryAccent", and its text color
			// falls back to "Foreground_On_Accent" further down.
			get { return (Color)GetValue(Element.CellAppearance, MonthViewCellAppearance.TodayDayNumberBackgroundColorProperty, "PrimaryAccent"); }
		}
		public double CellDayNumberHeight {
			get { return (double)GetValue(Element.CellAppearance, MonthViewCellAppearance.DayNumberHeightProperty, "MonthCell_DayNumberHeight"); }
		}
		public double CellMonthSeparationBorderThickness {
			get { return (double)GetValue(Element.CellAppearance, MonthViewCellAppearance.MonthSeparationBorderThicknessProperty, "MonthCell_MonthSeparationBorderThickness"); }
		}
		public string CellFirstDayOfYearStringFormat {
			// The fallback delegate returns the DefaultValue declared on the bindable property
			// itself, so an unset format matches what MonthViewCellAppearance would report. The
			// string cast also accepts null if that default is null.
			get { return (string)GetValue(Element.CellAppearance, MonthViewCellAppearance.FirstDayOfYearStringFormatProperty, () => MonthViewCellAppearance.FirstDayOfYearStringFormatProperty.DefaultValue); }
		}
		public string CellFirstDayOfMonthStringFormat {
			get { return (string)GetValue(Element.CellAppearance, MonthViewCellAppearance.FirstDayOfMonthStringFormatProperty, () => MonthViewCellAppearance.FirstDayOfMonthStringFormatProperty.DefaultValue); }
		}
		public string CellDayStringFormat {
			get { return (string)GetValue(Element.CellAppearance, MonthViewCellAppearance.DayStringFormatProperty, () => MonthViewCellAppearance.DayStringFormatProperty.DefaultValue); }
		}
		public Color CellDayNumberTextColor {
			// Day-number text styling comes in four parallel groups: plain, today, first day of
			// month, and today when it is also the first day of month. Each group has color, font
			// attributes, family and size, read with the same pattern.
			get { return (Color)GetValue(Element.CellAppearance, MonthViewCellAppearance.DayNumberTextColorProperty, "MonthCell_DayNumberTextStyle_Color"); }
		}
		public FontAttributes CellDayNumberTextFontAttributes {
			// Casting object to FontAttributes unboxes, so the property's DefaultValue must be a
			// FontAttributes value. A null would throw NullReferenceException rather than yield
			// None.
			get { return (FontAttributes)GetValue(Element.CellAppearance, MonthViewCellAppearance.DayNumberTextFontAttributesProperty, () => MonthViewCellAppearance.DayNumberTextFontAttributesProperty.DefaultValue); }
		}
		public string CellDayNumberTextFontFamily {
			get { return (string)GetValue(Element.CellAppearance, MonthViewCellAppearance.DayNumberTextFontFamilyProperty, () => MonthViewCellAppearance.DayNumberTextFontFamilyProperty.DefaultValue); }
		}
		public double CellDayNumberTextFontSize {
			get { return (double)GetValue(Element.CellAppearance, MonthViewCellAppearance.DayNumberTextFontSizeProperty, "MonthCell_DayNumberTextStyle_FontSize"); }
		}
		public Color CellTodayDayNumberTextColor {
			get { return (Color)GetValue(Element.CellAppearance, MonthViewCellAppearance.TodayDayNumberTextColorProperty, "Foreground_On_Accent"); }
		}
		public FontAttributes CellTodayDayNumberTextFontAttributes {
			get { return (FontAttributes)GetValue(Element.CellAppearance, MonthViewCellAppearance.TodayDayNumberTextFontAttributesProperty, () => MonthViewCellAppearance.TodayDayNumberTextFontAttributesProperty.DefaultValue); }
		}
		public string CellTodayDayNumberTextFontFamily {
			get { return (string)GetValue(Element.CellAppearance, MonthViewCellAppearance.TodayDayNumberTextFontFamilyProperty, () => MonthViewCellAppearance.TodayDayNumberTextFontFamilyProperty.DefaultValue); }
		}
		public double CellTodayDayNumberTextFontSize {
			// Font sizes use a string fallback like the colors, whereas font attributes and
			// families fall back to the property's DefaultValue.
			get { return (double)GetValue(Element.CellAppearance, MonthViewCellAppearance.TodayDayNumberTextFontSizeProperty, "MonthCell_TodayDayNumberTextStyle_FontSize"); }
		}
		public Color CellFirstDayOfMonthDayNumberTextColor {
			get { return (Color)GetValue(Element.CellAppearance, MonthViewCellAppearance.FirstDayOfMonthDayNumberTextColorProperty, "MonthCell_FirstDayOfMonthDayNumberTextStyle_Color"); }
		}
		public FontAttributes CellFirstDayOfMonthDayNumberTextFontAttributes {
			get { return (FontAttributes)GetValue(Element.CellAppearance, MonthViewCellAppearance.FirstDayOfMonthDayNumberTextFontAttributesProperty, () => MonthViewCellAppearance.FirstDayOfMonthDayNumberTextFontAttributesProperty.DefaultValue); }
		}
		public string CellFirstDayOfMonthDayNumberTextFontFamily {
			get { return (string)GetValue(Element.CellAppearance, MonthViewCellAppearance.FirstDayOfMonthDayNumberTextFontFamilyProperty, () => MonthViewCellAppearance.FirstDayOfMonthDayNumberTextFontFamilyProperty.DefaultValue); }
		}
		public double CellFirstDayOfMonthDayNumberTextFontSize {
			get { return (double)GetValue(Element.CellAppearance, MonthViewCellAppearance.FirstDayOfMonthDayNumberTextFontSizeProperty, "MonthCell_FirstDayOfMonthDayNumberTextStyle_FontSize"); }
		}
		public Color CellTodayFirstDayOfMonthDayNumberTextColor {
			// This is the style for a cell that is both today and the first day of a month, kept
			// separate from the plain today and first-day groups above.
			get { return (Color)GetValue(Element.CellAppearance, MonthViewCellAppearance.TodayFirstDayOfMonthDayNumberTextColorProperty, "MonthCell_TodayFirstDayOfMonthDayNumberTextStyle_Color"); }
		}
		public FontAttributes CellTodayFirstDayOfMonthDayNumberTextFontAttributes {
			get { return (FontAttributes)GetValue(Element.CellAppearance, MonthViewCellAppearance.TodayFirstDayOfMonthDayNumberTextFontAttributesProperty, () => MonthViewCellAppearance.TodayFirstDayOfMonthDayNumberTextFontAttributesProperty.DefaultValue); }
		}
		public string CellTodayFirstDayOfMonthDayNumberTextFontFamily {
			get { return (string)GetValue(Element.CellAppearance, MonthViewCellAppearance.TodayFirstDayOfMonthDayNumberTextFontFamilyProperty, () => MonthViewCellAppearance.TodayFirstDayOfMonthDayNumberTextFontFamilyProperty.DefaultValue); }
		}
		public double CellTodayFirstDayOfMonthDayNumberTextFontSize {
			get { return (double)GetValue(Element.CellAppearance, MonthViewCellAppearance.TodayFirstDayOfMonthDayNumberTextFontSizeProperty, "MonthCell_TodayFirstDayOfMonthDayNumberTextStyle_FontSize"); }
		}
		protected override Color GetHeaderItemBackgroundColor() {
			// The header-item overrides below read from Element.HeaderItemAppearance using the
			// properties declared on HeaderItemAppearance, not MonthViewHeaderItemAppearance; only
			// the customizer above uses the month-specific type.
			return (Color)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.BackgroundColorProperty, "MonthViewHeaderItem_BackgroundColor");
		}
		protected override Color GetHeaderItemBorderColor() {
			return (Color)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.BorderColorProperty, "SchedulerBorderColor");
		}
		protected override Thickness GetHeaderItemContentPadding() {
			return (Thickness)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.ContentPaddingProperty, "MonthViewHeaderItem_ContentPadding");
		}
		protected override Thickness GetHeaderItemBorderThickness() {
			return (Thickness)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.BorderThicknessProperty, "MonthViewHeaderItem_BorderThickness");
		}
		protected override Color GetHeaderItemWeekDayTextColor() {
			return (Color)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.WeekDayTextColorProperty, "MonthViewHeaderItem_WeekDayTextStyle_Color");
		}
		protected override double GetHeaderItemWeekDayTextFontSize() {
			return (double)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.WeekDayTextFontSizeProperty, "MonthViewHeaderItem_WeekDayTextStyle_FontSize");
		}
		protected override FontAttributes GetHeaderItemWeekDayTextFontAttributes() {
			// Header font attributes fall back to FontAttributes.None directly, unlike the cell
			// font attributes, which fall back to the property's DefaultValue.
			return (FontAttributes)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.WeekDayTextFontAttributesProperty, () => FontAttributes.None);
		}
		protected override string GetHeaderItemWeekDayTextFontFamily() {
			// A null font family is returned as null, so header text with no family set carries no
			// family name.
			return (string)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.WeekDayTextFontFamilyProperty, () => null);
		}
		protected override Color GetHeaderItemTodayWeekDayTextColor() {
			// Today's header weekday text gets its own color and size fallback names, separate
			// from the ordinary weekday ones.
			return (Color)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.TodayWeekDayTextColorProperty, "MonthViewHeaderItem_TodayWeekDayTextStyle_Color");
		}
		protected override double GetHeaderItemTodayWeekDayTextFontSize() {
			return (double)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.TodayWeekDayTextFontSizeProperty, "MonthViewHeaderItem_TodayWeekDayTextStyle_FontSize");
		}
		protected override FontAttributes GetHeaderItemTodayWeekDayTextFontAttributes() {
			return (FontAttributes)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.TodayWeekDayTextFontAttributesProperty, () => FontAttributes.None);
		}
		protected override string GetHeaderItemTodayWeekDayTextFontFamily() {
			return (string)GetValue(Element.HeaderItemAppearance, HeaderItemAppearance.TodayWeekDayTextFontFamilyProperty, () => null);
		}
		protected override Color GetCustomAppointmentBorderColor() {
			// Every appointment getter falls back to a delegate returning null. Colors, strings
			// and the customizer are reference types, so null passes through their casts
			// unchanged.
			return (Color)GetValue(Element.AppointmentAppearance, AppointmentAppearance.BorderColorProperty, () => null);
		}
		protected override Color GetCustomAppointmentIconTintColor() {
			return (Color)GetValue(Element.AppointmentAppearance, AppointmentAppearance.IconTintColorProperty, () => null);
		}
		protected override Thickness? GetCustomAppointmentContentPadding() {
			// The result is Thickness? rather than Thickness because unboxing a null object into a
			// non-nullable struct throws NullReferenceException. The nullable cast lets the null
			// fallback come back as a null value.
			return (Thickness?)GetValue(Element.AppointmentAppearance, AppointmentAppearance.ContentPaddingProperty, () => null);
		}
		protected override Thickness? GetCustomAppointmentBorderThickness() {
			return (Thickness?)GetValue(Element.AppointmentAppearance, AppointmentAppearance.BorderThicknessProperty, () => null);
		}
		protected override Color GetCustomAppointmentTextColor() {
			return (Color)GetValue(Element.AppointmentAppearance, AppointmentAppearance.TextColorProperty, () => null);
		}
		protected override double? GetCustomAppointmentTextFontSize() {
			// Font size is read as double? for the same reason: a plain double cast would throw
			// when the fallback delegate supplies null.
			return (double?)GetValue(Element.AppointmentAppearance, AppointmentAppearance.TextFontSizeProperty, () => null);
		}
		protected override string GetCustomAppointmentTextFontFamily() {
			return (string)GetValue(Element.AppointmentAppearance, AppointmentAppearance.TextFontFamilyProperty, () => null);
		}
		protected override FontAttributes? GetCustomAppointmentTextFontAttributes() {
			// FontAttributes? lets an unset appointment style return null, whereas the header-item
			// getters above return None.
			return (FontAttributes?)GetValue(Element.AppointmentAppearance, AppointmentAppearance.TextFontAttributesProperty, () => null);
		}
		protected override IAppointmentCustomizer GetCustomAppointmentCustomizer() {
			return (IAppointmentCustomizer)GetValue(Element.AppointmentAppearance, AppointmentAppearance.CustomizerProperty, () => null);
		}
		protected override double? GetCustomAppointmentStatusWidth() {
			// Status width follows the same nullable pattern, so an unset width comes back as null
			// rather than zero.
			return (double?)GetValue(Element.AppointmentAppearance, AppointmentAppearance.StatusWidthProperty, () => null);
		}
	}
}
