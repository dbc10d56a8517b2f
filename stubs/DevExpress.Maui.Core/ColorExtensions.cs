// Stand-in for the core package's colour converters: a MAUI colour as the packed ARGB value native views take.
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal.Converters {
    public static class ColorExtensions {
        public static int ToArgb(this Color color) {
            color.ToRgba(out byte r, out byte g, out byte b, out byte a);
            return (a << 24) | (r << 16) | (g << 8) | b;
        }
    }
}
