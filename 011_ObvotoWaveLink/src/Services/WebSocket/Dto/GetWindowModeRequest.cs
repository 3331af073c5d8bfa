namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request message to get window mode.
/// </summary>
internal class GetWindowModeRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "getWindowMode";
}
