// Stand-in for the Android platform's Color: a packed ARGB value.
namespace Android.Graphics {
    public struct Color {
        readonly int argb;

        public Color(int argb) {
            this.argb = argb;
        }

        public int ToArgb() {
            return argb;
        }
    }
}
