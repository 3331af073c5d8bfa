namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

/// <summary>
/// Represents a parameter update for the default plugin.
/// </summary>
public record DefaultPluginParameterUpdate(string InputId, string PluginName, string ParameterId, float Value);
