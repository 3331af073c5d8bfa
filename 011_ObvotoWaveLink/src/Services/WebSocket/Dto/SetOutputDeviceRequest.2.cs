namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request message to set output device settings.
/// </summary>
internal class SetOutputDeviceRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "setOutputDevice";

		/// <summary>
		/// Gets or sets the main output configuration to update.
		/// </summary>
		public MainOutput? MainOutput { get; set; }

		/// <summary>
		/// Gets or sets the output device to update.
		/// </summary>
		public OutputDeviceUpdate? OutputDevice { get; set; }
}

/// <summary>
/// Represents a partial output device update.
/// </summary>
internal class OutputDeviceUpdate
{
		/// <summary>
		/// Gets or sets the unique identifier of the output device.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the output configurations to update.
		/// </summary>
		public required OutputConfigUpdate[] Outputs { get; set; }
}

/// <summary>
/// Represents a partial output configuration update.
/// </summary>
internal class OutputConfigUpdate
{
		/// <summary>
		/// Gets or sets the identifier of the output config to update.
		/// </summary>
		public string? Id { get; set; }

		/// <summary>
		/// Gets or sets the new mute state for this output config.
		/// </summary>
		public bool? IsMuted { get; set; }

		/// <summary>
		/// Gets or sets the new level for this output config.
		/// </summary>
		public float? Level { get; set; }

		/// <summary>
		/// Gets or sets the mix ID to update for this output.
		/// </summary>
		public string? MixId { get; set; }
}

/// <summary>
/// Represents the response from a setOutputDevice request.
/// </summary>
internal class SetOutputDeviceResponse : SetOutputDeviceRequest;
