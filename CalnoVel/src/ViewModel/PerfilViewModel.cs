using CalnoVel.Services;

namespace CalnoVel.ViewModel;

public class PerfilViewModel
{
    readonly ApiService api = new ApiService();

    /// <summary>
    /// Changes the password and returns the backend's answer; a stored session keeps the new
    /// password so that automatic sign-in still works.
    /// </summary>
    public string ChangePassword(string password, string newPassword, string confirmNewPassword)
    {
        var mensaje = api.ChangePassword(password, newPassword, confirmNewPassword);
        if (Preferences.ContainsKey(LoginHelper.PasswordKey))
        {
            Preferences.Set(LoginHelper.PasswordKey, newPassword);
        }
        return mensaje;
    }
}
