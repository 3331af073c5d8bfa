namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>Provides a status indicator on how the license was checked.</summary>
public enum LicenseCheckOutcome
{
    /// <summary>No check has been performed for this product yet.</summary>
    NotChecked = 0,

    /// <summary>The license was found for the product.</summary>
    Owned = 1,

    /// <summary>The license was not found for the product.</summary>
    NotOwned = 2,

    /// <summary>No check was performed because the user has never logged in. This is a new app, or the user has to log in again.</summary>
    NoSession = 3,

    /// <summary>The last check failed due to an exception, this could be due to an offline status.</summary>
    Failed = 4,
}
