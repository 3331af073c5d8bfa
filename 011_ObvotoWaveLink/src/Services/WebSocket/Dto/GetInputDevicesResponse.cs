namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents the response from a getInputDevices request.
/// </summary>
internal class GetInputDevicesResponse
{
		/// <summary>
		/// Notification identifier Wave Link sends each time the set of input devices changes (a
		/// device appears or leaves). Also sent once as the initial response to a <c>getInputDevices</c>
		/// request.
		/// </summary>
		internal const string NotificationDevicesChanged = "inputDevicesChanged";

		/// <summary>
		/// Notification identifier Wave Link sends when an individual input device's settings
		/// change — for example when its (gain-lock) mute is toggled from Wave Link, including the
		/// toggle triggered by our own <c>setInputDevice</c> request.
		/// </summary>
		internal const string NotificationDeviceChanged = "inputDeviceChanged";

		/// <summary>
		/// Gets or sets the collection of input devices.
		/// </summary>
		public required InputDeviceConfig[] InputDevices { get; set; }
}

/// <summary>
/// Represents an input device configuration.
/// </summary>
internal class InputDeviceConfig
{
		/// <summary>
		/// Gets or sets the unique identifier of the input device.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the name of the input device.
		/// </summary>
		public required string Name { get; set; }

		/// <summary>
		/// Gets or sets the device type (e.g., "xlr").
		/// </summary>
		public required string DeviceType { get; set; }

		/// <summary>
		/// Gets or sets the collection of input configurations for this device.
		/// </summary>
		public required InputConfig[] Inputs { get; set; }
}

/// <summary>
/// Represents an input configuration containing identification, routing, and audio properties.
/// </summary>
internal class InputConfig
{
		/// <summary>
		/// Gets or sets the plugin-assigned identifier for this input config.
		/// </summary>
		public string? Id { get; set; }

		/// <summary>
		/// Gets or sets the display name of this input config.
		/// </summary>
		public string? Name { get; set; }

		/// <summary>
		/// Gets or sets the gain settings for this input config.
		/// </summary>
		public Gain? Gain { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the input config is muted.
		/// </summary>
		public bool? IsMuted { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether gain lock is enabled.
		/// </summary>
		public bool? IsGainLockOn { get; set; }

		/// <summary>
		/// Gets or sets the microphone post-cut mix settings for this input.
		/// </summary>
		public MicPcMix? MicPcMix { get; set; }

		/// <summary>
		/// Gets or sets the collection of voice effects for this input config.
		/// </summary>
		public Effect[]? Effects { get; set; }

		/// <summary>
		/// Gets or sets the collection of DSP effects for this input config.
		/// </summary>
		public DspEffect[]? DspEffects { get; set; }
}

/// <summary>
/// Represents gain configuration for an input.
/// </summary>
internal class Gain
{
		/// <summary>
		/// Gets or sets the current gain value.
		/// </summary>
		public required float Value { get; set; }

		/// <summary>
		/// Gets or sets the minimum allowed gain value.
		/// </summary>
		public int? Min { get; set; }

		/// <summary>
		/// Gets or sets the maximum allowed gain value.
		/// </summary>
		public int? Max { get; set; }

		/// <summary>
		/// Gets or sets the unit of measurement for the gain (e.g., "dB").
		/// </summary>
		public string? Unit { get; set; }

		/// <summary>
		/// Gets or sets the lookup table for converting gain values to dB.
		/// </summary>
		public List<float[]>? LookUpTable { get; set; }
}

/// <summary>
/// Represents the microphone post-cut mix configuration for an input.
/// </summary>
internal class MicPcMix
{
		/// <summary>
		/// Gets or sets the current mix value.
		/// </summary>
		public required float Value { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the mix value is inverted.
		/// </summary>
		public bool? IsInverted { get; set; }

		/// <summary>
		/// Gets or sets the step size for adjusting the mix value.
		/// </summary>
		public float? StepSize { get; set; }
}
