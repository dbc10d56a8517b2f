namespace CalnoVel.Models;

/// <summary>
/// One vehicle as the detail screens show it.
/// </summary>
public class DatosVehiculo
{
    public string marca { get; set; }
    public string modelo { get; set; }
    public int anio { get; set; }
    public string dominio { get; set; }
    public int kilometrajeActual { get; set; }
    public string proximoServicio { get; set; }
}
