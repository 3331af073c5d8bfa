namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>Responsible for installing "big content" packages to the appropriate location.</summary>
public interface IMarketplaceContentInstaller
{
    /// <summary>Gets the supported file extensions for this installer (e.g., ".streamDeckMusic").</summary>
    IReadOnlyList<string> SupportedExtensions { get; }

    /// <summary>Installs content from the specified file using the supplied download information.</summary>
    Task<int> InstallAsync(string filePath, MarketplaceDataStructures.ItemInfo itemInfo);
}
