namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>How an application appears to the marketplace: its name, its data folder and the protocol its deep links use.</summary>
public sealed record MarketplaceConfiguration
{
    /// <param name="AppProductName">The application's name.</param>
    /// <param name="AppRootDirectoryName">The folder below the user's local application data that holds downloads and the marketplace cache.</param>
    /// <param name="UriProtocol">The protocol deep links to the application use, for example "obvoto-studio://".</param>
    /// <param name="HttpClientName">The name the application's HTTP client for the marketplace is known by.</param>
    public MarketplaceConfiguration(string AppProductName, string AppRootDirectoryName, string UriProtocol, string HttpClientName)
    {
        this.AppProductName = AppProductName;
        this.AppRootDirectoryName = AppRootDirectoryName;
        this.UriProtocol = UriProtocol;
        this.HttpClientName = HttpClientName;
    }

    /// <param name="AppName">The application's name.</param>
    /// <param name="DeepLinkPath">The application's name in marketplace links and its data folder name.</param>
    /// <param name="ProtocolScheme">The protocol deep links to the application use, for example "wavelink://".</param>
    /// <param name="ProductUid">The application's product id on the marketplace.</param>
    /// <param name="IsStandalone">Whether the application runs without a host application.</param>
    public MarketplaceConfiguration(string AppName, string DeepLinkPath, string ProtocolScheme, string ProductUid, bool IsStandalone)
        : this(AppName, DeepLinkPath, ProtocolScheme, DeepLinkPath)
    {
        this.ProductUid = ProductUid;
        this.IsStandalone = IsStandalone;
    }

    public string AppProductName { get; init; }

    public string AppRootDirectoryName { get; init; }

    public string UriProtocol { get; init; }

    public string HttpClientName { get; init; }

    public string? ProductUid { get; init; }

    public bool IsStandalone { get; init; }

    /// <summary>The deep link protocol, as the scheme of a URI ("obvoto-studio:" for "obvoto-studio://").</summary>
    public string UrlScheme => UriProtocol.Split('/')[0];
}
