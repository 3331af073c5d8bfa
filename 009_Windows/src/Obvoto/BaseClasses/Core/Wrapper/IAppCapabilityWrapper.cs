namespace Obvoto.BaseClasses.Core.Wrapper;

/// <summary>
/// The state of one Windows privacy capability (microphone, camera, location...) for this
/// application: the system-wide switch, the switch for all applications and the application's own.
/// </summary>
public interface IAppCapabilityWrapper
{
    bool SystemWidePermissionGranted { get; }

    bool ApplicationWidePermissionGranted { get; }

    bool ApplicationSpecificPermissionGranted { get; }

    /// <summary>Whether the user already answered for this application.</summary>
    bool ApplicationSpecificPermissionSet { get; }

    /// <summary>Whether the capability may be used: every level grants it.</summary>
    bool Granted => SystemWidePermissionGranted && ApplicationWidePermissionGranted && ApplicationSpecificPermissionGranted;

    /// <summary>Raised when any of the levels changed.</summary>
    event EventHandler? PermissionStatusChanged;

    /// <summary>Asks the user for the capabilities, or opens their privacy settings page when asking is no longer possible.</summary>
    Task RequestAccessForCapabilitiesOrOpenSettingsAsync(IEnumerable<string> appCapabilityKeys);

    /// <summary>Asks the user for this capability, or opens its privacy settings page.</summary>
    Task RequestAccessOrOpenSettingsAsync();

    Task<bool> GetApplicationSpecificPermissionGrantedAsync();

    Task<bool> GetApplicationSpecificPermissionSetAsync();
}
