// Stand-in for the Android platform's View: the base of native views, created in a Context.
namespace Android.Views {
    public class View : Java.Lang.Object {
        public View(Android.Content.Context context) {
        }
    }
}
