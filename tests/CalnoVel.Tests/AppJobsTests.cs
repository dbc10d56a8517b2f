/*
 * Calls the app's view models and LoginHelper directly, the same way its pages do, against a real
 * backend. InitializeAsync first starts the server, then points the app at it through
 * CALNOVEL_API_URL, and then installs an empty in-memory Preferences store, so the session each
 * test keeps lives only in that store. The view models keep the lists they fetch for each vehicle;
 * ClearStorage drops that copy, and an automatic sign-in fetches the lists again.
 */
using CalnoVel.Exceptions;
using CalnoVel.ViewModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.Maui.Storage;
using Xunit;

namespace CalnoVel.Tests;

// Each test starts its own backend on a free 127.0.0.1 port and its own empty Preferences, then
// calls the view models and LoginHelper as the pages do.
public class AppJobsTests : IAsyncLifetime
{
    WebApplication api;

    public async Task InitializeAsync()
    {
        api = await CalnoVel.Api.ApiServer.StartAsync();
        Environment.SetEnvironmentVariable("CALNOVEL_API_URL", api.Urls.First());
        MemoryPreferences.Install();
    }

    public async Task DisposeAsync()
    {
        await api.DisposeAsync();
    }

    [Fact]
    public void SignInStoresSessionAndClientDataAndSignOutDropsThem()
    {
        // A wrong password throws with the backend's own message and stores no token.
        var wrong = Assert.ThrowsAny<Exception>(() => LoginHelper.Login("ana@example.com", "otra", "ListaAutos"));
        Assert.Equal("Email o contraseña incorrectos", wrong.Message);
        Assert.False(Preferences.ContainsKey("Token"));

        // A successful sign-in stores the client's email, first name, last name and phone under
        // the Cliente keys.
        LoginHelper.Login("ana@example.com", "Ana12345", "ListaAutos");
        Assert.Equal("ana@example.com", Preferences.Get("ClienteEmail", ""));
        Assert.Equal("Ana", Preferences.Get("ClienteNombre", ""));
        Assert.Equal("Gómez", Preferences.Get("ClienteApellido", ""));
        Assert.Equal("1155550101", Preferences.Get("ClienteCelular", ""));

        // Signing out removes those keys, so each read falls back to its default and the token is
        // gone.
        LoginHelper.CerrarSesion();
        Assert.Equal("", Preferences.Get("ClienteNombre", ""));
        Assert.False(Preferences.ContainsKey("Token"));
    }

    [Fact]
    public void AutomaticSignInUsesTheStoredSessionAndFetchesTheListsAgain()
    {
        // With no stored session, an automatic sign-in does nothing and leaves no token.
        LoginHelper.Login("ListaAutos");
        Assert.False(Preferences.ContainsKey("Token"));

        LoginHelper.Login("bruno@example.com", "Bruno12345", "ListaAutos");
        var token = Preferences.Get("Token", null);
        var vm = new MiKilometrajeViewModel();
        Assert.Single(vm.GetListKilometrajeByVehiculoId(3));
        vm.UpdateKilometraje(3, 95000);
        // The automatic sign-in uses the stored session, gets a new token and fetches the lists
        // again, so the view model now shows the reading just added without a ClearStorage call.
        LoginHelper.Login("ListaAutos");
        Assert.NotEqual(token, Preferences.Get("Token", null));
        Assert.Equal(2, vm.GetListKilometrajeByVehiculoId(3).Count);
    }

    [Fact]
    public void ForgotPasswordAnswersWithTheBackendsMessage()
    {
        var vm = new LoginViewModel();
        // The success text and the failure message both contain the email that was sent.
        Assert.Contains("ana@example.com", vm.ForgetPassword("ana@example.com"));
        var ex = Assert.ThrowsAny<Exception>(() => vm.ForgetPassword("nadie@example.com"));
        Assert.Contains("nadie@example.com", ex.Message);
    }

    [Fact]
    public void VehiclesOfTheSignedInClient()
    {
        LoginHelper.Login("ana@example.com", "Ana12345", "ListaAutos");
        var list = new ListCarUserViewModel();
        // Loading twice still lists each vehicle once, in plate order.
        list.LoadMyObjectsAsync();
        list.LoadMyObjectsAsync();
        Assert.Equal(new[] { "AE123CD", "AG456FH" }, list.Cars.Select(c => c.dominio));
        // ProximoServicio puts the next service date and its mileage into one text.
        Assert.Equal("15/06/2027 o 60000 km", list.Cars[0].ProximoServicio);

        var vehiculo = new CarsViewModel().GetVehiculoById(1);
        Assert.Equal(("Toyota", "Corolla", 2021, 41800), (vehiculo.marca, vehiculo.modelo, vehiculo.anio, vehiculo.kilometrajeActual));
        // A vehicle of another client throws with the backend's message.
        var ajeno = Assert.ThrowsAny<Exception>(() => new CarsViewModel().GetVehiculoById(3));
        Assert.Equal("El vehículo no existe o no es suyo", ajeno.Message);
    }

    [Fact]
    public void ServicesOfAVehicleNewestFirstAndNullForNone()
    {
        LoginHelper.Login("ana@example.com", "Ana12345", "ListaAutos");
        var vm = new ListServicesCarsViewModel();
        var servicios = vm.GetListServicesByCarsId(1);
        // Services come newest first, and the first one maps its date, mileage and branch.
        Assert.Equal(new[] { 101, 102, 103 }, servicios.Select(s => s.Id));
        Assert.Equal((new DateTime(2026, 3, 1), 40120, "Sucursal Centro"), (servicios[0].Fecha, servicios[0].KilometrajeActual, servicios[0].Sucursal));
        Assert.True(servicios[1].EsServicioExterno);
        // A vehicle with no services gives null rather than an empty list.
        Assert.Null(vm.GetListServicesByCarsId(2));
    }

    [Fact]
    public void ChecklistOfAServiceAndNullForNone()
    {
        LoginHelper.Login("ana@example.com", "Ana12345", "ListaAutos");
        var vm = new SeccionServiceViewModel();
        var checklists = vm.GetListSeccionItemsByServicioId(101);
        // Service 101 has two checklists; the first has its sections in order, and each item has a
        // name and a value.
        Assert.Equal(2, checklists.Count);
        Assert.Equal(new[] { "Motor", "Frenos" }, checklists[0].secciones.Select(s => s.Titulo));
        Assert.Equal(("Pastillas delanteras", "60%"), (checklists[0].secciones[1].items[0].Nombre, checklists[0].secciones[1].items[0].Valor));
        Assert.Null(vm.GetListSeccionItemsByServicioId(102));
    }

    [Fact]
    public void MileageUpdateAndDeleteShowAfterClearStorage()
    {
        LoginHelper.Login("bruno@example.com", "Bruno12345", "ListaAutos");
        var vm = new MiKilometrajeViewModel();
        Assert.Equal(new[] { 93500 }, vm.GetListKilometrajeByVehiculoId(3).Select(k => k.Kilometraje));

        vm.UpdateKilometraje(3, 95000);
        // The update is stored, but the view model still shows the list it already fetched for
        // vehicle 3 until ClearStorage(3) drops it.
        Assert.Single(vm.GetListKilometrajeByVehiculoId(3));
        vm.ClearStorage(3);
        var lecturas = vm.GetListKilometrajeByVehiculoId(3);
        // After the refetch the new reading comes first, is dated today and becomes the vehicle's
        // current mileage.
        Assert.Equal(new[] { 95000, 93500 }, lecturas.Select(k => k.Kilometraje));
        Assert.Equal(DateTime.Today, lecturas[0].Fecha);
        Assert.Equal(95000, new CarsViewModel().GetVehiculoById(3).kilometrajeActual);

        vm.DeleteKilometraje(lecturas[0].Id);
        vm.ClearStorage(3);
        Assert.Equal(new[] { 93500 }, vm.GetListKilometrajeByVehiculoId(3).Select(k => k.Kilometraje));
        // A second delete of the same reading throws, because the backend no longer has it.
        Assert.ThrowsAny<Exception>(() => vm.DeleteKilometraje(lecturas[0].Id));
    }

    [Fact]
    public void ExternalServiceIsSavedAndListedAsExternal()
    {
        LoginHelper.Login("ana@example.com", "Ana12345", "ListaAutos");
        var servicios = new ListServicesCarsViewModel();
        Assert.Null(servicios.GetListServicesByCarsId(2));

        // The date is passed as year/month/day text, and the saved service reads it back as a
        // DateTime.
        var respuesta = new ServicioExternoViewModel().SaveServicioExterno(2, 12000, "Alineación", "2026/10/05");
        Assert.Equal("El servicio externo fue registrado", respuesta);
        // Without this ClearStorage the view model would still show the null it fetched for
        // vehicle 2 before the save.
        servicios.ClearStorage(2);
        var guardado = Assert.Single(servicios.GetListServicesByCarsId(2));
        Assert.Equal(("Alineación", 12000, new DateTime(2026, 10, 5), true), (guardado.Detalle, guardado.KilometrajeActual, guardado.Fecha, guardado.EsServicioExterno));
    }

    [Fact]
    public void PasswordChangeRefusesAWrongOneAndKeepsAutomaticSignIn()
    {
        LoginHelper.Login("ana@example.com", "Ana12345", "ListaAutos");
        var vm = new PerfilViewModel();
        var ex = Assert.ThrowsAny<Exception>(() => vm.ChangePassword("mala", "Nueva123", "Nueva123"));
        Assert.Equal("La contraseña actual es incorrecta", ex.Message);

        Assert.Equal("Su contraseña fue actualizada", vm.ChangePassword("Ana12345", "Nueva123", "Nueva123"));
        // The automatic sign-in still succeeds after the change, while signing in with the old
        // password throws the typed UnauthorizedException.
        LoginHelper.Login("ListaAutos");
        Assert.Throws<UnauthorizedException>(() => LoginHelper.Login("ana@example.com", "Ana12345", "ListaAutos"));
    }

    [Fact]
    public void ExpiredTokenThrowsUnauthorizedAndLoginAndRestartSignsInAgain()
    {
        LoginHelper.Login("ana@example.com", "Ana12345", "ListaAutos");
        // A token the backend never issued makes the next view model call throw
        // UnauthorizedException instead of a plain Exception.
        Preferences.Set("Token", "caducado");
        Assert.Throws<UnauthorizedException>(() => new CarsViewModel().GetVehiculoById(1));

        // LoginAndRestart signs in again from the stored session, after which the same call
        // succeeds.
        LoginHelper.LoginAndRestart("ListaAutos");
        Assert.Equal("Toyota", new CarsViewModel().GetVehiculoById(1).marca);
    }
}
