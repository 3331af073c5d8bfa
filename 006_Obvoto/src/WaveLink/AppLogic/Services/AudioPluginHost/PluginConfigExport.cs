namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

/// <summary>
/// Represents a plugin export configuration for export/import operations.
/// </summary>
public record PluginConfigExport(string Id, string Name, string Vendor, string Category, string Path);
