namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request message to set plugin info.
/// </summary>
internal class SetPluginInfoRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "setPluginInfo";

		/// <summary>
		/// Gets or sets the collection of connected device types.
		/// </summary>
		public required SdDeviceType[] ConnectedDevices { get; set; }
}

/// <summary>
/// Represents the response from a setPluginInfo request.
/// </summary>
internal class SetPluginInfoResponse;
