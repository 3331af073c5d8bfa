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

    /// <summary>The source has no say on the feature; as weak as <see cref="Unknown"/>, so it never decides.</summary>
    NotRelevant = Unknown,

    /// <summary>The source keeps the feature locked; as strong as <see cref="Free"/>.</summary>
    Locked = Free,

    /// <summary>The source unlocks the feature (for example connected hardware); as strong as <see cref="HardwareUnlocked"/>.</summary>
    Unlocked = HardwareUnlocked,

    /// <summary>The user owns the product that grants the feature; as strong as <see cref="Licensed"/>.</summary>
    Owned = Licensed,
}
