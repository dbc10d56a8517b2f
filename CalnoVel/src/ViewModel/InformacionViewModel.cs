using CalnoVel.Configuration;

namespace CalnoVel.ViewModel;

public class InformacionViewModel
{
    /// <summary>
    /// The web site's page of branches.
    /// </summary>
    public string GetWebSiteUrl()
    {
        return ExternalUrls.GetUrls().WebSiteUrl;
    }
}
