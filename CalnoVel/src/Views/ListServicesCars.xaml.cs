/*
 * Shows one vehicle's details and its list of services, and links to pages for mileage, reported
 * external services and service details. The constructor keeps only the vehicle id. Each time the
 * page appears, the vehicle and its services are fetched again by that id, so changes made on
 * pushed pages show up on return. An UnauthorizedException sends the user to log in again; other
 * errors are shown in an alert.
 */
using CalnoVel.ViewModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using System;
using CalnoVel.Exceptions;
using Acr.UserDialogs;

namespace CalnoVel.Views;

public partial class ListServicesCars : ContentPage
{
    /// <summary>
    /// The only vehicle data kept from the constructor argument; every field shown on screen is
    /// re-read through this id.
    /// </summary>
    int _vehiculoId;
    ListServicesCarsViewModel ListServiceCarsViewModel = new ListServicesCarsViewModel();
    Models.Cars currentModel = new Models.Cars();
    ViewModel.CarsViewModel carsViewModel = new ViewModel.CarsViewModel();

    public ListServicesCars(Models.Cars itemVehiculo)
    {
        InitializeComponent();
        _vehiculoId = itemVehiculo.id;
    }

    private void inicializarVista(int vehiculoId)
    {
        try
        {
            var vehiculo = carsViewModel.GetVehiculoById(vehiculoId);
            // The plate value (dominio) fills both the patente and Dominio labels; patente is
            // later passed on to the service detail page.
            patente.Text = vehiculo.dominio;
            Marca.Text = vehiculo.marca;
            Modelo.Text = vehiculo.modelo;
            Año.Text = vehiculo.anio.ToString();
            Dominio.Text = vehiculo.dominio;
            KmActual.Text = vehiculo.kilometrajeActual.ToString();
            ProximoServices.Text = vehiculo.proximoServicio;
            listViewServices.ItemsSource = ListServiceCarsViewModel.GetListServicesByCarsId(vehiculoId);
            // The empty-list message appears only when the service source is null; an empty but
            // non-null list hides it.
            if (listViewServices.ItemsSource == null)
            {
                LabelMessage.Text = "No hay servicios para el vehiculo";
                LabelMessage.IsVisible = true;
            }
            else
            {
                LabelMessage.IsVisible = false;
            }
        }
        catch (UnauthorizedException )
        {
            // An unauthorized lookup restarts through login with "ListaAutos" as the target.
            LoginHelper.LoginAndRestart("ListaAutos");
        }
        catch (Exception ex)
        {
            DisplayAlert("Error", ex.Message ?? "", "OK");
        }
    }

    protected override void OnAppearing()
    {
        // The view loads before the base call, and on every appearance rather than once.
        inicializarVista(_vehiculoId);
        base.OnAppearing();
    }

    private void listViewServices_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        var itemDeTocado = e.Item as Models.Service;
        // Only internal services open a detail page. Plate, brand and model come from labels that
        // inicializarVista filled.
        if (!itemDeTocado.EsServicioExterno)
            Navigation.PushAsync(new SeccionService(itemDeTocado, patente.Text, Marca.Text, Modelo.Text));
    }

    private async void MiKilometraje_Tapped(object sender, EventArgs e)
    {
        try
        {
            // The button stays disabled while the page is pushed, which blocks a second push from
            // repeated taps. Each path that follows re-enables it and hides the loading dialog.
            ButtonMiKilometraje.IsEnabled = false;
            UserDialogs.Instance.ShowLoading("Cargando..");
            await Navigation.PushAsync(new MiKilometraje(_vehiculoId));
            UserDialogs.Instance.HideLoading();
            ButtonMiKilometraje.IsEnabled = true;
        }
        catch (UnauthorizedException)
        {
            UserDialogs.Instance.HideLoading();
            ButtonMiKilometraje.IsEnabled = true;
            LoginHelper.LoginAndRestart("ListaAutos");
        }
        catch (Exception ex)
        {
            // On failure the loading dialog is hidden, the button re-enabled and the error shown.
            UserDialogs.Instance.HideLoading();
            ButtonMiKilometraje.IsEnabled = true;
            await DisplayAlert("Error", ex.Message ?? "", "OK");
        }
    }

    private async void InformarServicioExterno_Tapped(object sender, EventArgs e)
    {
        try
        {
            // Follows the same disable, load, push and restore sequence as MiKilometraje_Tapped,
            // this time for the external-service form.
            ButtonServicioExterno.IsEnabled = false;
            UserDialogs.Instance.ShowLoading("Cargando..");
            await Navigation.PushAsync(new AddServicioExterno(_vehiculoId));
            UserDialogs.Instance.HideLoading();
            ButtonServicioExterno.IsEnabled = true;
        }
        catch (UnauthorizedException)
        {
            UserDialogs.Instance.HideLoading();
            ButtonServicioExterno.IsEnabled = true;
            LoginHelper.LoginAndRestart("ListaAutos");
        }
        catch (Exception ex)
        {
            UserDialogs.Instance.HideLoading();
            ButtonServicioExterno.IsEnabled = true;
            await DisplayAlert("Error", ex.Message ?? "", "OK");
        }
    }

    private async void GoBack_Clicked(object sender, EventArgs e)
    {
        await Navigation.PopAsync();
    }

    private void RefreshView_Refreshing(object sender, EventArgs e)
    {
    }
}
