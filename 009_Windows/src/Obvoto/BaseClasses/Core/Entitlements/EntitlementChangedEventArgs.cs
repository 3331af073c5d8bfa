namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>Says which feature's entitlement state changed.</summary>
public sealed class EntitlementChangedEventArgs(string featureId) : EventArgs
{
    public string FeatureId { get; } = featureId;
}
