/*
 * Declares the appearance objects for scheduler cells, appointments, the time ruler and its
 * header, the time indicator, and month-view headers and cells. Every value is a bindable property
 * made by AppearanceBase.Register, so a change, whether through a CLR wrapper, a binding or a
 * style, raises Changed on the object that holds it. Defaults fall into a few groups:
 * DXColor.Default for colours, -1 for single double sizes and thicknesses, Thickness.Zero for
 * four-sided thicknesses, null for font families and customizers, and fixed format strings for
 * labels. No setter validates or clamps its value; the getters only cast what GetValue returns.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Scheduler {
    /// <summary>
    /// Background, border and today colours shared by the day, all-day and month cells.
    /// </summary>
    public abstract class CellAppearance : AppearanceBase {
        /// <summary>
        /// Registered with CellAppearance as owner, so these five properties are shared by
        /// AllDayAreaCellAppearance and MonthViewCellAppearance, and a change on an instance of
        /// either raises that instance's Changed.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty = Register<CellAppearance, Color>(o => o.BackgroundColor, DXColor.Default);
        public static readonly BindableProperty TodayBackgroundColorProperty = Register<CellAppearance, Color>(o => o.TodayBackgroundColor, DXColor.Default);
        public static readonly BindableProperty BorderColorProperty = Register<CellAppearance, Color>(o => o.BorderColor, DXColor.Default);
        /// <summary>
        /// Both border thicknesses are single doubles that default to -1, so code reading them must
        /// allow for a negative value; nothing here clamps a value that is set.
        /// </summary>
        public static readonly BindableProperty LeftBorderThicknessProperty = Register<CellAppearance, double>(o => o.LeftBorderThickness, -1d);
        public static readonly BindableProperty BottomBorderThicknessProperty = Register<CellAppearance, double>(o => o.BottomBorderThickness, -1d);
        /// <summary>
        /// Each wrapper keeps no field of its own: the value lives in the bindable store, so
        /// bindings, styles and direct SetValue calls on the property all change what this getter
        /// returns.
        /// </summary>
        public Color BackgroundColor { get { return (Color)GetValue(BackgroundColorProperty); } set { SetValue(BackgroundColorProperty, value); } }
        public Color TodayBackgroundColor { get { return (Color)GetValue(TodayBackgroundColorProperty); } set { SetValue(TodayBackgroundColorProperty, value); } }
        public Color BorderColor { get { return (Color)GetValue(BorderColorProperty); } set { SetValue(BorderColorProperty, value); } }
        public double LeftBorderThickness { get { return (double)GetValue(LeftBorderThicknessProperty); } set { SetValue(LeftBorderThicknessProperty, value); } }
        public double BottomBorderThickness { get { return (double)GetValue(BottomBorderThicknessProperty); } set { SetValue(BottomBorderThicknessProperty, value); } }
    }

    /// <summary>
    /// Adds only a Customizer of type IAllDayAreaCellCustomizer to the shared cell colours and
    /// thicknesses; with no default given it starts as null.
    /// </summary>
    public class AllDayAreaCellAppearance : CellAppearance {
        public static readonly BindableProperty CustomizerProperty = Register<AllDayAreaCellAppearance, IAllDayAreaCellCustomizer>(o => o.Customizer);
        public IAllDayAreaCellCustomizer Customizer { get { return (IAllDayAreaCellCustomizer)GetValue(CustomizerProperty); } set { SetValue(CustomizerProperty, value); } }
    }

    /// <summary>
    /// Appointment look: border colour and thickness, content padding, icon tint, text colour and
    /// font, a customizer and a status width, all stored on this one object.
    /// </summary>
    public class AppointmentAppearance : AppearanceBase {
        public static readonly BindableProperty BorderColorProperty = Register<AppointmentAppearance, Color>(o => o.BorderColor, DXColor.Default);
        /// <summary>
        /// BorderThickness and ContentPadding are four-sided Thickness values that start at
        /// Thickness.Zero, while StatusWidth and TextFontSize further down are single doubles that
        /// start at -1.
        /// </summary>
        public static readonly BindableProperty BorderThicknessProperty = Register<AppointmentAppearance, Thickness>(o => o.BorderThickness, Thickness.Zero);
        public static readonly BindableProperty ContentPaddingProperty = Register<AppointmentAppearance, Thickness>(o => o.ContentPadding, Thickness.Zero);
        public static readonly BindableProperty IconTintColorProperty = Register<AppointmentAppearance, Color>(o => o.IconTintColor, DXColor.Default);
        public static readonly BindableProperty TextColorProperty = Register<AppointmentAppearance, Color>(o => o.TextColor, DXColor.Default);
        public static readonly BindableProperty TextFontSizeProperty = Register<AppointmentAppearance, double>(o => o.TextFontSize, -1d);
        /// <summary>
        /// TextFontFamily starts as null and TextFontAttributes as default(FontAttributes), which
        /// is FontAttributes.None.
        /// </summary>
        public static readonly BindableProperty TextFontFamilyProperty = Register<AppointmentAppearance, string>(o => o.TextFontFamily);
        public static readonly BindableProperty TextFontAttributesProperty = Register<AppointmentAppearance, FontAttributes>(o => o.TextFontAttributes);
        /// <summary>
        /// Starts as null, since Register is given no default for it.
        /// </summary>
        public static readonly BindableProperty CustomizerProperty = Register<AppointmentAppearance, IAppointmentCustomizer>(o => o.Customizer);
        public static readonly BindableProperty StatusWidthProperty = Register<AppointmentAppearance, double>(o => o.StatusWidth, -1d);
        public Color BorderColor { get { return (Color)GetValue(BorderColorProperty); } set { SetValue(BorderColorProperty, value); } }
        /// <summary>
        /// Thickness is a struct, so the getter returns a copy; changing one side of that copy has
        /// no effect until it is assigned back through the setter.
        /// </summary>
        public Thickness BorderThickness { get { return (Thickness)GetValue(BorderThicknessProperty); } set { SetValue(BorderThicknessProperty, value); } }
        public Thickness ContentPadding { get { return (Thickness)GetValue(ContentPaddingProperty); } set { SetValue(ContentPaddingProperty, value); } }
        public Color IconTintColor { get { return (Color)GetValue(IconTintColorProperty); } set { SetValue(IconTintColorProperty, value); } }
        public Color TextColor { get { return (Color)GetValue(TextColorProperty); } set { SetValue(TextColorProperty, value); } }
        public double TextFontSize { get { return (double)GetValue(TextFontSizeProperty); } set { SetValue(TextFontSizeProperty, value); } }
        public string TextFontFamily { get { return (string)GetValue(TextFontFamilyProperty); } set { SetValue(TextFontFamilyProperty, value); } }
        public FontAttributes TextFontAttributes { get { return (FontAttributes)GetValue(TextFontAttributesProperty); } set { SetValue(TextFontAttributesProperty, value); } }
        public IAppointmentCustomizer Customizer { get { return (IAppointmentCustomizer)GetValue(CustomizerProperty); } set { SetValue(CustomizerProperty, value); } }
        public double StatusWidth { get { return (double)GetValue(StatusWidthProperty); } set { SetValue(StatusWidthProperty, value); } }
    }

    /// <summary>
    /// Time ruler cell: background, lengths and colours for interval ticks and slot ticks, one
    /// shared tick thickness, content padding, and a separate format and font for interval labels
    /// and slot labels.
    /// </summary>
    public class TimeRulerCellAppearance : AppearanceBase {
        public static readonly BindableProperty CustomizerProperty = Register<TimeRulerCellAppearance, ITimeRulerCellCustomizer>(o => o.Customizer);
        public static readonly BindableProperty BackgroundColorProperty = Register<TimeRulerCellAppearance, Color>(o => o.BackgroundColor, DXColor.Default);
        /// <summary>
        /// IntervalTickLength, SlotTickLength and TickThickness all default to -1 and are plain
        /// doubles; a caller that sets a tick length leaves the other two at -1 unless set too.
        /// </summary>
        public static readonly BindableProperty IntervalTickLengthProperty = Register<TimeRulerCellAppearance, double>(o => o.IntervalTickLength, -1d);
        public static readonly BindableProperty IntervalTickColorProperty = Register<TimeRulerCellAppearance, Color>(o => o.IntervalTickColor, DXColor.Default);
        public static readonly BindableProperty SlotTickLengthProperty = Register<TimeRulerCellAppearance, double>(o => o.SlotTickLength, -1d);
        public static readonly BindableProperty SlotTickColorProperty = Register<TimeRulerCellAppearance, Color>(o => o.SlotTickColor, DXColor.Default);
        public static readonly BindableProperty TickThicknessProperty = Register<TimeRulerCellAppearance, double>(o => o.TickThickness, -1d);
        public static readonly BindableProperty ContentPaddingProperty = Register<TimeRulerCellAppearance, Thickness>(o => o.ContentPadding, Thickness.Zero);
        /// <summary>
        /// In .NET custom date and time format syntax, HH:mm means a 24-hour hour and minutes, each
        /// two digits, e.g. a quarter past nine in the evening prints as 21:15.
        /// </summary>
        public static readonly BindableProperty IntervalLabelFormatProperty = Register<TimeRulerCellAppearance, string>(o => o.IntervalLabelFormat, "HH:mm");
        /// <summary>
        /// mm alone means only the two-digit minutes, e.g. 05; being two letters it is read as a
        /// custom pattern without needing a % prefix.
        /// </summary>
        public static readonly BindableProperty SlotLabelFormatProperty = Register<TimeRulerCellAppearance, string>(o => o.SlotLabelFormat, "mm");
        /// <summary>
        /// Slot and interval labels each get their own colour, attributes, family and size; the
        /// sizes start at -1, the families at null and the attributes at FontAttributes.None.
        /// </summary>
        public static readonly BindableProperty SlotLabelTextColorProperty = Register<TimeRulerCellAppearance, Color>(o => o.SlotLabelTextColor, DXColor.Default);
        public static readonly BindableProperty SlotLabelTextFontAttributesProperty = Register<TimeRulerCellAppearance, FontAttributes>(o => o.SlotLabelTextFontAttributes);
        public static readonly BindableProperty SlotLabelTextFontFamilyProperty = Register<TimeRulerCellAppearance, string>(o => o.SlotLabelTextFontFamily);
        public static readonly BindableProperty SlotLabelTextFontSizeProperty = Register<TimeRulerCellAppearance, double>(o => o.SlotLabelTextFontSize, -1d);
        public static readonly BindableProperty IntervalLabelTextColorProperty = Register<TimeRulerCellAppearance, Color>(o => o.IntervalLabelTextColor, DXColor.Default);
        public static readonly BindableProperty IntervalLabelTextFontAttributesProperty = Register<TimeRulerCellAppearance, FontAttributes>(o => o.IntervalLabelTextFontAttributes);
        public static readonly BindableProperty IntervalLabelTextFontFamilyProperty = Register<TimeRulerCellAppearance, string>(o => o.IntervalLabelTextFontFamily);
        public static readonly BindableProperty IntervalLabelTextFontSizeProperty = Register<TimeRulerCellAppearance, double>(o => o.IntervalLabelTextFontSize, -1d);
        /// <summary>
        /// As with the other customizers, the getter casts whatever is stored, so a value set
        /// through the property must implement ITimeRulerCellCustomizer.
        /// </summary>
        public ITimeRulerCellCustomizer Customizer { get { return (ITimeRulerCellCustomizer)GetValue(CustomizerProperty); } set { SetValue(CustomizerProperty, value); } }
        public Color BackgroundColor { get { return (Color)GetValue(BackgroundColorProperty); } set { SetValue(BackgroundColorProperty, value); } }
        public double IntervalTickLength { get { return (double)GetValue(IntervalTickLengthProperty); } set { SetValue(IntervalTickLengthProperty, value); } }
        public Color IntervalTickColor { get { return (Color)GetValue(IntervalTickColorProperty); } set { SetValue(IntervalTickColorProperty, value); } }
        public double SlotTickLength { get { return (double)GetValue(SlotTickLengthProperty); } set { SetValue(SlotTickLengthProperty, value); } }
        public Color SlotTickColor { get { return (Color)GetValue(SlotTickColorProperty); } set { SetValue(SlotTickColorProperty, value); } }
        public double TickThickness { get { return (double)GetValue(TickThicknessProperty); } set { SetValue(TickThicknessProperty, value); } }
        public Thickness ContentPadding { get { return (Thickness)GetValue(ContentPaddingProperty); } set { SetValue(ContentPaddingProperty, value); } }
        public string IntervalLabelFormat { get { return (string)GetValue(IntervalLabelFormatProperty); } set { SetValue(IntervalLabelFormatProperty, value); } }
        public string SlotLabelFormat { get { return (string)GetValue(SlotLabelFormatProperty); } set { SetValue(SlotLabelFormatProperty, value); } }
        public Color SlotLabelTextColor { get { return (Color)GetValue(SlotLabelTextColorProperty); } set { SetValue(SlotLabelTextColorProperty, value); } }
        public FontAttributes SlotLabelTextFontAttributes { get { return (FontAttributes)GetValue(SlotLabelTextFontAttributesProperty); } set { SetValue(SlotLabelTextFontAttributesProperty, value); } }
        public string SlotLabelTextFontFamily { get { return (string)GetValue(SlotLabelTextFontFamilyProperty); } set { SetValue(SlotLabelTextFontFamilyProperty, value); } }
        public double SlotLabelTextFontSize { get { return (double)GetValue(SlotLabelTextFontSizeProperty); } set { SetValue(SlotLabelTextFontSizeProperty, value); } }
        public Color IntervalLabelTextColor { get { return (Color)GetValue(IntervalLabelTextColorProperty); } set { SetValue(IntervalLabelTextColorProperty, value); } }
        public FontAttributes IntervalLabelTextFontAttributes { get { return (FontAttributes)GetValue(IntervalLabelTextFontAttributesProperty); } set { SetValue(IntervalLabelTextFontAttributesProperty, value); } }
        public string IntervalLabelTextFontFamily { get { return (string)GetValue(IntervalLabelTextFontFamilyProperty); } set { SetValue(IntervalLabelTextFontFamilyProperty, value); } }
        public double IntervalLabelTextFontSize { get { return (double)GetValue(IntervalLabelTextFontSizeProperty); } set { SetValue(IntervalLabelTextFontSizeProperty, value); } }
    }

    /// <summary>
    /// Time ruler header: a background and an alternate background, a border, content padding, a
    /// main text and an additional text, each text with its own colour, attributes, family and
    /// size.
    /// </summary>
    public class TimeRulerHeaderAppearance : AppearanceBase {
        public static readonly BindableProperty BackgroundColorProperty = Register<TimeRulerHeaderAppearance, Color>(o => o.BackgroundColor, DXColor.Default);
        public static readonly BindableProperty AlternateBackgroundColorProperty = Register<TimeRulerHeaderAppearance, Color>(o => o.AlternateBackgroundColor, DXColor.Default);
        public static readonly BindableProperty BorderColorProperty = Register<TimeRulerHeaderAppearance, Color>(o => o.BorderColor, DXColor.Default);
        public static readonly BindableProperty BorderThicknessProperty = Register<TimeRulerHeaderAppearance, Thickness>(o => o.BorderThickness, Thickness.Zero);
        public static readonly BindableProperty ContentPaddingProperty = Register<TimeRulerHeaderAppearance, Thickness>(o => o.ContentPadding, Thickness.Zero);
        /// <summary>
        /// The only float property in these classes; with no default given it starts at 0, unlike
        /// the -1 of the double sizes.
        /// </summary>
        public static readonly BindableProperty TextSpacingProperty = Register<TimeRulerHeaderAppearance, float>(o => o.TextSpacing);
        public static readonly BindableProperty TextColorProperty = Register<TimeRulerHeaderAppearance, Color>(o => o.TextColor, DXColor.Default);
        public static readonly BindableProperty TextFontAttributesProperty = Register<TimeRulerHeaderAppearance, FontAttributes>(o => o.TextFontAttributes);
        public static readonly BindableProperty TextFontFamilyProperty = Register<TimeRulerHeaderAppearance, string>(o => o.TextFontFamily);
        public static readonly BindableProperty TextFontSizeProperty = Register<TimeRulerHeaderAppearance, double>(o => o.TextFontSize, -1d);
        /// <summary>
        /// The additional text has the same four font properties as the main text and the same
        /// defaults, set independently of it.
        /// </summary>
        public static readonly BindableProperty AdditionalTextColorProperty = Register<TimeRulerHeaderAppearance, Color>(o => o.AdditionalTextColor, DXColor.Default);
        public static readonly BindableProperty AdditionalTextFontAttributesProperty = Register<TimeRulerHeaderAppearance, FontAttributes>(o => o.AdditionalTextFontAttributes);
        public static readonly BindableProperty AdditionalTextFontFamilyProperty = Register<TimeRulerHeaderAppearance, string>(o => o.AdditionalTextFontFamily);
        public static readonly BindableProperty AdditionalTextFontSizeProperty = Register<TimeRulerHeaderAppearance, double>(o => o.AdditionalTextFontSize, -1d);
        public Color BackgroundColor { get { return (Color)GetValue(BackgroundColorProperty); } set { SetValue(BackgroundColorProperty, value); } }
        public Color AlternateBackgroundColor { get { return (Color)GetValue(AlternateBackgroundColorProperty); } set { SetValue(AlternateBackgroundColorProperty, value); } }
        public Color BorderColor { get { return (Color)GetValue(BorderColorProperty); } set { SetValue(BorderColorProperty, value); } }
        public Thickness BorderThickness { get { return (Thickness)GetValue(BorderThicknessProperty); } set { SetValue(BorderThicknessProperty, value); } }
        public Thickness ContentPadding { get { return (Thickness)GetValue(ContentPaddingProperty); } set { SetValue(ContentPaddingProperty, value); } }
        /// <summary>
        /// The getter casts to float, so the stored value must be a float; a double put straight
        /// into the store through SetValue would fail at this cast.
        /// </summary>
        public float TextSpacing { get { return (float)GetValue(TextSpacingProperty); } set { SetValue(TextSpacingProperty, value); } }
        public Color TextColor { get { return (Color)GetValue(TextColorProperty); } set { SetValue(TextColorProperty, value); } }
        public FontAttributes TextFontAttributes { get { return (FontAttributes)GetValue(TextFontAttributesProperty); } set { SetValue(TextFontAttributesProperty, value); } }
        public string TextFontFamily { get { return (string)GetValue(TextFontFamilyProperty); } set { SetValue(TextFontFamilyProperty, value); } }
        public double TextFontSize { get { return (double)GetValue(TextFontSizeProperty); } set { SetValue(TextFontSizeProperty, value); } }
        public Color AdditionalTextColor { get { return (Color)GetValue(AdditionalTextColorProperty); } set { SetValue(AdditionalTextColorProperty, value); } }
        public FontAttributes AdditionalTextFontAttributes { get { return (FontAttributes)GetValue(AdditionalTextFontAttributesProperty); } set { SetValue(AdditionalTextFontAttributesProperty, value); } }
        public string AdditionalTextFontFamily { get { return (string)GetValue(AdditionalTextFontFamilyProperty); } set { SetValue(AdditionalTextFontFamilyProperty, value); } }
        public double AdditionalTextFontSize { get { return (double)GetValue(AdditionalTextFontSizeProperty); } set { SetValue(AdditionalTextFontSizeProperty, value); } }
    }

    /// <summary>
    /// Time indicator: line background colour and height, border colour and thickness, and marker
    /// size.
    /// </summary>
    public class TimeIndicatorAppearance : AppearanceBase {
        public static readonly BindableProperty BackgroundColorProperty = Register<TimeIndicatorAppearance, Color>(o => o.BackgroundColor, DXColor.Default);
        /// <summary>
        /// LineHeight starts at 2, one of the two numeric defaults here other than -1 and 0.
        /// </summary>
        public static readonly BindableProperty LineHeightProperty = Register<TimeIndicatorAppearance, double>(o => o.LineHeight, 2d);
        public static readonly BindableProperty BorderColorProperty = Register<TimeIndicatorAppearance, Color>(o => o.BorderColor, DXColor.Default);
        public static readonly BindableProperty BorderThicknessProperty = Register<TimeIndicatorAppearance, Thickness>(o => o.BorderThickness, Thickness.Zero);
        /// <summary>
        /// MarkerSize starts as a 10 by 10 Size, width then height; Size is a struct, so the
        /// default is a value and not a shared object.
        /// </summary>
        public static readonly BindableProperty MarkerSizeProperty = Register<TimeIndicatorAppearance, Size>(o => o.MarkerSize, new Size(10, 10));
        public Color BackgroundColor { get { return (Color)GetValue(BackgroundColorProperty); } set { SetValue(BackgroundColorProperty, value); } }
        public double LineHeight { get { return (double)GetValue(LineHeightProperty); } set { SetValue(LineHeightProperty, value); } }
        public Color BorderColor { get { return (Color)GetValue(BorderColorProperty); } set { SetValue(BorderColorProperty, value); } }
        public Thickness BorderThickness { get { return (Thickness)GetValue(BorderThicknessProperty); } set { SetValue(BorderThicknessProperty, value); } }
        /// <summary>
        /// Like Thickness, the returned Size is a copy; changing its width or height only takes
        /// effect once assigned back through the setter.
        /// </summary>
        public Size MarkerSize { get { return (Size)GetValue(MarkerSizeProperty); } set { SetValue(MarkerSizeProperty, value); } }
    }

    /// <summary>
    /// Adds a month-view customizer to HeaderItemAppearance; registered with this class as owner,
    /// so the property exists only on this subclass.
    /// </summary>
    public class MonthViewHeaderItemAppearance : HeaderItemAppearance {
        public static readonly BindableProperty CustomizerProperty = Register<MonthViewHeaderItemAppearance, IMonthViewHeaderItemCustomizer>(o => o.Customizer);
        public IMonthViewHeaderItemCustomizer Customizer { get { return (IMonthViewHeaderItemCustomizer)GetValue(CustomizerProperty); } set { SetValue(CustomizerProperty, value); } }
    }

    /// <summary>
    /// Month cell: on top of the shared cell colours and thicknesses, a customizer, a today
    /// day-number background, a day-number height, a month separation thickness, three format
    /// strings, and four sets of day-number text properties named plain, today, first day of month,
    /// and today on the first day of month.
    /// </summary>
    public class MonthViewCellAppearance : CellAppearance {
        public static readonly BindableProperty CustomizerProperty = Register<MonthViewCellAppearance, IMonthViewCellCustomizer>(o => o.Customizer);
        public static readonly BindableProperty TodayDayNumberBackgroundColorProperty = Register<MonthViewCellAppearance, Color>(o => o.TodayDayNumberBackgroundColor, DXColor.Default);
        /// <summary>
        /// DayNumberHeight and MonthSeparationBorderThickness are single doubles that start at -1,
        /// like the other double sizes.
        /// </summary>
        public static readonly BindableProperty DayNumberHeightProperty = Register<MonthViewCellAppearance, double>(o => o.DayNumberHeight, -1d);
        public static readonly BindableProperty MonthSeparationBorderThicknessProperty = Register<MonthViewCellAppearance, double>(o => o.MonthSeparationBorderThickness, -1d);
        /// <summary>
        /// In .NET custom format syntax, d MMM yyyy is the day without a leading zero, the month's
        /// abbreviated name in the current culture, and a four-digit year; d MMM is the same
        /// without the year.
        /// </summary>
        public static readonly BindableProperty FirstDayOfYearStringFormatProperty = Register<MonthViewCellAppearance, string>(o => o.FirstDayOfYearStringFormat, "d MMM yyyy");
        public static readonly BindableProperty FirstDayOfMonthStringFormatProperty = Register<MonthViewCellAppearance, string>(o => o.FirstDayOfMonthStringFormat, "d MMM");
        /// <summary>
        /// The % prefix makes the lone d the custom day-of-month specifier; without it, d alone is
        /// the standard short date pattern, so day 7 would print as a full date rather than 7.
        /// </summary>
        public static readonly BindableProperty DayStringFormatProperty = Register<MonthViewCellAppearance, string>(o => o.DayStringFormat, "%d");
        /// <summary>
        /// Each of the four day-number sets has the same defaults: colour DXColor.Default,
        /// attributes FontAttributes.None, family null and size -1, so every set starts the same
        /// until one of its values is set.
        /// </summary>
        public static readonly BindableProperty DayNumberTextColorProperty = Register<MonthViewCellAppearance, Color>(o => o.DayNumberTextColor, DXColor.Default);
        public static readonly BindableProperty DayNumberTextFontAttributesProperty = Register<MonthViewCellAppearance, FontAttributes>(o => o.DayNumberTextFontAttributes);
        public static readonly BindableProperty DayNumberTextFontFamilyProperty = Register<MonthViewCellAppearance, string>(o => o.DayNumberTextFontFamily);
        public static readonly BindableProperty DayNumberTextFontSizeProperty = Register<MonthViewCellAppearance, double>(o => o.DayNumberTextFontSize, -1d);
        /// <summary>
        /// The today set is stored apart from the plain set; setting only the plain values leaves
        /// it at its own defaults.
        /// </summary>
        public static readonly BindableProperty TodayDayNumberTextColorProperty = Register<MonthViewCellAppearance, Color>(o => o.TodayDayNumberTextColor, DXColor.Default);
        public static readonly BindableProperty TodayDayNumberTextFontAttributesProperty = Register<MonthViewCellAppearance, FontAttributes>(o => o.TodayDayNumberTextFontAttributes);
        public static readonly BindableProperty TodayDayNumberTextFontFamilyProperty = Register<MonthViewCellAppearance, string>(o => o.TodayDayNumberTextFontFamily);
        public static readonly BindableProperty TodayDayNumberTextFontSizeProperty = Register<MonthViewCellAppearance, double>(o => o.TodayDayNumberTextFontSize, -1d);
        public static readonly BindableProperty FirstDayOfMonthDayNumberTextColorProperty = Register<MonthViewCellAppearance, Color>(o => o.FirstDayOfMonthDayNumberTextColor, DXColor.Default);
        public static readonly BindableProperty FirstDayOfMonthDayNumberTextFontAttributesProperty = Register<MonthViewCellAppearance, FontAttributes>(o => o.FirstDayOfMonthDayNumberTextFontAttributes);
        public static readonly BindableProperty FirstDayOfMonthDayNumberTextFontFamilyProperty = Register<MonthViewCellAppearance, string>(o => o.FirstDayOfMonthDayNumberTextFontFamily);
        public static readonly BindableProperty FirstDayOfMonthDayNumberTextFontSizeProperty = Register<MonthViewCellAppearance, double>(o => o.FirstDayOfMonthDayNumberTextFontSize, -1d);
        /// <summary>
        /// The fourth set, named for today falling on the first day of the month, is again
        /// separate, so settings made on the today set or the first-day set are not copied into it.
        /// </summary>
        public static readonly BindableProperty TodayFirstDayOfMonthDayNumberTextColorProperty = Register<MonthViewCellAppearance, Color>(o => o.TodayFirstDayOfMonthDayNumberTextColor, DXColor.Default);
        public static readonly BindableProperty TodayFirstDayOfMonthDayNumberTextFontAttributesProperty = Register<MonthViewCellAppearance, FontAttributes>(o => o.TodayFirstDayOfMonthDayNumberTextFontAttributes);
        public static readonly BindableProperty TodayFirstDayOfMonthDayNumberTextFontFamilyProperty = Register<MonthViewCellAppearance, string>(o => o.TodayFirstDayOfMonthDayNumberTextFontFamily);
        public static readonly BindableProperty TodayFirstDayOfMonthDayNumberTextFontSizeProperty = Register<MonthViewCellAppearance, double>(o => o.TodayFirstDayOfMonthDayNumberTextFontSize, -1d);
        public IMonthViewCellCustomizer Customizer { get { return (IMonthViewCellCustomizer)GetValue(CustomizerProperty); } set { SetValue(CustomizerProperty, value); } }
        public Color TodayDayNumberBackgroundColor { get { return (Color)GetValue(TodayDayNumberBackgroundColorProperty); } set { SetValue(TodayDayNumberBackgroundColorProperty, value); } }
        public double DayNumberHeight { get { return (double)GetValue(DayNumberHeightProperty); } set { SetValue(DayNumberHeightProperty, value); } }
        public double MonthSeparationBorderThickness { get { return (double)GetValue(MonthSeparationBorderThicknessProperty); } set { SetValue(MonthSeparationBorderThicknessProperty, value); } }
        /// <summary>
        /// The format strings are returned as stored, so an empty or malformed format is passed on
        /// unchanged to whatever formats the day text.
        /// </summary>
        public string FirstDayOfYearStringFormat { get { return (string)GetValue(FirstDayOfYearStringFormatProperty); } set { SetValue(FirstDayOfYearStringFormatProperty, value); } }
        public string FirstDayOfMonthStringFormat { get { return (string)GetValue(FirstDayOfMonthStringFormatProperty); } set { SetValue(FirstDayOfMonthStringFormatProperty, value); } }
        public string DayStringFormat { get { return (string)GetValue(DayStringFormatProperty); } set { SetValue(DayStringFormatProperty, value); } }
        public Color DayNumberTextColor { get { return (Color)GetValue(DayNumberTextColorProperty); } set { SetValue(DayNumberTextColorProperty, value); } }
        public FontAttributes DayNumberTextFontAttributes { get { return (FontAttributes)GetValue(DayNumberTextFontAttributesProperty); } set { SetValue(DayNumberTextFontAttributesProperty, value); } }
        public string DayNumberTextFontFamily { get { return (string)GetValue(DayNumberTextFontFamilyProperty); } set { SetValue(DayNumberTextFontFamilyProperty, value); } }
        public double DayNumberTextFontSize { get { return (double)GetValue(DayNumberTextFontSizeProperty); } set { SetValue(DayNumberTextFontSizeProperty, value); } }
        public Color TodayDayNumberTextColor { get { return (Color)GetValue(TodayDayNumberTextColorProperty); } set { SetValue(TodayDayNumberTextColorProperty, value); } }
        public FontAttributes TodayDayNumberTextFontAttributes { get { return (FontAttributes)GetValue(TodayDayNumberTextFontAttributesProperty); } set { SetValue(TodayDayNumberTextFontAttributesProperty, value); } }
        public string TodayDayNumberTextFontFamily { get { return (string)GetValue(TodayDayNumberTextFontFamilyProperty); } set { SetValue(TodayDayNumberTextFontFamilyProperty, value); } }
        public double TodayDayNumberTextFontSize { get { return (double)GetValue(TodayDayNumberTextFontSizeProperty); } set { SetValue(TodayDayNumberTextFontSizeProperty, value); } }
        public Color FirstDayOfMonthDayNumberTextColor { get { return (Color)GetValue(FirstDayOfMonthDayNumberTextColorProperty); } set { SetValue(FirstDayOfMonthDayNumberTextColorProperty, value); } }
        public FontAttributes FirstDayOfMonthDayNumberTextFontAttributes { get { return (FontAttributes)GetValue(FirstDayOfMonthDayNumberTextFontAttributesProperty); } set { SetValue(FirstDayOfMonthDayNumberTextFontAttributesProperty, value); } }
        public string FirstDayOfMonthDayNumberTextFontFamily { get { return (string)GetValue(FirstDayOfMonthDayNumberTextFontFamilyProperty); } set { SetValue(FirstDayOfMonthDayNumberTextFontFamilyProperty, value); } }
        public double FirstDayOfMonthDayNumberTextFontSize { get { return (double)GetValue(FirstDayOfMonthDayNumberTextFontSizeProperty); } set { SetValue(FirstDayOfMonthDayNumberTextFontSizeProperty, value); } }
        public Color TodayFirstDayOfMonthDayNumberTextColor { get { return (Color)GetValue(TodayFirstDayOfMonthDayNumberTextColorProperty); } set { SetValue(TodayFirstDayOfMonthDayNumberTextColorProperty, value); } }
        public FontAttributes TodayFirstDayOfMonthDayNumberTextFontAttributes { get { return (FontAttributes)GetValue(TodayFirstDayOfMonthDayNumberTextFontAttributesProperty); } set { SetValue(TodayFirstDayOfMonthDayNumberTextFontAttributesProperty, value); } }
        public string TodayFirstDayOfMonthDayNumberTextFontFamily { get { return (string)GetValue(TodayFirstDayOfMonthDayNumberTextFontFamilyProperty); } set { SetValue(TodayFirstDayOfMonthDayNumberTextFontFamilyProperty, value); } }
        public double TodayFirstDayOfMonthDayNumberTextFontSize { get { return (double)GetValue(TodayFirstDayOfMonthDayNumberTextFontSizeProperty); } set { SetValue(TodayFirstDayOfMonthDayNumberTextFontSizeProperty, value); } }
    }
}
