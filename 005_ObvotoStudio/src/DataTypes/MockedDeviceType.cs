namespace Obvoto.Studio.DataTypes;

/// <summary>
/// Defines the kinds of mocked devices.
/// </summary>
internal enum MockedDeviceType
{
    /// <summary>
    /// The kinds of simulated devices, one per device role.
    /// </summary>
    Camera,
    Capture,
    /// <summary>
    /// Mocked teleprompter-type device.
    /// </summary>
    Prompter
}
