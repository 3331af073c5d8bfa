using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
/// Where the marketplace is: the environment in use, its gateway and web site addresses, and the
/// application's download and cache folders.
/// </summary>
public class MarketplaceService
{
    private readonly ISettingsService _settings;

    public MarketplaceService(MarketplaceConfiguration configuration, ISettingsService settings)
        : this(configuration, settings, Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), configuration.AppRootDirectoryName, "Marketplace"))
    {
    }

    /// <param name="rootFolder">The folder that holds the downloads and the cache.</param>
    public MarketplaceService(MarketplaceConfiguration configuration, ISettingsService settings, string rootFolder)
    {
        Configuration = configuration;
        _settings = settings;
        DownloadFolder = Path.Combine(rootFolder, "Downloads");
        CacheFolder = Path.Combine(rootFolder, "Cache");
    }

    public MarketplaceConfiguration Configuration { get; }

    /// <summary>The marketplace deployment in use.</summary>
    public MarketplaceDataStructures.Environment Environment => _settings.Get(MarketplaceSettings.Environment);

    /// <summary>Where downloaded items are written.</summary>
    public string DownloadFolder { get; }

    /// <summary>Where the download history and the signed-in user are kept.</summary>
    public string CacheFolder { get; }

    /// <summary>The gateway address of a route, its segments escaped, for example ("items", variantId).</summary>
    public Uri GetGatewayUri(params string[] segments) => Combine(RootOf(MarketplaceSettings.GatewayUris), segments);

    /// <summary>The web site address of a page.</summary>
    public Uri GetWebsiteUri(params string[] segments) => Combine(RootOf(MarketplaceSettings.WebsiteUris), segments);

    private Uri RootOf(Setting<Dictionary<MarketplaceDataStructures.Environment, string>> setting)
    {
        var roots = _settings.Get(setting);
        return new Uri(roots.TryGetValue(Environment, out var root) ? root : setting.DefaultValue[Environment]);
    }

    private static Uri Combine(Uri root, string[] segments)
    {
        var path = string.Join('/', segments.Select(Uri.EscapeDataString));
        var rootText = root.AbsoluteUri.EndsWith('/') ? root.AbsoluteUri : root.AbsoluteUri + "/";
        return new Uri(rootText + path);
    }
}
