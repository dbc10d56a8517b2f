/*
 * Shows one vehicle's details and its mileage history, and lets the user record a new reading or
 * delete an old one. The constructor fills the header labels once from CarsViewModel, while
 * OnAppearing reloads the history list each time the page shows. After an update or a delete, the
 * handlers call ClearStorage for the vehicle and then call OnAppearing directly, so the list
 * refreshes without leaving the page.
 */
namespace CalnoVel.Views;

using CalnoVel.ViewModel;
using CalnoVel.Models;
using CalnoVel.Exceptions;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MiKilometraje : ContentPage
{
    CarsViewModel carsViewModel = new CarsViewModel();
    MiKilometrajeViewModel viewModelMiKilometraje = new MiKilometrajeViewModel();
    /// <summary>
    /// Keeps the constructor's vehicle id so that reloads, updates and stored-data clearing all act
    /// on the same vehicle.
    /// </summary>
    private int _vehiculoId;
    public MiKilometraje(int vehiculoId)
    {
        InitializeComponent();
        _vehiculoId = vehiculoId;
        DatosVehiculo vehiculoValores = carsViewModel.GetVehiculoById(vehiculoId);
        Marca.Text = vehiculoValores.marca;
        Modelo.Text = vehiculoValores.modelo;
        Año.Text = vehiculoValores.anio.ToString();
        Dominio.Text = vehiculoValores.dominio;
        KmActual.Text = vehiculoValores.kilometrajeActual.ToString();
    }

    private void inicializarVista(int vehiculoId)
    {
        try
        {
            ListViewHistorialKilometraje.ItemsSource = viewModelMiKilometraje.GetListKilometrajeByVehiculoId(vehiculoId);
            // The message shows only when the view model returns null; an empty but non-null list
            // hides it.
            if (ListViewHistorialKilometraje.ItemsSource == null)
            {
                LabelMessage.Text = "No posee historial de su kilometraje";
                LabelMessage.IsVisible = true;
            }
            else
            {
                LabelMessage.IsVisible = false;
            }
        }
        catch (UnauthorizedException)
        {
            // An UnauthorizedException goes to LoginHelper.LoginAndRestart instead of the error
            // alert below.
            LoginHelper.LoginAndRestart("ListaAutos");
        }
        catch (Exception ex)
        {
            DisplayAlert("Error", $"{ex.Message}", "OK");
        }
    }

    protected override void OnAppearing()
    {
        inicializarVista(_vehiculoId);
        base.OnAppearing();
    }

    private async void btnActualizar_Clicked(object sender, EventArgs e)
    {
        KilometrajeActualText.HasError = false;
        try
        {
            // An empty field yields 0, which the next check treats as missing input.
            int nuevoKmValue = (int)(KilometrajeActualText.Value ?? 0);

            // Zero is rejected before any view model call; only the help text changes.
            if (nuevoKmValue == 0)
            {
                KilometrajeActualText.HelpText = "Ingrese Kilometraje";
                return;
            }
            viewModelMiKilometraje.UpdateKilometraje(_vehiculoId, nuevoKmValue);

            // AllowNullValue is set first so that the field can take null and show empty.
            KilometrajeActualText.AllowNullValue = true;
            KilometrajeActualText.Value = null;
            viewModelMiKilometraje.ClearStorage(_vehiculoId);
            OnAppearing();

        }
        catch (Exception ex)
        {
            await DisplayAlert("Error", $"{ex.Message}", "OK");
        }
    }

    private async void GoBack_Clicked(object sender, EventArgs e)
    {
        await Navigation.PopAsync();
    }

    private async void DeleteButton_Clicked(object sender, EventArgs e)
    {
        try
        {
            Button button = (Button)sender;
            int idKilometrajeDelete = Convert.ToInt32(button.CommandParameter);
            // Any answer other than "Si" leaves the record in place.
            string actionSheetValue = await DisplayActionSheet("¿Confirma la eliminación?", null, null, "Si", "No");
            if (actionSheetValue == "Si")
            {
                viewModelMiKilometraje.DeleteKilometraje(idKilometrajeDelete);
                viewModelMiKilometraje.ClearStorage(_vehiculoId);
                OnAppearing();
            }
        }
        catch (Exception ex)
        {
            await DisplayAlert("Error", $"{ex.Message}", "OK");
        }
    }
}
