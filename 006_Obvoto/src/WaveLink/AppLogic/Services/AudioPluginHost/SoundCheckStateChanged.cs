namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

/// <summary>
/// Represents an event-like model for SoundCheck state changes.
/// </summary>
public record SoundCheckStateChanged(string InputId, string ParameterId, float ParameterValue);
