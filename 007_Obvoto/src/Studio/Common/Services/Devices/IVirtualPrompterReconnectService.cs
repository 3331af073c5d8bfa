namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// Tracks virtual prompters that left via X-close, including across an app
/// relaunch, so a fresh virtual device inherits the old identity.
/// </summary>
public interface IVirtualPrompterReconnectService
{
  /// <summary>
  /// Marks the virtual prompter with <paramref name="serialNumber"/> as
  /// disconnected, recording its identity for reclamation.
  /// </summary>
  void OnVirtualPrompterDisconnected(string serialNumber);

  /// <summary>
  /// Returns the new id to reclaim for a fresh virtual prompter, or an empty
  /// string. The first call per disconnect returns the recorded id (so reopening
  /// restores the same device) and clears it; later calls return empty (so a
  /// second prompter started while one is disconnected still gets a fresh id).
  /// </summary>
  string TryReclaimDisconnectedId();
}
