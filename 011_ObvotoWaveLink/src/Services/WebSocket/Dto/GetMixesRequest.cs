namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request message to get all mixes.
/// </summary>
internal class GetMixesRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "getMixes";
}
