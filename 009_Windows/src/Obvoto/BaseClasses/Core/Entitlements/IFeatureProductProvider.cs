namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary> Maps an Obvoto-wide productId featureId to source IDs like a Paddle API product and variant IDs.</summary>
public interface IFeatureProductProvider
{
    /// <summary>Returns the Paddle variant ID for the supplied Obvoto-wide product featureId.</summary>
    string GetVariantId(string featureId);

    /// <summary>Returns the Paddle Vanity slug or actual product ID. This is used for external UI.</summary>
    string GetProductSlug(string featureId);
}
