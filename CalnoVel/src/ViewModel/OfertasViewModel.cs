using CalnoVel.Configuration;

namespace CalnoVel.ViewModel;

public class OfertasViewModel
{
    /// <summary>
    /// The address of the offers page that the web view shows.
    /// </summary>
    public string Ofertas()
    {
        return ExternalUrls.GetUrls().OfertasUrl;
    }
}
