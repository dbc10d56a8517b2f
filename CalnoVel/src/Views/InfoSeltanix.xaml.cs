/*
 * Code-behind for an info page that shows the app version and, on taps and clicks, opens WhatsApp
 * chats with preset messages, a privacy-policy page, or a website URL taken from the view model.
 * Both WhatsApp handlers go through SendWhatsapp, which reads the phone number from ExternalUrls.
 */
using System;
using CalnoVel.Configuration;
using CalnoVel.ViewModel;
using DevExpress.Maui.Core;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace CalnoVel.Views;

public partial class InfoSeltanix : ContentPage
{
    /// <summary>
    /// Created with the page and used only to supply the website URL.
    /// </summary>
    InformacionViewModel InformacionViewModel = new InformacionViewModel();
	public InfoSeltanix()
	{
		InitializeComponent();

        // If the version can't be read, the exception is swallowed and the label is left
        // unchanged.
        try
        {
            lblAppVersion.Text = "versión " + AppInfo.Current.VersionString;
        }
        catch (Exception) { }
	}

    private void ContentPage_Appearing(object sender, EventArgs e)
    {

    }

    private void SendWhatsapp(string message)
    {
        ExternalApiUrls urls = ExternalUrls.GetUrls();
        string WpNumber = urls.WhatsappNumber;

        // The check uses only the phone number; the message is added just for the actual launch.
        if (Launcher.CanOpenAsync($"whatsapp://send?phone={WpNumber}").Result)
        {
            Launcher.OpenAsync($"whatsapp://send?phone={WpNumber}&text={message}");
        }
        else
        {
            // The alert is shown on the application's main page rather than on this page.
            Application.Current.MainPage.DisplayAlert("Atención", "No se pudo abrir WhatsApp.", "OK");       
        }
    }

    private async void PoliticaPrivacidad_Clicked(object sender, EventArgs e)
    {
        await Launcher.OpenAsync("http://politicas.example/politica-app.html");
    }

    private void TapContacto_Tapped(object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        SendWhatsapp("Hola los contacto desde la aplicación!");
    }

    private void TapSucursales_Tapped(object sender, TappedEventArgs e)
    {
        try
        {
            // Exceptions thrown while the call starts are discarded.
            Browser.OpenAsync(InformacionViewModel.GetWebSiteUrl());
        }
        catch (Exception)
        {
        }
    }

    private void TapFranquicias_Tapped(object sender, TappedEventArgs e)
    {
        SendWhatsapp("Hola, estoy interesado en abrir una franquicia!");
    }
}
