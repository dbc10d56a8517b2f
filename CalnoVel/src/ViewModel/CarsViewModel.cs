using CalnoVel.Models;
using CalnoVel.Services;

namespace CalnoVel.ViewModel;

public class CarsViewModel
{
    readonly ApiService api = new ApiService();

    /// <summary>
    /// Fetched on every call, so the header shows the current mileage.
    /// </summary>
    public DatosVehiculo GetVehiculoById(int vehiculoId)
    {
        return api.GetVehiculo(vehiculoId);
    }
}
