namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request message to get input devices.
/// </summary>
internal class GetInputDevicesRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "getInputDevices";
}
