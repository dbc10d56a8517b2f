namespace CalnoVel.Model;

/// <summary>
/// The backend's answer to an action, and the body of its error answers.
/// </summary>
public class MensajeResponse
{
    public string Mensaje { get; set; }
}
