using CalnoVel.Services;

namespace CalnoVel.ViewModel;

public class LoginViewModel
{
    readonly ApiService api = new ApiService();

    /// <summary>
    /// Asks the backend to send the reset mail; returns its answer, which says where the mail went.
    /// </summary>
    public string ForgetPassword(string email)
    {
        return api.ForgotPassword(email);
    }
}
