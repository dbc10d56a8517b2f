/*
 * Checks that the dark and light theme dictionaries each hold the matching ChartTheme value under
 * the "Theme" key.
 */
using DevExpress.Maui.Charts;
using DevExpress.Maui.Charts.Internal;
using Xunit;

public class ChartThemeTests {
    [Fact]
    public void EachThemeHoldsItsChartThemeUnderThemeKey() {
        Assert.Equal(ChartTheme.Dark, new DarkTheme()["Theme"]);
        Assert.Equal(ChartTheme.Light, new LightTheme()["Theme"]);
    }
}
