using CalnoVel.Models;
using CalnoVel.Services;

namespace CalnoVel.ViewModel;

public class SeccionServiceViewModel
{
    readonly ApiService api = new ApiService();

    public List<SeccionServiceItem> ListaSeccionServiceItem { get; private set; }

    /// <summary>
    /// The checklists filled in at the service; null when there are none.
    /// </summary>
    public List<SeccionServiceItem> GetListSeccionItemsByServicioId(int servicioId)
    {
        var lista = api.GetSecciones(servicioId);
        ListaSeccionServiceItem = lista.Count == 0 ? null : lista;
        return ListaSeccionServiceItem;
    }
}
