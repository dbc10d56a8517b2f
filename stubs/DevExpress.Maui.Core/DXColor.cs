// Stand-in for the core package's DXColor: the colour that marks a value as not chosen.
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
    public static class DXColor {
        public static readonly Color Default = new Color(0f, 0f, 0f, 0f);
    }
}
