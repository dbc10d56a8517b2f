/*
 * Shows the user's cars through a bound view model, which reloads them each time the page appears.
 * Tapping a car opens its services page, with the list disabled and a loading dialog shown while
 * the page is pushed. A button opens WhatsApp with a fixed appointment request.
 */
using Acr.UserDialogs;
using CalnoVel.Configuration;
using CalnoVel.Models;
using CalnoVel.ViewModel;
using DevExpress.Maui.Core;
using Microsoft.Maui.ApplicationModel;
using System.Net.Http.Json;

namespace CalnoVel.Views;

public partial class ListCarsUser : ContentPage
{
	CancellationTokenSource _cancellationTokenSource;
	readonly ListCarUserViewModel _listCarUserViewModel;
	public ListCarsUser()
	{
		InitializeComponent();

        _listCarUserViewModel = new ListCarUserViewModel();
        // XAML bindings read from this view model.
        BindingContext = _listCarUserViewModel;      
    }
    private async void listViewCars_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        try
		{
            // Disabling the list stops repeated taps from pushing several pages; both the normal
            // and catch paths re-enable it and hide the loading dialog.
            listViewCars.IsEnabled = false;
            // The `as` cast yields null for a non-Cars item, and that null is passed on.
            Cars Cars = e.Item as Cars;

            UserDialogs.Instance.ShowLoading("Cargando..");

            await Navigation.PushAsync(new ListServicesCars(Cars));

            UserDialogs.Instance.HideLoading();
            listViewCars.IsEnabled = true;
        }
		catch (Exception ex)
		{
            UserDialogs.Instance.HideLoading();
            listViewCars.IsEnabled = true;          
		}       
    }
    private void ContentPage_Appearing(object sender, EventArgs e)
    {
        try
        {
            _listCarUserViewModel.LoadMyObjectsAsync();          
        }
        catch (Exception ex)
        {


        }
    }
    private void ContentPage_Disappearing(object sender, EventArgs e)
    {
        OnDisappearing();
    }

    private void btnTurno_Clicked(object sender, EventArgs e)
    {
        SendWhatsapp("Hola quiero agendar un turno!");
    }
    private void SendWhatsapp(string message)
    {
        string phone = ExternalUrls.GetUrls().WhatsappNumber;
        // Opens the chat only if a handler for the whatsapp scheme exists; otherwise an alert is
        // shown on the main page.
        if( Launcher.CanOpenAsync($"whatsapp://send?phone={phone}").Result)
            Launcher.OpenAsync($"whatsapp://send?phone={phone}" + "&text=" + message);
        else
            Application.Current.MainPage.DisplayAlert("Atención", "No se pudo abrir WhatsApp.", "OK");
    }
}
