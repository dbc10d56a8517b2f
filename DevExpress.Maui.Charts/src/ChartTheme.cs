/*
 * Two values, Dark and Light, for a chart's colour theme.
 */
namespace DevExpress.Maui.Charts {
    public enum ChartTheme {
        Dark,
        Light
    }
}
