/*
 * Records an external service for one vehicle. The constructor fills the display fields from
 * CarsViewModel's vehicle and keeps the id as text in vehiculoIdText. On confirm, the handler
 * reads that id back, validates the date, mileage and detail, and saves through
 * ServicioExternoViewModel. It then clears the vehicle's storage, shows the returned message and
 * pops the page.
 */
using CalnoVel.Exceptions;
using CalnoVel.ViewModel;

namespace CalnoVel.Views;

public partial class AddServicioExterno : ContentPage
{
	ServicioExternoViewModel viewModelServicioExterno = new ServicioExternoViewModel();
    CarsViewModel carsViewModel = new CarsViewModel();
    public AddServicioExterno(int vehiculoId)
	{
		InitializeComponent();

        var vehiculo = carsViewModel.GetVehiculoById(vehiculoId);

        Marca.Text = vehiculo.marca;
        Modelo.Text = vehiculo.modelo;
        Año.Text = vehiculo.anio.ToString();
        Dominio.Text = vehiculo.dominio;
        KmActual.Text = vehiculo.kilometrajeActual.ToString();      
        vehiculoIdText.Text = vehiculoId.ToString();
    }

    private async void btnConfirmarServicioExterno_Clicked(object sender, EventArgs e)
    {
        try
        {
            var vehiculoId = Convert.ToInt32(vehiculoIdText.Text);
            // A null value becomes 0, so the mileage check below rejects both an empty field and
            // an entered zero.
            int kilometraje = KilometrajeTextEdit.Value == null ? 0 : (int)Convert.ToInt64(KilometrajeTextEdit.Value);
            string detalle = detalleServicio.Text;
            string fecha = FechaDateEdit.Date == null ? "" : FechaDateEdit.Date.Value.ToString("yyyy/MM/dd");

            // Checks run in order and return at the first failure, so one click sets at most one
            // help message and saves nothing.
            if (fecha == "") { FechaDateEdit.HelpText = "Debe ingresar una fecha"; return; }
            if (kilometraje == 0) { KilometrajeTextEdit.HelpText = "Ingrese Kilometraje" ; return; }
            if (string.IsNullOrEmpty(detalleServicio.Text)) { detalleServicio.HelpText = "Escriba una breve descripción"; return; }

            var respuesta = viewModelServicioExterno.SaveServicioExterno(vehiculoId, kilometraje, detalle, fecha);

            ListServicesCarsViewModel listServicesCarsViewModel = new ListServicesCarsViewModel();
            listServicesCarsViewModel.ClearStorage(vehiculoId);

            await DisplayAlert("Mensaje", respuesta, "OK");
            KilometrajeTextEdit.AllowNullValue = true;
            detalleServicio.Text = string.Empty;

            await Navigation.PopAsync();
        }
        catch (UnauthorizedException)
        {
            // An unauthorized error starts a new login and restarts at "ListaAutos".
            LoginHelper.LoginAndRestart("ListaAutos");
        }
        catch (Exception ex)
        {
            // Any other error shows its message and leaves the page open with the entered values.
            await DisplayAlert("Error", ex.Message ?? "", "OK");
        }
        
    }

    private async void GoBack_Clicked(object sender, EventArgs e)
    {
        await Navigation.PopAsync();
    }
}
