namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Conventional device-class identifiers.
/// </summary>
public static class DeviceClasses
{
    /// <summary>Teleprompter device (Obvoto Prompter, etc.). Aligns with <c>DeviceCategory.Prompter</c> in Obvoto.Studio.Common.Enums.</summary>
    public const string Prompter = "prompter";

    /// <summary>Capture device. Reserved for future use.</summary>
    public const string Capture = "capture";

    /// <summary>Camera device. Reserved for future use.</summary>
    public const string Camera = "camera";
}
