// Stand-in for the Android platform's View: the base of native views, kept with the Context it was created in.
namespace Android.Views {
    public class View : Java.Lang.Object {
        public View(Android.Content.Context context) {
            Context = context;
        }

        public Android.Content.Context Context { get; }
    }
}
