// Stand-in for the Android platform's Context: the host that native views are created in.
namespace Android.Content {
    public class Context : Java.Lang.Object {
    }
}
