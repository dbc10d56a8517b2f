namespace CalnoVel.Models;

/// <summary>
/// A service in a vehicle's history: done in a branch, or reported by the client as external.
/// </summary>
public class Service
{
    public int Id { get; set; }
    public string Detalle { get; set; }
    public DateTime Fecha { get; set; }
    public int KilometrajeActual { get; set; }
    public string Sucursal { get; set; }
    public bool EsServicioExterno { get; set; }
    public bool EsServicioInterno => !EsServicioExterno;
}
