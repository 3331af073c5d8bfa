namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents the response from a getOutputDevices request.
/// </summary>
internal class GetOutputDevicesResponse
{
		/// <summary>
		/// Notification identifier Wave Link sends each time the set of output devices changes (a
		/// device appears or leaves). Also sent once as the initial response to a <c>getOutputDevices</c>
		/// request.
		/// </summary>
		internal const string NotificationDevicesChanged = "outputDevicesChanged";

		/// <summary>
		/// Notification identifier Wave Link sends when an individual output device's settings
		/// change — for example when its mute toggles from Wave Link, including the toggle
		/// triggered by our own <c>setOutputDevice</c> request.
		/// </summary>
		internal const string NotificationDeviceChanged = "outputDeviceChanged";

		/// <summary>
		/// Gets or sets the main output configuration.
		/// </summary>
		public MainOutput? MainOutput { get; set; }

		/// <summary>
		/// Gets or sets the collection of output devices.
		/// </summary>
		public required OutputDeviceConfig[] OutputDevices { get; set; }
}

/// <summary>
/// Represents the main output configuration.
/// </summary>
internal class MainOutput
{
		/// <summary>
		/// Gets or sets the output device ID.
		/// </summary>
		public required string OutputDeviceId { get; set; }

		/// <summary>
		/// Gets or sets the output ID.
		/// </summary>
		public string? OutputId { get; set; }
}

/// <summary>
/// Represents an output device configuration.
/// </summary>
internal class OutputDeviceConfig
{
		/// <summary>
		/// Gets or sets the unique identifier of the output device.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the name of the output device.
		/// </summary>
		public required string Name { get; set; }

		/// <summary>
		/// Gets or sets the device type (e.g., "headphones").
		/// </summary>
		public required string DeviceType { get; set; }

		/// <summary>
		/// Gets or sets the collection of output configurations for this device.
		/// </summary>
		public required OutputConfig[] Outputs { get; set; }
}

/// <summary>
/// Represents an output configuration.
/// </summary>
internal class OutputConfig
{
		/// <summary>
		/// Gets or sets the plugin-assigned identifier for this output config.
		/// </summary>
		public string? Id { get; set; }

		/// <summary>
		/// Gets or sets the display name of this output config.
		/// </summary>
		public string? Name { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the output is muted.
		/// </summary>
		public required bool? IsMuted { get; set; }

		/// <summary>
		/// Gets or sets the level of the output.
		/// </summary>
		public required float? Level { get; set; }

		/// <summary>
		/// Gets or sets the mix ID for this output.
		/// </summary>
		public string? MixId { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this output supports muting.
		/// </summary>
		public bool? SupportsMute { get; set; }
}
