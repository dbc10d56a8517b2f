/*
 * Holds four settable string properties, Email, Nombre, Apellido and Celular, with no logic.
 */
namespace CalnoVel.Models;

public class Cliente
{
    public string Email { get; set; }
    public string Nombre { get; set; }
    public string Apellido { get; set; }
    public string Celular { get; set; }
}
