using CalnoVel.Models;
using CalnoVel.Services;

namespace CalnoVel.ViewModel;

public class MiKilometrajeViewModel
{
    readonly ApiService api = new ApiService();

    public List<RegistroKilometraje> ListMiKilometraje { get; private set; }

    /// <summary>
    /// The vehicle's mileage readings, newest first, stored after the first fetch; null when it has
    /// none.
    /// </summary>
    public List<RegistroKilometraje> GetListKilometrajeByVehiculoId(int vehiculoId)
    {
        ListMiKilometraje = StorageService.GetList(Key(vehiculoId), () => api.GetKilometrajes(vehiculoId));
        return ListMiKilometraje;
    }

    /// <summary>
    /// Adds a reading dated today, which becomes the vehicle's current mileage.
    /// </summary>
    public string UpdateKilometraje(int vehiculoId, int kilometraje)
    {
        return api.AddKilometraje(vehiculoId, kilometraje);
    }

    public string DeleteKilometraje(int kilometrajeId)
    {
        return api.DeleteKilometraje(kilometrajeId);
    }

    public void ClearStorage(int vehiculoId)
    {
        Preferences.Remove(Key(vehiculoId));
    }

    static string Key(int vehiculoId)
    {
        return $"Kilometrajes_{vehiculoId}";
    }
}
