namespace Obvoto.Studio.DataTypes;

/// <summary>
/// Defines the scope of a permission.
/// </summary>
public enum PermissionType
{
    /// <summary>
    /// How widely a permission applies, from broadest to narrowest.
    /// </summary>
    SystemWide,
    ApplicationWide,
    /// <summary>
    /// Narrowest scope, limited to one application.
    /// </summary>
    ApplicationSpecific
}
