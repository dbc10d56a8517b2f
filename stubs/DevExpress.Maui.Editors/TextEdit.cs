// Stand-in for the maker's text editors: TextEdit, PasswordEdit and MultilineEdit keep the typed text.
namespace DevExpress.Maui.Editors {
    /// <summary>
    /// The editors only store values; Keyboard's type is inferred from its Keyboard.Default
    /// default.
    /// </summary>
    public abstract class TextEditBase : EditBase {
        public static readonly BindableProperty TextProperty = Create<string>(nameof(Text));
        public static readonly BindableProperty KeyboardProperty = Create(nameof(Keyboard), Keyboard.Default);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }
    }

    public class TextEdit : TextEditBase {
    }

    public class PasswordEdit : TextEditBase {
    }

    public class MultilineEdit : TextEditBase {
        public static readonly BindableProperty MaxLineCountProperty = Create<int>(nameof(MaxLineCount));

        public int MaxLineCount { get => (int)GetValue(MaxLineCountProperty); set => SetValue(MaxLineCountProperty, value); }
    }
}
