namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// String values expected for the mode in DTOs
/// </summary>
internal static class WindowModeValues
{
    /// <summary>
    /// Window mode is full sized/default
    /// </summary>
    public const string FullSized = "fullSized";
    /// <summary>
    /// Window mode is compacted mic controls view
    /// </summary>
    public const string Compacted = "compacted";

    /// <summary>
    /// Window mode is the horizontal compact shell.
    /// </summary>
    public const string HorizontalCompact = "horizontalCompact";
}
