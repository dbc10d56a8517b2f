// Stand-in for the Android platform's resource id manager: ids here are the constants compiled into the Resource classes.
namespace Android.Runtime {
    public static class ResourceIdManager {
        public static void UpdateIdValues() {
        }
    }
}
