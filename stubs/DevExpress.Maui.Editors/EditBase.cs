// Stand-in for the maker's editor base: the label, help, error and border decoration that the app's pages and styles set.
namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Every property here is registered with BindingMode.TwoWay and, unless a default is given,
    /// default(T), so colours, strings and ImageSource start as null and bool as false; the
    /// properties only store values and draw nothing.
    /// </summary>
    public abstract class EditBase : View {
        public static readonly BindableProperty LabelTextProperty = Create<string>(nameof(LabelText));
        public static readonly BindableProperty LabelColorProperty = Create<Color>(nameof(LabelColor));
        public static readonly BindableProperty FocusedLabelColorProperty = Create<Color>(nameof(FocusedLabelColor));
        public static readonly BindableProperty HelpTextProperty = Create<string>(nameof(HelpText));
        public static readonly BindableProperty HelpTextColorProperty = Create<Color>(nameof(HelpTextColor));
        public static readonly BindableProperty HasErrorProperty = Create<bool>(nameof(HasError));
        public static readonly BindableProperty ErrorTextProperty = Create<string>(nameof(ErrorText));
        public static readonly BindableProperty BorderColorProperty = Create<Color>(nameof(BorderColor));
        public static readonly BindableProperty FocusedBorderColorProperty = Create<Color>(nameof(FocusedBorderColor));
        public static readonly BindableProperty CornerRadiusProperty = Create<CornerRadius>(nameof(CornerRadius));
        public static readonly BindableProperty TextColorProperty = Create<Color>(nameof(TextColor));
        public static readonly BindableProperty StartIconProperty = Create<ImageSource>(nameof(StartIcon));

        public string LabelText { get => (string)GetValue(LabelTextProperty); set => SetValue(LabelTextProperty, value); }
        public Color LabelColor { get => (Color)GetValue(LabelColorProperty); set => SetValue(LabelColorProperty, value); }
        public Color FocusedLabelColor { get => (Color)GetValue(FocusedLabelColorProperty); set => SetValue(FocusedLabelColorProperty, value); }
        public string HelpText { get => (string)GetValue(HelpTextProperty); set => SetValue(HelpTextProperty, value); }
        public Color HelpTextColor { get => (Color)GetValue(HelpTextColorProperty); set => SetValue(HelpTextColorProperty, value); }
        public bool HasError { get => (bool)GetValue(HasErrorProperty); set => SetValue(HasErrorProperty, value); }
        public string ErrorText { get => (string)GetValue(ErrorTextProperty); set => SetValue(ErrorTextProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public Color FocusedBorderColor { get => (Color)GetValue(FocusedBorderColorProperty); set => SetValue(FocusedBorderColorProperty, value); }
        public CornerRadius CornerRadius { get => (CornerRadius)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public ImageSource StartIcon { get => (ImageSource)GetValue(StartIconProperty); set => SetValue(StartIconProperty, value); }

        /// <summary>
        /// The owner type is always EditBase, even for properties declared on subclasses such as
        /// NumericEdit's Value.
        /// </summary>
        internal static BindableProperty Create<T>(string name, T defaultValue = default, BindableProperty.CoerceValueDelegate coerce = null) {
            return BindableProperty.Create(name, typeof(T), typeof(EditBase), defaultValue, BindingMode.TwoWay, coerceValue: coerce);
        }
    }
}
