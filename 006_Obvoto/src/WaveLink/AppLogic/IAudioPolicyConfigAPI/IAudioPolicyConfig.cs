namespace Obvoto.WaveLink.AppLogic.IAudioPolicyConfigAPI;

/// <summary>
/// Abstraction over setting and clearing the Windows per-app default audio device.
/// </summary>
public interface IAudioPolicyConfig
{
    /// <summary>
    /// Clears every persisted per-app default device, not just one process.
    /// </summary>
    void ClearAllPersistedApplicationAppInstanceDefaultDevices();

    /// <summary>
    /// Read the persisted default audio endpoint for a specific process, or null if none.
    /// </summary>
    string? GetPersistedDefaultAudioEndpoint(uint processId);

    /// <summary>
    /// Pin a default audio endpoint for a specific process.
    /// </summary>
    AudioEndpointPinResult SetPersistedDefaultAudioEndpoint(
        uint processId,
        string deviceId,
        bool force = false);

    /// <summary>
    /// Clear the persisted default audio endpoint for a specific process.
    /// </summary>
    bool ClearPersistedDefaultAudioEndpoint(uint processId);
}
