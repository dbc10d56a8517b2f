using CalnoVel.Services;

namespace CalnoVel;

/// <summary>
/// Signs in against the backend and keeps the session in Preferences: the token that every API
/// call sends, the email and password that automatic sign-in uses, and the client's data that
/// MiPerfil shows.
/// </summary>
public static class LoginHelper
{
    internal const string TokenKey = "Token";
    internal const string EmailKey = "Email";
    internal const string PasswordKey = "Password";

    /// <summary>
    /// Automatic sign-in with the stored session; without one nothing happens and the user signs in
    /// by hand. Throws what the sign-in throws.
    /// </summary>
    public static void Login(string route)
    {
        if (HasSession())
        {
            Login(Preferences.Get(EmailKey, null), Preferences.Get(PasswordKey, null), route);
        }
    }

    /// <summary>
    /// Signs in, stores the session and the client's data in place of what an earlier session
    /// stored (its lists are fetched again), then goes to //route. A refused sign-in throws with the
    /// backend's message.
    /// </summary>
    public static void Login(string email, string password, string route)
    {
        var respuesta = new ApiService().Login(email, password);
        Preferences.Clear();
        Preferences.Set(TokenKey, respuesta.Token);
        Preferences.Set(EmailKey, email);
        Preferences.Set(PasswordKey, password);
        Preferences.Set("ClienteEmail", respuesta.Cliente.Email);
        Preferences.Set("ClienteNombre", respuesta.Cliente.Nombre);
        Preferences.Set("ClienteApellido", respuesta.Cliente.Apellido);
        Preferences.Set("ClienteCelular", respuesta.Cliente.Celular);
        Shell.Current?.GoToAsync($"//{route}");
    }

    /// <summary>
    /// Used when the backend no longer knows the token: signs in again with the stored session and
    /// goes to //route, or goes to //Login when that is not possible.
    /// </summary>
    public static void LoginAndRestart(string route)
    {
        try
        {
            if (HasSession())
            {
                Login(route);
                return;
            }
        }
        catch (Exception)
        {
        }
        Shell.Current?.GoToAsync("//Login");
    }

    /// <summary>
    /// Signs out: drops the token, the stored credentials, the client's data and the stored lists.
    /// </summary>
    public static void CerrarSesion()
    {
        Preferences.Clear();
    }

    static bool HasSession()
    {
        return Preferences.ContainsKey(EmailKey) && Preferences.ContainsKey(PasswordKey);
    }
}
