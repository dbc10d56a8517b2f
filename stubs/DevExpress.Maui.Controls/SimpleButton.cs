// Stand-in for the maker's button control: a plain Button (Text, TextColor, FontSize, CornerRadius, Clicked raised by SendClicked) with CornerMode.
namespace DevExpress.Maui.Controls {
    public enum CornerMode {
        Round
    }

    public class SimpleButton : Button {
        public static readonly BindableProperty CornerModeProperty =
            BindableProperty.Create(nameof(CornerMode), typeof(CornerMode), typeof(SimpleButton), CornerMode.Round);

        public CornerMode CornerMode {
            get => (CornerMode)GetValue(CornerModeProperty);
            set => SetValue(CornerModeProperty, value);
        }
    }
}
