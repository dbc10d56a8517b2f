// Stand-in for the Android platform's Bitmap: a pixel buffer, named by the calendar bridge's usings.
namespace Android.Graphics {
    public class Bitmap : Java.Lang.Object {
    }
}
