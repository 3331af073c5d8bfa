/*
 * Payload for graph-build events: Finished is false when a build starts and true when it ends.
 */
namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost
{
    public record PluginGraphBuildUpdate(bool Finished);
}
