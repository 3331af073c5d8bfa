namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary> Provides the result of a license check against a specific product, performed at various times in an app lifecycle.</summary>
public interface ILicenseCheckStatus
{
    /// <summary>Returns a more fine grained status on the most recent direct license check.</summary>
    LicenseCheckOutcome GetLastOutcome(string featureId);
}
