// Stand-in for the user dialogs package: the loading indicator is kept as state that a host shows.
namespace Acr.UserDialogs {
    public class UserDialogs {
        public static UserDialogs Instance { get; } = new UserDialogs();

        // The title of the loading indicator on screen, or null when none is shown.
        public string LoadingTitle { get; private set; }

        public event EventHandler LoadingChanged;

        public void ShowLoading(string title = null) {
            LoadingTitle = title ?? "";
            LoadingChanged?.Invoke(this, EventArgs.Empty);
        }

        public void HideLoading() {
            LoadingTitle = null;
            LoadingChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
