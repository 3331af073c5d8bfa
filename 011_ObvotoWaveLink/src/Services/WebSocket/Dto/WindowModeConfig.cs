/*
 * Window-mode data shapes: WindowModeConfig pairs a required mode with optional settings naming a
 * mix, alongside the windowModeChanged notification name.
 */
using System.Text.Json;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

internal class WindowModeSettings
{
    public string? MixId { get; set; }
}

internal class WindowModeConfig
{
    internal const string NotificationWindowModeChanged = "windowModeChanged";

    public required string WindowMode { get; set; }

    public WindowModeSettings? Settings { get; set; }
}
