namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// Represents the paywall state of the current (or given) user's entitlements.
/// This also extends to the current device.
/// </summary>
public enum EntitlementState
{
    /// <summary>State is unknown. Likely the product hasn't been configured yet, or even initialised.</summary>
    Unknown = 0,

    /// <summary>
    /// State is free, this means the corresponding product is not licensed to the user, contains no hardware, or an override is being
    /// applied to give the user feature access for free.
    /// </summary>
    Free = 1,

    /// <summary>
    /// State is a custom state that indicates that the feature has been unlocked because the hardware would accept both entitlements.
    /// This is more of a technical detail for use within the app that will unlock the UI.
    /// </summary>
    HardwareUnlocked = 2,

    /// <summary>State indicates the user has an active Stream Deck+ product, and has been granted Elite Tools.</summary>
    Licensed = 3,
}
