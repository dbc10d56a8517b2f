// Stand-in for the Android platform's ScriptIntrinsicYuvToRGB, named by the calendar bridge's usings.
namespace Android.Renderscripts {
    public class ScriptIntrinsicYuvToRGB : Java.Lang.Object {
    }
}
