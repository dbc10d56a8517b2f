namespace CalnoVel.Exceptions;

/// <summary>
/// The backend answered 401: a refused sign-in, or a token it does not know (an expired session).
/// </summary>
public class UnauthorizedException : Exception
{
    public UnauthorizedException(string message)
        : base(message ?? "La sesión expiró, ingrese nuevamente")
    {
    }
}
