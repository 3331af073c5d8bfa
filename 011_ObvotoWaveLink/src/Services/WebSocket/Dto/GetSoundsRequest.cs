namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request message to get all sounds.
/// </summary>
internal class GetSoundsRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "getSounds";
}
