// Stand-in for the Android platform's Java.Lang.Object: the base of managed objects that the Java side holds and calls back.
namespace Java.Lang {
    public class Object {
    }
}
