/*
 * Defines the day-view header styling object, extending HeaderItemAppearance with settings for the
 * day-number text. Each value lives in a BindableProperty registered through BindableRegistrar,
 * and the instance property with the same name only reads and writes that store with GetValue and
 * SetValue. The day-number settings come in two parallel sets, one plain and one prefixed Today,
 * each with color, font attributes, family and size. Beside them sit a today background color, a
 * text spacing and a customizer. All registrations hook AppearanceBase.RaiseChanged, so a change
 * to any of them reaches the same handler as the inherited week-day and border settings.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Scheduler {
    public class DayViewHeaderItemAppearance : HeaderItemAppearance {
        /// <summary>
        /// Each registration follows one pattern: the selector lambda ties the field to the wrapper
        /// property of the same name, WithDefaultValue sets the value seen before anything is
        /// assigned, and WhenChanged attaches the shared handler.
        /// </summary>
        public static readonly BindableProperty TodayDayNumberBackgroundColorProperty = BindableRegistrar.New<DayViewHeaderItemAppearance>()
            .Create<Color>(o => o.TodayDayNumberBackgroundColor).WithDefaultValue(DXColor.Default).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty CustomizerProperty = BindableRegistrar.New<DayViewHeaderItemAppearance>()
            .Create<IDayViewHeaderItemCustomizer>(o => o.Customizer)
            .WhenChanged(AppearanceBase.RaiseChanged)
            .AsProperty();
        /// <summary>
        /// Text spacing starts at 0d, a double literal, so the default matches the registered
        /// double type.
        /// </summary>
        public static readonly BindableProperty TextSpacingProperty = BindableRegistrar.New<DayViewHeaderItemAppearance>()
            .Create<double>(o => o.TextSpacing).WithDefaultValue(0d).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty DayNumberTextColorProperty = BindableRegistrar.New<DayViewHeaderItemAppearance>()
            .Create<Color>(o => o.DayNumberTextColor).WithDefaultValue(DXColor.Default).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        /// <summary>
        /// Font attributes and font family have no WithDefaultValue call, so their starting value
        /// is left to the registrar.
        /// </summary>
        public static readonly BindableProperty DayNumberTextFontAttributesProperty = BindableRegistrar.New<DayViewHeaderItemAppearance>()
            .Create<FontAttributes>(o => o.DayNumberTextFontAttributes).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty DayNumberTextFontFamilyProperty = BindableRegistrar.New<DayViewHeaderItemAppearance>()
            .Create<string>(o => o.DayNumberTextFontFamily).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        /// <summary>
        /// Day-number font size starts at -1 rather than a real size, and
        /// TodayDayNumberTextFontSize below uses the same default.
        /// </summary>
        public static readonly BindableProperty DayNumberTextFontSizeProperty = BindableRegistrar.New<DayViewHeaderItemAppearance>()
            .Create<double>(o => o.DayNumberTextFontSize).WithDefaultValue(-1).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        /// <summary>
        /// This field and the next three mirror the four DayNumberText fields one for one. Adding a
        /// setting to one set therefore means adding the matching field and wrapper to the other.
        /// </summary>
        public static readonly BindableProperty TodayDayNumberTextColorProperty = BindableRegistrar.New<DayViewHeaderItemAppearance>()
            .Create<Color>(o => o.TodayDayNumberTextColor).WithDefaultValue(DXColor.Default).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty TodayDayNumberTextFontAttributesProperty = BindableRegistrar.New<DayViewHeaderItemAppearance>()
            .Create<FontAttributes>(o => o.TodayDayNumberTextFontAttributes).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty TodayDayNumberTextFontFamilyProperty = BindableRegistrar.New<DayViewHeaderItemAppearance>()
            .Create<string>(o => o.TodayDayNumberTextFontFamily).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty TodayDayNumberTextFontSizeProperty = BindableRegistrar.New<DayViewHeaderItemAppearance>()
            .Create<double>(o => o.TodayDayNumberTextFontSize).WithDefaultValue(-1).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public Color TodayDayNumberBackgroundColor {
            get { return (Color)GetValue(TodayDayNumberBackgroundColorProperty); }
            set { SetValue(TodayDayNumberBackgroundColorProperty, value); }
        }
        /// <summary>
        /// The getter casts straight to IDayViewHeaderItemCustomizer, so any value stored through
        /// CustomizerProperty must implement that interface.
        /// </summary>
        public IDayViewHeaderItemCustomizer Customizer {
            get { return (IDayViewHeaderItemCustomizer)GetValue(CustomizerProperty); }
            set { SetValue(CustomizerProperty, value); }
        }
        public double TextSpacing {
            get { return (double)GetValue(TextSpacingProperty); }
            set { SetValue(TextSpacingProperty, value); }
        }
        public Color DayNumberTextColor {
            get { return (Color)GetValue(DayNumberTextColorProperty); }
            set { SetValue(DayNumberTextColorProperty, value); }
        }
        public FontAttributes DayNumberTextFontAttributes {
            get { return (FontAttributes)GetValue(DayNumberTextFontAttributesProperty); }
            set { SetValue(DayNumberTextFontAttributesProperty, value); }
        }
        public string DayNumberTextFontFamily {
            get { return (string)GetValue(DayNumberTextFontFamilyProperty); }
            set { SetValue(DayNumberTextFontFamilyProperty, value); }
        }
        /// <summary>
        /// Unboxing to double means the stored value must be a boxed double, and the
        /// Create&lt;double&gt; registration fixes that type.
        /// </summary>
        public double DayNumberTextFontSize {
            get { return (double)GetValue(DayNumberTextFontSizeProperty); }
            set { SetValue(DayNumberTextFontSizeProperty, value); }
        }
        public Color TodayDayNumberTextColor {
            get { return (Color)GetValue(TodayDayNumberTextColorProperty); }
            set { SetValue(TodayDayNumberTextColorProperty, value); }
        }
        public FontAttributes TodayDayNumberTextFontAttributes {
            get { return (FontAttributes)GetValue(TodayDayNumberTextFontAttributesProperty); }
            set { SetValue(TodayDayNumberTextFontAttributesProperty, value); }
        }
        public string TodayDayNumberTextFontFamily {
            get { return (string)GetValue(TodayDayNumberTextFontFamilyProperty); }
            set { SetValue(TodayDayNumberTextFontFamilyProperty, value); }
        }
        public double TodayDayNumberTextFontSize {
            get { return (double)GetValue(TodayDayNumberTextFontSizeProperty); }
            set { SetValue(TodayDayNumberTextFontSizeProperty, value); }
        }
    }
}
