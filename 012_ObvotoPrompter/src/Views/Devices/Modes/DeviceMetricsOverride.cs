namespace Obvoto.Prompter.Views.Devices.Modes;

/// <summary>
/// Represents device metrics used to override browser viewport properties, typically for emulation or testing
/// scenarios.
/// </summary>
/// <remarks>This record is commonly used to specify custom screen dimensions, device pixel ratio, mobile
/// emulation, and scaling factors when controlling a browser instance programmatically. All properties are
/// init-only.</remarks>
/// <param name="Width">The width, in pixels, of the device metrics.</param>
/// <param name="Height">The height, in pixels, of the device metrics.</param>
/// <param name="DeviceScaleFactor">The device scale factor, representing the ratio of device pixels to logical pixels. A value of 1.0
/// indicates standard resolution; higher values simulate high-DPI displays.</param>
/// <param name="Mobile">A value indicating whether to emulate a mobile device. Specify <see langword="true"/> to simulate mobile
/// device behavior; otherwise, <see langword="false"/>.</param>
/// <param name="Scale">The zoom scaling factor to apply to the content. A value of 1.0 displays content at its original size; values
/// greater than 1.0 zoom in, and values less than 1.0 zoom out.</param>
internal sealed record DeviceMetricsOverride(int Width, int Height, double DeviceScaleFactor, bool Mobile, double Scale);
