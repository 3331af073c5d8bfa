/*
 * Settings-change payload raised by PluginInstanceCallback, holding the raw settings vector.
 */
namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost
{
    public record PluginParameterStateChangedUpdate(string InputID, string FilterConfigID, Uint8Vector Settings);
}
