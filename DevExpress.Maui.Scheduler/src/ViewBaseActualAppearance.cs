/*
 * Resolves the values a view is drawn with. Header values come from abstract getters that each
 * view type supplies. Each appointment value pairs a custom getter with a theme default, and the
 * default is used when the custom getter returns null. One theme dictionary, created on first use,
 * is shared by every view through a static field.
 */
using System;
using DevExpress.Maui.Scheduler.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Scheduler {
    /// <summary>
    /// Resolves the values a view is drawn with: a value set on the appearance object wins;
    /// otherwise the library theme's value under the key, or the factory's.
    /// </summary>
    public abstract class ViewBaseActualAppearance {
        static ResourceDictionary theme;
        readonly ViewBase owner;

        protected ViewBaseActualAppearance(ViewBase owner) {
            this.owner = owner;
        }
        /// <summary>
        /// Virtual so that a subclass can return a different element; the base returns the owner
        /// given at construction.
        /// </summary>
        protected virtual ViewBase Element { get { return owner; } }
        internal static ResourceDictionary Theme { get { return theme ??= new SchedulerTheme(); } }

        protected object GetValue(BindableObject appearance, BindableProperty property, string themeKey) {
            // IsSet is true only for an explicitly set value, so a value set equal to the default
            // still wins. A null appearance goes straight to the theme.
            return appearance != null && appearance.IsSet(property) ? appearance.GetValue(property) : Theme[themeKey];
        }
        protected object GetValue(BindableObject appearance, BindableProperty property, Func<object> defaultValueFactory) {
            // The factory runs only when the value is unset, so its cost is paid only then.
            return appearance != null && appearance.IsSet(property) ? appearance.GetValue(property) : defaultValueFactory();
        }

        /// <summary>
        /// Each read calls the abstract getter again, so no value is cached here.
        /// </summary>
        public Color HeaderItemBackgroundColor { get { return GetHeaderItemBackgroundColor(); } }
        public Color HeaderItemWeekDayTextColor { get { return GetHeaderItemWeekDayTextColor(); } }
        public Color HeaderItemTodayWeekDayTextColor { get { return GetHeaderItemTodayWeekDayTextColor(); } }

        /// <summary>
        /// A value set on the view's appointment appearance, else the theme's appointment default.
        /// </summary>
        public Color AppointmentBorderColor { get { return GetCustomAppointmentBorderColor() ?? GetDefaultAppointmentBorderColor(); } }
        /// <summary>
        /// Follows the same rule as the border color: a null custom value selects the theme's text
        /// color.
        /// </summary>
        public Color AppointmentTextColor { get { return GetCustomAppointmentTextColor() ?? GetDefaultAppointmentTextColor(); } }

        protected Color GetDefaultAppointmentBorderColor() { return (Color)Theme["Appointment_BorderColor"]; }
        protected Thickness GetDefaultAppointmentBorderThickness() { return (Thickness)Theme["Appointment_BorderThickness"]; }
        protected Thickness GetDefaultAppointmentContentPadding() { return (Thickness)Theme["Appointment_ContentPadding"]; }
        protected Color GetDefaultAppointmentIconTintColor() { return (Color)Theme["Appointment_IconTintColor"]; }
        protected Color GetDefaultAppointmentTextColor() { return (Color)Theme["Appointment_TextColor"]; }
        protected double GetDefaultAppointmentTextFontSize() { return (double)Theme["Appointment_TextStyle_FontSize"]; }
        /// <summary>
        /// Not read from the theme; appointments default to plain text.
        /// </summary>
        protected FontAttributes GetDefaultAppointmentFontAttributes() { return FontAttributes.None; }

        /// <summary>
        /// Each view type resolves its own header values, so the choice between appearance, theme
        /// and factory happens in the subclass.
        /// </summary>
        protected abstract Color GetHeaderItemBackgroundColor();
        protected abstract Color GetHeaderItemBorderColor();
        protected abstract Thickness GetHeaderItemContentPadding();
        protected abstract Thickness GetHeaderItemBorderThickness();
        protected abstract Color GetHeaderItemWeekDayTextColor();
        protected abstract double GetHeaderItemWeekDayTextFontSize();
        protected abstract FontAttributes GetHeaderItemWeekDayTextFontAttributes();
        protected abstract string GetHeaderItemWeekDayTextFontFamily();
        protected abstract Color GetHeaderItemTodayWeekDayTextColor();
        protected abstract double GetHeaderItemTodayWeekDayTextFontSize();
        protected abstract FontAttributes GetHeaderItemTodayWeekDayTextFontAttributes();
        protected abstract string GetHeaderItemTodayWeekDayTextFontFamily();
        /// <summary>
        /// A null from these custom getters is what makes the public appointment properties fall
        /// back to the theme defaults.
        /// </summary>
        protected abstract Color GetCustomAppointmentBorderColor();
        protected abstract Color GetCustomAppointmentIconTintColor();
        protected abstract Thickness? GetCustomAppointmentContentPadding();
        protected abstract Thickness? GetCustomAppointmentBorderThickness();
        protected abstract Color GetCustomAppointmentTextColor();
        protected abstract double? GetCustomAppointmentTextFontSize();
        protected abstract string GetCustomAppointmentTextFontFamily();
        protected abstract FontAttributes? GetCustomAppointmentTextFontAttributes();
        protected abstract IAppointmentCustomizer GetCustomAppointmentCustomizer();
        protected abstract double? GetCustomAppointmentStatusWidth();
    }
}
