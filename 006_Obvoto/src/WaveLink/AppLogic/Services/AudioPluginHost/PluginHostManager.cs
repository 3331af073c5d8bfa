
namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

/// <summary>
/// Represents the manager for a plugin host with its associated API and state.
/// </summary>
public record PluginHostManager(EWLWPluginHostMode HostMode, EWLWPluginManagerApi ManagerApi, PluginInstanceCallback InstanceCallback)
{
    //=========================== Data ===========================

    /// <summary>
    /// Gets a value indicating whether the plugin host is currently running.
    /// </summary>
    public required bool IsRunning { get; set; }
}
