using Obvoto.BaseClasses.Core.Entitlements;

namespace Obvoto.Studio.Configuration;

/// <summary>
/// The Marketplace products behind Studio's gated features, per Marketplace environment. The
/// entitlement framework checks ownership of these variants, and install links name them.
/// </summary>
/// <remarks>
/// The source names no product identifiers; these variant ids are placeholders in the form
/// the Marketplace uses (a GUID), so ownership is only found for a variant that carries them.
/// </remarks>
internal static class MarketplaceProducts
{
    public static MarketplaceFeatureProducts VirtualPrompter { get; } = new(
        Production: new MarketplaceProduct("7b1f0d2e-3c4a-4e5b-9d6c-1a2b3c4d5e01", "virtual-prompter"),
        Staging: new MarketplaceProduct("7b1f0d2e-3c4a-4e5b-9d6c-1a2b3c4d5e02", "virtual-prompter"),
        Development: new MarketplaceProduct("7b1f0d2e-3c4a-4e5b-9d6c-1a2b3c4d5e03", "virtual-prompter"));
}
