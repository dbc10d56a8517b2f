namespace CalnoVel.Models;

/// <summary>
/// A row of the vehicle list.
/// </summary>
public class Cars
{
    public int id { get; set; }
    public string marca { get; set; }
    public string modelo { get; set; }
    public int anio { get; set; }
    public string dominio { get; set; }
    public string ProximoServicio { get; set; }
}
