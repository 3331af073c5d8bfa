/*
 * Request body for the setWindowMode method, carrying the required mode and optional mix settings.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto;

internal class SetWindowModeRequest
{
    internal const string Method = "setWindowMode";

    public required string WindowMode { get; set; }

    public WindowModeSettings? Settings { get; set; }
}
