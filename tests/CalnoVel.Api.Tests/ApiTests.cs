/*
 * Runs the backend's HTTP API end to end: each test gets a new instance, xUnit calls
 * InitializeAsync before it and DisposeAsync after, and every call goes through a real HttpClient
 * to the running server. Login posts the credentials, and SignIn keeps the returned token as the
 * bearer header for all later requests of that test. Get asserts a 200 and parses the body.
 * Mensaje asserts a given status and returns the body's mensaje text, which both answers that
 * succeed and answers that fail carry.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace CalnoVel.Api.Tests;

// Each test starts its own server on a free 127.0.0.1 port, so no state is shared.
public class ApiTests : IAsyncLifetime
{
    WebApplication app;
    HttpClient http;

    public async Task InitializeAsync()
    {
        app = await ApiServer.StartAsync();
        // The client's base address is the first URL the server bound, so the relative paths below
        // reach that test's server only.
        http = new HttpClient { BaseAddress = new Uri(app.Urls.First()) };
    }

    public async Task DisposeAsync()
    {
        http.Dispose();
        await app.DisposeAsync();
    }

    async Task<HttpResponseMessage> Login(string email, string password) =>
        await http.PostAsJsonAsync("/api/auth/login", new { email, password });

    async Task SignIn(string email, string password)
    {
        // A failed login has no token field, so the lookup throws here and the test stops before
        // it sends a header.
        var token = (await Json(await Login(email, password)))["token"].GetValue<string>();
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
    }

    static async Task<JsonNode> Json(HttpResponseMessage r) => JsonNode.Parse(await r.Content.ReadAsStringAsync());

    async Task<JsonNode> Get(string url)
    {
        var r = await http.GetAsync(url);
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        return await Json(r);
    }

    async Task<string> Mensaje(HttpResponseMessage r, HttpStatusCode status)
    {
        Assert.Equal(status, r.StatusCode);
        return (await Json(r))["mensaje"].GetValue<string>();
    }

    [Fact]
    public async Task Login_ChecksEmailAndPassword()
    {
        // An upper-case email still signs in, and the reply returns the stored lower-case email
        // together with the client's name.
        var ok = await Json(await Login("ANA@example.com", "Ana12345"));
        Assert.False(string.IsNullOrEmpty(ok["token"].GetValue<string>()));
        Assert.Equal("Ana", ok["cliente"]["nombre"].GetValue<string>());
        Assert.Equal("ana@example.com", ok["cliente"]["email"].GetValue<string>());
        // Passwords are case-sensitive: the right password with a changed first letter gives a 401
        // with a message, just as an unknown email does.
        Assert.NotEmpty(await Mensaje(await Login("ana@example.com", "ana12345"), HttpStatusCode.Unauthorized));
        Assert.NotEmpty(await Mensaje(await Login("nadie@example.com", "Ana12345"), HttpStatusCode.Unauthorized));
    }

    [Fact]
    public async Task MissingOrUnknownToken_Is401WithNoBody()
    {
        // Without a header the 401 has an empty body, unlike a failed login, whose 401 carries a
        // mensaje.
        var r = await http.GetAsync("/api/vehiculos");
        Assert.Equal(HttpStatusCode.Unauthorized, r.StatusCode);
        Assert.Empty(await r.Content.ReadAsStringAsync());
        // A token the server never issued is refused the same way on a nested route.
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", "unknown");
        Assert.Equal(HttpStatusCode.Unauthorized, (await http.GetAsync("/api/vehiculos/1/kilometrajes")).StatusCode);
    }

    [Fact]
    public async Task Vehicles_AreLimitedToTheClient()
    {
        await SignIn("bruno@example.com", "Bruno12345");
        var list = (await Get("/api/vehiculos")).AsArray();
        // The second seeded client owns exactly one vehicle, so the list holds a single entry and
        // its id is used for the later calls.
        var own = Assert.Single(list);
        Assert.Equal("Amarok", (await Get($"/api/vehiculos/{own["id"]}"))["modelo"].GetValue<string>());
        // Vehicle 1 belongs to another client: the vehicle gives a 404 with a message, and its
        // services also give a 404.
        Assert.NotEmpty(await Mensaje(await http.GetAsync("/api/vehiculos/1"), HttpStatusCode.NotFound));
        Assert.Equal(HttpStatusCode.NotFound, (await http.GetAsync("/api/vehiculos/1/servicios")).StatusCode);

        var servicio = (await Get($"/api/vehiculos/{own["id"]}/servicios"))[0];
        // The sections endpoint returns an array whose first entry holds the secciones, and each
        // of those holds its items.
        var secciones = (await Get($"/api/servicios/{servicio["id"]}/secciones"))[0]["secciones"];
        Assert.NotEmpty(secciones[0]["items"].AsArray());
    }

    [Fact]
    public async Task Reading_AddAndDelete_MileageFollows()
    {
        await SignIn("ana@example.com", "Ana12345");
        // The current mileage is read first so the checks work from whatever seed value vehicle 1
        // has, for example 41800 rising to 42300 and falling back.
        var before = (await Get("/api/vehiculos/1"))["kilometrajeActual"].GetValue<int>();
        await Mensaje(await http.PostAsJsonAsync("/api/vehiculos/1/kilometrajes", new { kilometraje = before + 500 }), HttpStatusCode.OK);

        // The newest reading comes first, is dated today at midnight and is written without a zone
        // offset.
        var newest = (await Get("/api/vehiculos/1/kilometrajes"))[0];
        Assert.Equal(before + 500, newest["kilometraje"].GetValue<int>());
        Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd'T'00:00:00"), newest["fecha"].GetValue<string>());
        Assert.Equal(before + 500, (await Get("/api/vehiculos/1"))["kilometrajeActual"].GetValue<int>());

        await Mensaje(await http.DeleteAsync($"/api/kilometrajes/{newest["id"]}"), HttpStatusCode.OK);
        Assert.Equal(before, (await Get("/api/vehiculos/1"))["kilometrajeActual"].GetValue<int>());
        // Deleting the same reading a second time gives a 404 because it no longer exists.
        await Mensaje(await http.DeleteAsync($"/api/kilometrajes/{newest["id"]}"), HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task ExternalService_IsAddedToTheVehicle()
    {
        await SignIn("ana@example.com", "Ana12345");
        Assert.Empty((await Get("/api/vehiculos/2/servicios")).AsArray());
        // The date is sent as year/month/day with slashes and comes back as an ISO date at
        // midnight; a day/month/year date is refused with a 400.
        var body = new { kilometraje = 1500, detalle = "Cambio de cubiertas", fecha = "2026/03/01" };
        await Mensaje(await http.PostAsJsonAsync("/api/vehiculos/2/servicios-externos", body), HttpStatusCode.OK);

        var s = Assert.Single((await Get("/api/vehiculos/2/servicios")).AsArray());
        Assert.True(s["esServicioExterno"].GetValue<bool>());
        Assert.Equal("2026-03-01T00:00:00", s["fecha"].GetValue<string>());
        Assert.Equal(1500, s["kilometrajeActual"].GetValue<int>());
        var bad = new { kilometraje = 1, detalle = "x", fecha = "01/03/2026" };
        await Mensaje(await http.PostAsJsonAsync("/api/vehiculos/2/servicios-externos", bad), HttpStatusCode.BadRequest);
    }

    [Fact]
    public async Task ChangePassword_ChecksCurrentAndMatch_ThenNewOneSignsIn()
    {
        await SignIn("bruno@example.com", "Bruno12345");
        // Each call sends the current password, the new one and its confirmation under the JSON
        // names the endpoint expects.
        Task<HttpResponseMessage> Change(string password, string newPassword, string confirmNewPassword) =>
            http.PostAsJsonAsync("/api/auth/change-password", new { password, newPassword, confirmNewPassword });

        // A wrong current password and a confirmation that does not match are both refused with a
        // 400 before the change is made.
        await Mensaje(await Change("wrong", "Nueva123", "Nueva123"), HttpStatusCode.BadRequest);
        await Mensaje(await Change("Bruno12345", "Nueva123", "Nueva124"), HttpStatusCode.BadRequest);
        await Mensaje(await Change("Bruno12345", "Nueva123", "Nueva123"), HttpStatusCode.OK);
        Assert.Equal(HttpStatusCode.Unauthorized, (await Login("bruno@example.com", "Bruno12345")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await Login("bruno@example.com", "Nueva123")).StatusCode);
    }

    [Fact]
    public async Task ForgotPassword_AnswersForKnownEmailsOnly()
    {
        // For a known email the reply's message contains that email; an unknown one gives a 404.
        var known = await Mensaje(await http.PostAsJsonAsync("/api/auth/forgot-password", new { email = "ana@example.com" }), HttpStatusCode.OK);
        Assert.Contains("ana@example.com", known);
        await Mensaje(await http.PostAsJsonAsync("/api/auth/forgot-password", new { email = "nadie@example.com" }), HttpStatusCode.NotFound);
    }
}
