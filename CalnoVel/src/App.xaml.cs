/*
 * Loads the application's XAML resources, then sets the first page shown.
 */
using CalnoVel.Views;
using System;

namespace CalnoVel;

public partial class App : Application
{
    public IServiceProvider Services { get; }

    public App()
    {
        InitializeComponent();
        MainPage = new MainPage();
    }
}
