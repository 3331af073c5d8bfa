namespace Obvoto.Studio.ViewModels.InfoScreens;

internal enum NoDeviceProductKind
{
    /// <summary>
    /// A product that has a public product page.
    /// </summary>
    Listed,

    /// <summary>
    /// A real product whose public product page or markets are not available yet.
    /// </summary>
    Unlisted,

    /// <summary>
    /// Teleprompter-style virtual device, rendered without any device-select card.
    /// </summary>
    VirtualPrompter
}

/// <summary>
/// Product family shown on the no-device screen, independent of NoDeviceProductKind.
/// </summary>
internal enum NoDeviceProductCategory
{
    GameCapture,
    CameraCapture,
    Webcams,
    Teleprompters
}
