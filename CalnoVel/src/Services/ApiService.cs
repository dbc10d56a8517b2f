/*
 * Routes every backend call through one Send helper. Send joins the configured API URL and a
 * relative path, adds the saved bearer token and an optional JSON body, and parses the reply with
 * shared web JSON rules. Each public method only picks the HTTP verb, the path and the shape of
 * the body. The methods that change data return only the Mensaje text of the reply.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using CalnoVel.Configuration;
using CalnoVel.Exceptions;
using CalnoVel.Model;
using CalnoVel.Models;

namespace CalnoVel.Services;

/// <summary>
/// The backend's calls, made synchronously. Each sends the stored session token; a 401 answer
/// throws UnauthorizedException and any other error answer throws with the backend's message.
/// </summary>
public class ApiService
{
    /// <summary>
    /// Shared by every ApiService instance and every call; per-call data such as the Authorization
    /// header goes on each request, never on the client.
    /// </summary>
    static readonly HttpClient Http = new HttpClient();
    /// <summary>
    /// Web defaults write camelCase names, so new { email } is sent as an email field, and read
    /// field names case-insensitively; internal so other code in the assembly can parse with the
    /// same rules.
    /// </summary>
    internal static readonly JsonSerializerOptions Json = new JsonSerializerOptions(JsonSerializerDefaults.Web);

    public LoginResponse Login(string email, string password)
    {
        return Send<LoginResponse>(HttpMethod.Post, "api/auth/login", new { email, password });
    }

    public string ForgotPassword(string email)
    {
        // The caller gets only the Mensaje text of the reply, never the whole MensajeResponse.
        return Send<MensajeResponse>(HttpMethod.Post, "api/auth/forgot-password", new { email }).Mensaje;
    }

    public string ChangePassword(string password, string newPassword, string confirmNewPassword)
    {
        return Send<MensajeResponse>(HttpMethod.Post, "api/auth/change-password", new { password, newPassword, confirmNewPassword }).Mensaje;
    }

    public List<Cars> GetVehiculos()
    {
        return Send<List<Cars>>(HttpMethod.Get, "api/vehiculos");
    }

    public DatosVehiculo GetVehiculo(int vehiculoId)
    {
        return Send<DatosVehiculo>(HttpMethod.Get, $"api/vehiculos/{vehiculoId}");
    }

    public List<Service> GetServicios(int vehiculoId)
    {
        return Send<List<Service>>(HttpMethod.Get, $"api/vehiculos/{vehiculoId}/servicios");
    }

    public string SaveServicioExterno(int vehiculoId, int kilometraje, string detalle, string fecha)
    {
        return Send<MensajeResponse>(HttpMethod.Post, $"api/vehiculos/{vehiculoId}/servicios-externos", new { kilometraje, detalle, fecha }).Mensaje;
    }

    public List<SeccionServiceItem> GetSecciones(int servicioId)
    {
        return Send<List<SeccionServiceItem>>(HttpMethod.Get, $"api/servicios/{servicioId}/secciones");
    }

    public List<RegistroKilometraje> GetKilometrajes(int vehiculoId)
    {
        return Send<List<RegistroKilometraje>>(HttpMethod.Get, $"api/vehiculos/{vehiculoId}/kilometrajes");
    }

    public string AddKilometraje(int vehiculoId, int kilometraje)
    {
        return Send<MensajeResponse>(HttpMethod.Post, $"api/vehiculos/{vehiculoId}/kilometrajes", new { kilometraje }).Mensaje;
    }

    public string DeleteKilometraje(int kilometrajeId)
    {
        // DELETE carries no body, so Send sets no Content and no content type.
        return Send<MensajeResponse>(HttpMethod.Delete, $"api/kilometrajes/{kilometrajeId}").Mensaje;
    }

    /// <summary>
    /// Builds, sends and reads one request; body is serialized only when not null, and a missing
    /// token leaves the Authorization header off rather than failing.
    /// </summary>
    static T Send<T>(HttpMethod method, string path, object body = null)
    {
        // Trimming every trailing slash and then adding one gives exactly one slash between base
        // and path, whether or not the configured base ends in one.
        using var request = new HttpRequestMessage(method, ExternalUrls.GetUrls().ApiUrl.TrimEnd('/') + "/" + path);
        var token = Preferences.Get(LoginHelper.TokenKey, null);
        if (token != null)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }
        if (body != null)
        {
            request.Content = new StringContent(JsonSerializer.Serialize(body, Json), Encoding.UTF8, "application/json");
        }
        // Synchronous Send blocks the calling thread until the response arrives, and the body is
        // then read to the end as text.
        using var response = Http.Send(request);
        var text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
        if (response.IsSuccessStatusCode)
        {
            return JsonSerializer.Deserialize<T>(text, Json);
        }
        // An empty error body gives no message; any other body is parsed as MensajeResponse, so a
        // non-JSON error body throws JsonException here in place of the exceptions below.
        var mensaje = text.Length == 0 ? null : JsonSerializer.Deserialize<MensajeResponse>(text, Json).Mensaje;
        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            throw new UnauthorizedException(mensaje);
        }
        // With no message, the HTTP reason phrase is used, e.g. Not Found for a 404 with an empty
        // body.
        throw new Exception(mensaje ?? response.ReasonPhrase);
    }
}
