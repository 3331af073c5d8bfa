using Obvoto.WaveLink.AppLogic.Services.Permissions.Impl;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// The Wi-Fi and microphone permissions that Wave Cast needs, and their changes.
/// </summary>
public interface IPermissionMonitor : IDisposable
{
    PermissionSnapshot Snapshot { get; }
    event EventHandler<PermissionSnapshot>? StatusChanged;
    Task<PermissionSnapshot> RequestInitialPermissionsAsync();
}
