namespace Obvoto.Studio.DataTypes;

/// <summary>
/// Defines the provider types for custom EDIDs.
/// </summary>
public enum ProviderType
{
    /// <summary>
    /// Defines a custom provider.
    /// </summary>
    Custom,

    /// <summary>
    /// Defines an Obvoto provider.
    /// </summary>
    Obvoto
}
