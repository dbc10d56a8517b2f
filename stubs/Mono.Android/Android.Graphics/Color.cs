// Stand-in for the Android platform's Color: made from a packed ARGB value.
namespace Android.Graphics {
    public struct Color {
        public Color(int argb) {
        }
    }
}
