// Stand-in for the CalnoVel app's backend server: the routes the app calls, on 127.0.0.1, with data kept in memory and seeded from calnovel-seed.json.
using System.Globalization;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace CalnoVel.Api;

public static class ApiServer
{
    public static void Main(string[] args) => Build(args).Run();

    // Starts a server on 127.0.0.1 (a free port when port is 0); its address is app.Urls.First().
    public static async Task<WebApplication> StartAsync(int port = 0)
    {
        var app = Build(["--urls", $"http://127.0.0.1:{port}"]);
        await app.StartAsync();
        return app;
    }

    // Only the port is taken from --urls (5080 otherwise): the server listens on 127.0.0.1 alone.
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        var port = Regex.Match(builder.Configuration["urls"] ?? "", @":(\d+)/?(;|$)") is { Success: true } m ? m.Groups[1].Value : "5080";
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        var app = builder.Build();
        var seed = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "calnovel-seed.json"));
        var clientes = JsonSerializer.Deserialize<Seed>(seed, JsonSerializerOptions.Web).Clientes;
        var tokens = new Dictionary<string, Cliente>();
        var nextId = clientes.SelectMany(c => c.Vehiculos).SelectMany(v => v.Servicios.Select(s => s.Id).Concat(v.Kilometrajes.Select(k => k.Id))).DefaultIfEmpty().Max();
        var gate = new object();

        IResult Msg(int status, string text) => Results.Json(new { mensaje = text }, statusCode: status);
        IResult Locked(Func<IResult> f) { lock (gate) return f(); }
        IResult Auth(HttpRequest r, Func<Cliente, IResult> f) => Locked(() =>
        {
            var h = r.Headers.Authorization.ToString();
            return h.StartsWith("Bearer ") && tokens.TryGetValue(h[7..].Trim(), out var c) ? f(c) : Results.Unauthorized();
        });
        IResult Own(HttpRequest r, int id, Func<Vehiculo, IResult> f) =>
            Auth(r, c => c.Vehiculos.FirstOrDefault(v => v.Id == id) is { } v ? f(v) : Msg(404, "El vehículo no existe o no es suyo"));
        object View(Vehiculo v) => new { v.Id, v.Marca, v.Modelo, v.Anio, v.Dominio, KilometrajeActual = v.Kilometraje, v.ProximoServicio };
        Cliente Find(string email) => clientes.FirstOrDefault(c => string.Equals(c.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));

        app.MapPost("/api/auth/login", (Credenciales b) => Locked(() =>
        {
            var c = Find(b.Email);
            if (c == null || c.Password != b.Password) return Msg(401, "Email o contraseña incorrectos");
            var token = Guid.NewGuid().ToString("N");
            tokens[token] = c;
            return Results.Ok(new { token, cliente = new { c.Email, c.Nombre, c.Apellido, c.Celular } });
        }));
        app.MapPost("/api/auth/forgot-password", (Credenciales b) => Locked(() => Find(b.Email) is { } c
            ? Msg(200, $"Le enviamos un correo a {c.Email} para restablecer su contraseña")
            : Msg(404, $"No hay un cliente registrado con el email {b.Email}")));
        app.MapPost("/api/auth/change-password", (HttpRequest r, CambioClave b) => Auth(r, c =>
        {
            if (c.Password != b.Password) return Msg(400, "La contraseña actual es incorrecta");
            if (b.NewPassword != b.ConfirmNewPassword) return Msg(400, "Las contraseñas nuevas no coinciden");
            c.Password = b.NewPassword;
            return Msg(200, "Su contraseña fue actualizada");
        }));

        app.MapGet("/api/vehiculos", (HttpRequest r) => Auth(r, c => Results.Ok(c.Vehiculos.Select(View).ToList())));
        app.MapGet("/api/vehiculos/{id:int}", (HttpRequest r, int id) => Own(r, id, v => Results.Ok(View(v))));
        app.MapGet("/api/vehiculos/{id:int}/servicios", (HttpRequest r, int id) => Own(r, id, v => Results.Ok(v.Servicios
            .OrderByDescending(s => s.Fecha).ThenByDescending(s => s.Id)
            .Select(s => new { s.Id, s.Detalle, s.Fecha, s.KilometrajeActual, s.Sucursal, s.EsServicioExterno }).ToList())));
        app.MapPost("/api/vehiculos/{id:int}/servicios-externos", (HttpRequest r, int id, ServicioExterno b) => Own(r, id, v =>
        {
            if (!DateTime.TryParseExact(b.Fecha, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var fecha))
                return Msg(400, "La fecha debe tener el formato aaaa/mm/dd");
            v.Servicios.Add(new Servicio { Id = ++nextId, Detalle = b.Detalle, Fecha = fecha, KilometrajeActual = b.Kilometraje, Sucursal = "Servicio externo", EsServicioExterno = true });
            return Msg(200, "El servicio externo fue registrado");
        }));
        app.MapGet("/api/servicios/{id:int}/secciones", (HttpRequest r, int id) => Auth(r, c =>
            c.Vehiculos.SelectMany(v => v.Servicios).FirstOrDefault(s => s.Id == id) is { } s ? Results.Ok(s.Checklists) : Msg(404, "El servicio no existe o no es suyo")));
        app.MapGet("/api/vehiculos/{id:int}/kilometrajes", (HttpRequest r, int id) => Own(r, id, v => Results.Ok(v.Lecturas().ToList())));
        app.MapPost("/api/vehiculos/{id:int}/kilometrajes", (HttpRequest r, int id, Lectura b) => Own(r, id, v =>
        {
            v.Kilometrajes.Add(new Lectura { Id = ++nextId, Fecha = new DateTime(DateTime.Today.Ticks), Kilometraje = b.Kilometraje });
            return Msg(200, $"Kilometraje actualizado a {b.Kilometraje} km");
        }));
        app.MapDelete("/api/kilometrajes/{id:int}", (HttpRequest r, int id) => Auth(r, c =>
            c.Vehiculos.FirstOrDefault(v => v.Kilometrajes.RemoveAll(k => k.Id == id) > 0) != null
                ? Msg(200, "El kilometraje fue eliminado")
                : Msg(404, "El kilometraje no existe o no es suyo")));
        return app;
    }
}

internal class Seed { public List<Cliente> Clientes { get; set; } = []; }
internal class Cliente
{
    public string Email { get; set; }
    public string Password { get; set; }
    public string Nombre { get; set; }
    public string Apellido { get; set; }
    public string Celular { get; set; }
    public List<Vehiculo> Vehiculos { get; set; } = [];
}
internal class Vehiculo
{
    public int Id { get; set; }
    public string Marca { get; set; }
    public string Modelo { get; set; }
    public int Anio { get; set; }
    public string Dominio { get; set; }
    public string ProximoServicio { get; set; }
    public List<Servicio> Servicios { get; set; } = [];
    public List<Lectura> Kilometrajes { get; set; } = [];
    public IEnumerable<Lectura> Lecturas() => Kilometrajes.OrderByDescending(k => k.Fecha).ThenByDescending(k => k.Id);
    // The newest reading, else the newest service's mileage, else 0.
    public int Kilometraje => Lecturas().FirstOrDefault()?.Kilometraje
        ?? Servicios.OrderByDescending(s => s.Fecha).ThenByDescending(s => s.Id).FirstOrDefault()?.KilometrajeActual ?? 0;
}
internal class Servicio
{
    public int Id { get; set; }
    public string Detalle { get; set; }
    public DateTime Fecha { get; set; }
    public int KilometrajeActual { get; set; }
    public string Sucursal { get; set; }
    public bool EsServicioExterno { get; set; }
    public List<Checklist> Checklists { get; set; } = [];
}
internal class Checklist { public List<Seccion> Secciones { get; set; } = []; }
internal class Seccion { public string Titulo { get; set; } public List<Item> Items { get; set; } = []; }
internal class Item { public string Nombre { get; set; } public string Valor { get; set; } }
internal class Lectura { public int Id { get; set; } public DateTime Fecha { get; set; } public int Kilometraje { get; set; } }
internal class Credenciales { public string Email { get; set; } public string Password { get; set; } }
internal class CambioClave { public string Password { get; set; } public string NewPassword { get; set; } public string ConfirmNewPassword { get; set; } }
internal class ServicioExterno { public int Kilometraje { get; set; } public string Detalle { get; set; } public string Fecha { get; set; } }
