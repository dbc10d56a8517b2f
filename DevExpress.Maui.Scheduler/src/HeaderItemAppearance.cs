/*
 * Provides the abstract base for header item styling, holding background, border, padding and
 * week-day text settings that subclasses such as DayViewHeaderItemAppearance inherit. Every
 * setting is a static BindableProperty built by BindableRegistrar, with a matching instance
 * property that wraps GetValue and SetValue on the AppearanceBase store. Each registration passes
 * AppearanceBase.RaiseChanged to WhenChanged, so assigning any property here or in a subclass runs
 * one shared change handler. The week-day text settings come as two parallel groups, a plain one
 * and one prefixed Today, each giving color, font attributes, family and size.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Scheduler {
    /// <summary>
    /// Because the class is abstract, it is only used through subclasses. The registrations below
    /// name HeaderItemAppearance as owner, so one set of BindableProperty fields serves every
    /// subclass.
    /// </summary>
    public abstract class HeaderItemAppearance : AppearanceBase {
        /// <summary>
        /// Colors default to DXColor.Default instead of a concrete color, and the getter returns
        /// that value unchanged until something else is set.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<Color>(o => o.BackgroundColor).WithDefaultValue(DXColor.Default).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty BorderColorProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<Color>(o => o.BorderColor).WithDefaultValue(DXColor.Default).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        /// <summary>
        /// Border thickness and content padding both start at Thickness.Zero, which gives no border
        /// width and no inner spacing on any side until they are set.
        /// </summary>
        public static readonly BindableProperty BorderThicknessProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<Thickness>(o => o.BorderThickness).WithDefaultValue(Thickness.Zero).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty ContentPaddingProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<Thickness>(o => o.ContentPadding).WithDefaultValue(Thickness.Zero).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty WeekDayTextColorProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<Color>(o => o.WeekDayTextColor).WithDefaultValue(DXColor.Default).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        /// <summary>
        /// No default is given for font attributes, so the initial value comes from the registrar
        /// for the FontAttributes type.
        /// </summary>
        public static readonly BindableProperty WeekDayTextFontAttributesProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<FontAttributes>(o => o.WeekDayTextFontAttributes).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty WeekDayTextFontFamilyProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<string>(o => o.WeekDayTextFontFamily).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        /// <summary>
        /// Week-day font size starts at -1, the same default that the Today group and the subclass
        /// day-number sizes use.
        /// </summary>
        public static readonly BindableProperty WeekDayTextFontSizeProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<double>(o => o.WeekDayTextFontSize).WithDefaultValue(-1).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        /// <summary>
        /// The Today group repeats the four week-day text fields with separate storage. Setting a
        /// plain week-day value therefore leaves its Today counterpart at its own value.
        /// </summary>
        public static readonly BindableProperty TodayWeekDayTextColorProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<Color>(o => o.TodayWeekDayTextColor).WithDefaultValue(DXColor.Default).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty TodayWeekDayTextFontAttributesProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<FontAttributes>(o => o.TodayWeekDayTextFontAttributes).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty TodayWeekDayTextFontFamilyProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<string>(o => o.TodayWeekDayTextFontFamily).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public static readonly BindableProperty TodayWeekDayTextFontSizeProperty = BindableRegistrar.New<HeaderItemAppearance>()
            .Create<double>(o => o.TodayWeekDayTextFontSize).WithDefaultValue(-1).WhenChanged(AppearanceBase.RaiseChanged).AsProperty();
        public Color BackgroundColor {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }
        public Color BorderColor {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }
        /// <summary>
        /// Thickness is a struct, so the getter unboxes a copy. Changing a side of the returned
        /// value does not update the stored value or raise the change handler, so a whole new
        /// Thickness must be assigned instead.
        /// </summary>
        public Thickness BorderThickness {
            get { return (Thickness)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }
        public Thickness ContentPadding {
            get { return (Thickness)GetValue(ContentPaddingProperty); }
            set { SetValue(ContentPaddingProperty, value); }
        }
        public Color WeekDayTextColor {
            get { return (Color)GetValue(WeekDayTextColorProperty); }
            set { SetValue(WeekDayTextColorProperty, value); }
        }
        public FontAttributes WeekDayTextFontAttributes {
            get { return (FontAttributes)GetValue(WeekDayTextFontAttributesProperty); }
            set { SetValue(WeekDayTextFontAttributesProperty, value); }
        }
        public string WeekDayTextFontFamily {
            get { return (string)GetValue(WeekDayTextFontFamilyProperty); }
            set { SetValue(WeekDayTextFontFamilyProperty, value); }
        }
        public double WeekDayTextFontSize {
            get { return (double)GetValue(WeekDayTextFontSizeProperty); }
            set { SetValue(WeekDayTextFontSizeProperty, value); }
        }
        public Color TodayWeekDayTextColor {
            get { return (Color)GetValue(TodayWeekDayTextColorProperty); }
            set { SetValue(TodayWeekDayTextColorProperty, value); }
        }
        public FontAttributes TodayWeekDayTextFontAttributes {
            get { return (FontAttributes)GetValue(TodayWeekDayTextFontAttributesProperty); }
            set { SetValue(TodayWeekDayTextFontAttributesProperty, value); }
        }
        public string TodayWeekDayTextFontFamily {
            get { return (string)GetValue(TodayWeekDayTextFontFamilyProperty); }
            set { SetValue(TodayWeekDayTextFontFamilyProperty, value); }
        }
        public double TodayWeekDayTextFontSize {
            get { return (double)GetValue(TodayWeekDayTextFontSizeProperty); }
            set { SetValue(TodayWeekDayTextFontSizeProperty, value); }
        }
    }
}
