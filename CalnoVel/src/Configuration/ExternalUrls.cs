namespace CalnoVel.Configuration;

public static class ExternalUrls
{
    /// <summary>
    /// The backend's address comes from CALNOVEL_API_URL when that is set.
    /// </summary>
    public static ExternalApiUrls GetUrls()
    {
        return new ExternalApiUrls
        {
            ApiUrl = Environment.GetEnvironmentVariable("CALNOVEL_API_URL") ?? "https://api.seltanix.example/",
            WhatsappNumber = "5491100000000",
            WebSiteUrl = "http://seltanix.example/sucursales",
            OfertasUrl = "http://seltanix.example/ofertas",
        };
    }
}
