namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

/// <summary>
/// Represents a bypass state update for a plugin filter.
/// </summary>
public record PluginBypassStateUpdate(string InputId, string FilterConfigId, bool BypassState);
