using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Hosting;

namespace CalnoVel;

public static class MauiProgram
{
    /// <summary>
    /// The app's start: the platform asks the built MauiApp for its application, an App.
    /// </summary>
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder.UseMauiApp<App>();
        return builder.Build();
    }
}
