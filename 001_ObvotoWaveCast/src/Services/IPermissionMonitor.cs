namespace Obvoto.WaveCast.Services;

/// <summary>
/// Watches the permissions the engine needs (microphone, and location for Wi-Fi) and reports every
/// change.
/// </summary>
public interface IPermissionMonitor : IDisposable
{
    PermissionSnapshot Snapshot { get; }

    bool AllGranted { get; }

    event EventHandler<PermissionSnapshot>? StatusChanged;

    /// <summary>
    /// Shows the system prompts for the permissions not yet decided and returns the state after
    /// them.
    /// </summary>
    Task<PermissionSnapshot> RequestInitialPermissionsAsync();
}
