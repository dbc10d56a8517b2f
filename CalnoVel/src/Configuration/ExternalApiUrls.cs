namespace CalnoVel.Configuration;

/// <summary>
/// The addresses the app talks to or opens.
/// </summary>
public class ExternalApiUrls
{
    public string ApiUrl { get; set; }
    public string WhatsappNumber { get; set; }
    public string WebSiteUrl { get; set; }
    public string OfertasUrl { get; set; }
}
