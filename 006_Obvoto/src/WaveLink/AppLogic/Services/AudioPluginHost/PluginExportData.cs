namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

/// <summary>
/// Represents complete plugin export data including parameters and state.
/// </summary>
public record PluginExportData(string PluginId, string Name, string Vendor, string Category, string FilePath, byte[]? ParameterState, bool BypassState, string? CustomName);
