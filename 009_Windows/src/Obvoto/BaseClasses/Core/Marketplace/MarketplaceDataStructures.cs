namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>The small types the marketplace code passes around.</summary>
public static class MarketplaceDataStructures
{
    /// <summary>The marketplace deployment the application talks to.</summary>
    public enum Environment
    {
        Production,
        Staging,
        Development,
    }

    /// <summary>The marketplace web pages the application links to.</summary>
    public enum LinkType
    {
        HomePage,
        Marketplace,
        GetMarketplace,
        ManageAccount,
    }

    /// <summary>
    /// What a download deep link names: <c>scheme://ExtensionType/Action/VariantID</c>.
    /// </summary>
    public class DeeplinkSchemeInfo
    {
        public string ExtensionType { get; set; } = string.Empty;

        public string Action { get; set; } = string.Empty;

        public string VariantID { get; set; } = string.Empty;
    }

    /// <summary>A download's marketplace description with its version as shown to the user.</summary>
    public class DownloadInfoExt
    {
        public DownloadInfo DownloadInfo { get; set; } = null!;

        public string VersionReformatted { get; set; } = string.Empty;
    }

    /// <summary>What an installer needs to know about a downloaded item.</summary>
    public class ItemInfo
    {
        /// <summary>Where the marketplace says the item goes (a destination folder id and a path below it).</summary>
        public string DestinationPath { get; set; } = string.Empty;

        public string NameFromMarketplace { get; set; } = string.Empty;

        public string Version { get; set; } = string.Empty;
    }
}
