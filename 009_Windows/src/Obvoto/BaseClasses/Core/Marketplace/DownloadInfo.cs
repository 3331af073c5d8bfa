namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>What the marketplace says about a variant's download (the gateway's download route).</summary>
public class DownloadInfo
{
    /// <summary>The URL the file is downloaded from.</summary>
    public string DirectLink { get; set; } = string.Empty;

    /// <summary>The size of the file in bytes.</summary>
    public ulong FileSize { get; set; }

    public string VersionNumber { get; set; } = string.Empty;

    public string ProductName { get; set; } = string.Empty;

    public DownloadMetadata? Metadata { get; set; }
}

/// <summary>The product data a download carries.</summary>
public class DownloadMetadata
{
    /// <summary>The product's id.</summary>
    public string Id { get; set; } = string.Empty;

    /// <summary>Where the item is installed on Windows: a destination folder id and a path below it.</summary>
    public string? WinDestinationPath { get; set; }
}
