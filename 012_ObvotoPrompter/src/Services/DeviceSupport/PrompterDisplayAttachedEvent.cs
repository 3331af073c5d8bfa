namespace Obvoto.Prompter.Services.DeviceSupport;

using Obvoto.Prompter.Models.Prompter.EGAVDS;

/// <summary>
/// Raised when a prompter's display has been attached and resolved to a display area.
/// </summary>
/// <param name="DeviceInformation">The prompter device the display was attached for.</param>
/// <param name="DisplayArea">The resolved display area of the attached prompter.</param>
internal readonly record struct PrompterDisplayAttachedEvent(PrompterDeviceInformation DeviceInformation, DisplayAreaInfo DisplayArea);
