/*
 * Keeps an observable list of cars filled from ApiService.GetVehiculos, reloading it in place so
 * bound views keep the same collection.
 */
using System.Collections.ObjectModel;
using CalnoVel.Exceptions;
using CalnoVel.Services;

namespace CalnoVel.ViewModel;

public class ListCarUserViewModel
{
    readonly ApiService api = new ApiService();

    public ObservableCollection<Models.Cars> Cars { get; } = new ObservableCollection<Models.Cars>();

    /// <summary>
    /// Refills Cars with the signed-in client's vehicles; an expired session signs in again.
    /// </summary>
    public Task LoadMyObjectsAsync()
    {
        try
        {
            // Fetched before Clear, so a failed call leaves the previous cars in the list.
            var vehiculos = api.GetVehiculos();
            Cars.Clear();
            foreach (var vehiculo in vehiculos)
            {
                Cars.Add(vehiculo);
            }
        }
        catch (UnauthorizedException)
        {
            LoginHelper.LoginAndRestart("ListaAutos");
        }
        // All work above runs synchronously, so the task returned is already complete.
        return Task.CompletedTask;
    }
}
