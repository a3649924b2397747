using Newtonsoft.Json;

namespace IxroTra.Commons.Models.DataCenter;

/// <summary>
/// One environment the app can sign in to: its hosts, its OIDC client and, for the mobile API,
/// the regions its host template serves. The addresses are derived from the hosts; a host given
/// without a scheme is reached over https. The selected data center is stored as JSON in the app
/// settings, without the derived addresses.
/// </summary>
public class DataCenter
{
    public const string DefaultScope = "openid profile email offline_access";
    private const string RedirectPath = "mobile/callback";

    public string Name { get; set; }
    public string ShortName { get; set; }
    public string AuthClientId { get; set; }
    public string AuthClientSecret { get; set; }
    public string IdentityHost { get; set; }
    public string UserHost { get; set; }
    public string PortalHost { get; set; }
    public string IntegrationHost { get; set; }
    public string AttachmentStorageHost { get; set; }
    /// <summary>
    /// May hold a "{0}" slot for the region when SupportedRegions is set.
    /// </summary>
    public string MobileHost { get; set; }
    public string ImageSource { get; set; }
    public bool ProductionViewable { get; set; }
    public string[] SupportedRegions { get; set; }
    /// <summary>
    /// The first path segment of mobile API requests on region hosts.
    /// </summary>
    public string Sub { get; set; }
    public bool IsSelected { get; set; }

    /// <summary>
    /// The offline demo environment; DemoApiService answers its requests, so it has no hosts.
    /// </summary>
    public static DataCenter Demo => new DataCenter
    {
        Name = "Demo",
        ShortName = "Demo",
        ProductionViewable = true,
        Sub = string.Empty
    };

    /// <summary>
    /// The mobile API address, ending in "/"; a format string when SupportedRegions is set.
    /// </summary>
    [JsonIgnore] public string BaseUri => ToUri(MobileHost, true);
    /// <summary>
    /// The OIDC authority (no trailing "/").
    /// </summary>
    [JsonIgnore] public string IdentityBaseUri => ToUri(IdentityHost, false);
    [JsonIgnore] public string PortalUri => ToUri(PortalHost, true);
    [JsonIgnore] public string IntegrationUri => ToUri(IntegrationHost, true);
    [JsonIgnore] public string AttachmentStorageUri => ToUri(AttachmentStorageHost, true);
    [JsonIgnore] public string ScopeValue => DefaultScope;
    /// <summary>
    /// The sign-in returns here; the login web view stops at this address and hands it to the
    /// OIDC client.
    /// </summary>
    [JsonIgnore] public string RedirectUriValue => string.IsNullOrEmpty(PortalHost) ? null : PortalUri + RedirectPath;

    private static string ToUri(string host, bool trailingSlash)
    {
        if (string.IsNullOrEmpty(host))
        {
            return null;
        }

        var uri = host.Contains("://") ? host : "https://" + host;
        uri = uri.TrimEnd('/');
        return trailingSlash ? uri + "/" : uri;
    }
}
