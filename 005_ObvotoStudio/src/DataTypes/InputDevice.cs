namespace Obvoto.Studio.DataTypes;

/// <summary>
/// Defines the kinds of input devices.
/// </summary>
public enum InputDevice
{
    /// <summary>
    /// The kinds of input devices that can be told apart.
    /// </summary>
    XBox,
    PlayStation,
    /// <summary>
    /// Fallback for any device that is not one of the named kinds.
    /// </summary>
    Generic
}
