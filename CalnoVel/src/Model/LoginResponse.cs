using CalnoVel.Models;

namespace CalnoVel.Model;

/// <summary>
/// The answer to a sign-in: the session token and the client's data.
/// </summary>
public class LoginResponse
{
    public string Token { get; set; }
    public Cliente Cliente { get; set; }
}
