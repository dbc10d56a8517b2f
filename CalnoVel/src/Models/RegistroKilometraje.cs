namespace CalnoVel.Models;

/// <summary>
/// A mileage reading in a vehicle's history.
/// </summary>
public class RegistroKilometraje
{
    public int Id { get; set; }
    public DateTime Fecha { get; set; }
    public int Kilometraje { get; set; }
}
