/*
 * Immutable payload that PluginInstanceCallback raises when a plugin's bypass flag changes.
 */
namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost
{
    public record PluginBypassStateChangedUpdate(string InputID, string FilterConfigID, bool BypassState);
}
