/*
 * Drives the console device app the way a user would: each test starts a real API server and
 * points the app at it through environment variables, using a new preferences file in the temp
 * folder so no stored session carries over. Phone gets null input and output and is controlled
 * only through Run, which takes "type", "tap" and "item" commands naming controls and returns the
 * screen text that follows.
 */
using CalnoVel.Api;
using CalnoVel.Device;
using Xunit;

namespace CalnoVel.Device.Tests;

public class StartTests
{
    [Fact]
    public async Task StartsOnLoginAndSignsInToMisVehiculos()
    {
        await using var api = await ApiServer.StartAsync();
        // The variables are set before the Phone is built, so it reads this server's URL and this
        // preferences file.
        Environment.SetEnvironmentVariable("CALNOVEL_API_URL", api.Urls.First());
        Environment.SetEnvironmentVariable("CALNOVEL_PREFERENCES", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json"));
        var phone = new Phone(TextReader.Null, TextWriter.Null);

        phone.Start();
        Assert.Contains("== Login ==", phone.Screen());
        phone.Run("type EmailText ana@example.com");
        phone.Run("type PasswordText Ana12345");
        var screen = phone.Run("tap btnIngresar");

        Assert.Contains("== ListCarsUser ==", screen);
        Assert.Contains("Toyota Corolla", screen);
    }

    [Fact]
    public async Task AFailedOpenLeavesNoLoadingDialog()
    {
        // This server is not in an await using, because the test disposes it by hand halfway
        // through.
        var api = await ApiServer.StartAsync();
        var url = api.Urls.First();
        Environment.SetEnvironmentVariable("CALNOVEL_API_URL", url);
        Environment.SetEnvironmentVariable("CALNOVEL_PREFERENCES", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json"));
        var phone = new Phone(TextReader.Null, TextWriter.Null);
        phone.Start();
        phone.Run("type EmailText ana@example.com");
        phone.Run("type PasswordText Ana12345");
        phone.Run("tap btnIngresar");
        phone.Run("item listViewCars 1");
        // With the server stopped, the next tap's request fails; the app has to stay on the
        // services screen and close its loading dialog.
        await api.DisposeAsync();

        var screen = phone.Run("tap MiKilometraje");

        Assert.Contains("== ListServicesCars ==", screen);
        Assert.DoesNotContain("(loading:", screen);

        // A restarted backend no longer knows the token: the tap signs in again.
        await using var restarted = await ApiServer.StartAsync(new Uri(url).Port);
        screen = phone.Run("tap InformarServicioExterno");

        Assert.Contains("== ListCarsUser ==", screen);
        Assert.DoesNotContain("(loading:", screen);
    }
}
