// Stand-in for the maker's numeric and date editors: NumericEdit keeps a decimal? Value, DateEdit a DateTime? Date.
namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Value defaults to 0m; setting null stores 0m unless AllowNullValue is already true.
    /// </summary>
    public class NumericEdit : EditBase {
        // Without AllowNullValue a cleared value becomes 0.
        public static readonly BindableProperty ValueProperty = Create<decimal?>(nameof(Value), 0m,
            (bindable, value) => value == null && !((NumericEdit)bindable).AllowNullValue ? 0m : value);
        public static readonly BindableProperty AllowNullValueProperty = Create<bool>(nameof(AllowNullValue));

        public decimal? Value { get => (decimal?)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public bool AllowNullValue { get => (bool)GetValue(AllowNullValueProperty); set => SetValue(AllowNullValueProperty, value); }
    }

    public class DateEdit : EditBase {
        public static readonly BindableProperty DateProperty = Create<DateTime?>(nameof(Date));
        public static readonly BindableProperty DisplayFormatProperty = Create<string>(nameof(DisplayFormat));

        public DateTime? Date { get => (DateTime?)GetValue(DateProperty); set => SetValue(DateProperty, value); }
        public string DisplayFormat { get => (string)GetValue(DisplayFormatProperty); set => SetValue(DisplayFormatProperty, value); }
    }
}
