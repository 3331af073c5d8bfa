namespace Obvoto.WaveLink.AppLogic.IAudioPolicyConfigAPI;

/// <summary>
/// Outcome of <see cref="IAudioPolicyConfig.SetPersistedDefaultAudioEndpoint(uint,string,bool)"/>.
/// </summary>
public enum AudioEndpointPinResult
{
    /// <summary>
    /// Pin changed.
    /// </summary>
    Applied = 0,
    /// <summary>
    /// Pin already matches the request or nothing needed to be done.
    /// </summary>
    NotApplicable = 1,
    /// <summary>
    /// Pin write was rejected.
    /// </summary>
    Rejected = 2
}
