namespace CalnoVel.Models;

/// <summary>
/// A checklist filled in at a service: its sections, each with its checked items.
/// </summary>
public class SeccionServiceItem
{
    public List<Seccion> secciones { get; set; }
}

public class Seccion
{
    public string Titulo { get; set; }
    public List<SeccionItem> items { get; set; }
}

public class SeccionItem
{
    public string Nombre { get; set; }
    public string Valor { get; set; }
}
