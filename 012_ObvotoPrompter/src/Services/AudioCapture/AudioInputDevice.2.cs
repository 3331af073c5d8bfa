using Windows.Devices.Enumeration;
using Windows.Media.Devices;

namespace Obvoto.Prompter.Services.AudioCapture;

/// <summary>
/// Represents an audio input device with its unique identifier and display name.
/// </summary>
/// <param name="Id">The unique device identifier used by Windows.</param>
/// <param name="Name">The human-readable device name displayed to the user.</param>
internal sealed record AudioInputDevice(string Id, string Name);
