using CalnoVel.Services;

namespace CalnoVel.ViewModel;

public class ServicioExternoViewModel
{
    readonly ApiService api = new ApiService();

    /// <summary>
    /// Reports a service done elsewhere; fecha as yyyy/MM/dd. Returns the backend's answer.
    /// </summary>
    public string SaveServicioExterno(int vehiculoId, int kilometraje, string detalle, string fecha)
    {
        return api.SaveServicioExterno(vehiculoId, kilometraje, detalle, fecha);
    }
}
