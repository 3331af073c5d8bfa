namespace Obvoto.Studio.Common.Services.Entitlements;

/// <summary>
/// Marketplace feature ids this host checks entitlements for.
/// </summary>
public static class FeatureIds
{
    /// <summary>Creating and using virtual prompters.</summary>
    public const string VirtualPrompter = "prompter.virtual";
}
