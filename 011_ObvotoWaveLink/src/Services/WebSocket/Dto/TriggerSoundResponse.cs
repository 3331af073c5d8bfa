namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents the response from a triggerSound request. The response carries no result
/// fields, so this is an empty marker type.
/// </summary>
internal class TriggerSoundResponse;
