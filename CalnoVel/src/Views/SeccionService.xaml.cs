/*
 * Shows one service record and its section items: the constructor loads the items through the view
 * model, shows a message when none come back, sends the user to log in again on an unauthorized
 * error, then fills the labels from the service and the vehicle strings passed in.
 */
using CalnoVel.Exceptions;
using CalnoVel.Models;
using CalnoVel.Services;
using CalnoVel.ViewModel;
using System;

namespace CalnoVel.Views;

public partial class SeccionService : ContentPage
{
	SeccionServiceViewModel seccionServiceViewModel = new SeccionServiceViewModel();
	public SeccionService(Service itemService,string dominio, string marca, string modelo)
	{
		InitializeComponent();

        // Consulto items relacionados al service
        try
        {
            // Only a null result shows the message; an empty list keeps it hidden.
            listViewServicesSeccionItems.ItemsSource = seccionServiceViewModel.GetListSeccionItemsByServicioId(itemService.Id);

            if (listViewServicesSeccionItems.ItemsSource == null)
            {
                LabelMessage.Text = "No hay datos cargados";
                LabelMessage.IsVisible = true;
            }
            else
            {
                LabelMessage.IsVisible = false;
            }


        }
        catch (UnauthorizedException)
        {
            LoginHelper.LoginAndRestart("ListaAutos");
        }
        catch (Exception ex)
        {
            DisplayAlert("Error", ex.Message, "OK");
        }

        // The labels are filled after the try block, so they appear even when loading the items
        // fails.
        Detalle.Text = itemService.Detalle;
        // "d" gives the current culture's short date.
        FechaService.Text = itemService.Fecha.ToString("d");
        KmActual.Text = itemService.KilometrajeActual.ToString()+"Km";
        Marca.Text = marca;
        Modelo.Text = modelo;
        patente.Text = dominio;
    }
    private async void GoBack_Clicked(object sender, EventArgs e)
    {
        await Navigation.PopAsync();

    }
}
