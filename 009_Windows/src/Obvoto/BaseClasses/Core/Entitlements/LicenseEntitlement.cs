using System.Diagnostics.CodeAnalysis;

namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>A single license check result for one feature.</summary>
/// <param name="Outcome">Outcome of the most recent check.</param>
/// <param name="ExpiresAtUtc">When the license expires, if known.</param>
[ExcludeFromCodeCoverage(Justification = "Pure data")]
public sealed record LicenseEntitlement(LicenseCheckOutcome Outcome, DateTimeOffset? ExpiresAtUtc)
{
    /// <summary>
    /// <see langword="true"/> when the most recent check found the user owns the license.
    /// </summary>
    public bool IsActive => Outcome == LicenseCheckOutcome.Owned;
}
