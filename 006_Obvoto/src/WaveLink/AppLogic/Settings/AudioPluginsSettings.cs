/*
 * Holds one plugin's saved configuration: its identity fields, file path, raw parameter bytes and
 * bypass flag, all fixed once the object is initialized.
 */
namespace Obvoto.WaveLink.AppLogic.Settings;

/// <summary>
/// Represents the application's configuration settings for a VST2 plugin.
/// </summary>
public class AudioPluginsSettings
{
    public required string Id { get; init; }

    public required string Name { get; init; }

    public required string PluginId { get; init; }

    public required string Category { get; init; }

    public required string Vendor { get; init; }

    public required string FilePath { get; init; }

    /// <summary>
    /// Only the property is init-only; the bytes inside the array can still be changed in place.
    /// </summary>
    public required byte[] ParameterState { get; init; }

    public required bool BypassState { get; init; }

    /// <summary>
    /// The only optional member; null unless given at initialization.
    /// </summary>
    public string? CustomName { get; init; }
}
