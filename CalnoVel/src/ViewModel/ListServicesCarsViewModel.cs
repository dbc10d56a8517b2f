using CalnoVel.Models;
using CalnoVel.Services;

namespace CalnoVel.ViewModel;

public class ListServicesCarsViewModel
{
    readonly ApiService api = new ApiService();

    public List<Service> ListaServices { get; private set; }

    /// <summary>
    /// The vehicle's services, newest first, stored after the first fetch; null when it has none.
    /// </summary>
    public List<Service> GetListServicesByCarsId(int vehiculoId)
    {
        ListaServices = StorageService.GetList(Key(vehiculoId), () => api.GetServicios(vehiculoId));
        return ListaServices;
    }

    public void ClearStorage(int vehiculoId)
    {
        Preferences.Remove(Key(vehiculoId));
    }

    static string Key(int vehiculoId)
    {
        return $"Servicios_{vehiculoId}";
    }
}
