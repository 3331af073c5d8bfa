namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request message to set input device settings.
/// </summary>
internal class SetInputDeviceRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "setInputDevice";

		/// <summary>
		/// Gets or sets the unique identifier of the input device.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the collection of input configurations to update.
		/// </summary>
		public required InputConfigUpdate[] Inputs { get; set; }
}

/// <summary>
/// Represents a partial input configuration update.
/// </summary>
internal class InputConfigUpdate
{
		/// <summary>
		/// Gets or sets the identifier of the input config to update.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the new gain settings for this input config.
		/// </summary>
		public Gain? Gain { get; set; }

		/// <summary>
		/// Gets or sets the new mute state for this input config.
		/// </summary>
		public bool? IsMuted { get; set; }

		/// <summary>
		/// Gets or sets the new gain lock state for this input config.
		/// </summary>
		public bool? IsGainLockOn { get; set; }

		/// <summary>
		/// Gets or sets the new microphone post-cut mix settings for this input.
		/// </summary>
		public MicPcMix? MicPcMix { get; set; }

		/// <summary>
		/// Gets or sets the collection of voice effects to update.
		/// </summary>
		public EffectUpdate[]? Effects { get; set; }

		/// <summary>
		/// Gets or sets the collection of DSP effects to update.
		/// </summary>
		public EffectUpdate[]? DspEffects { get; set; }
}

/// <summary>
/// Represents the response from a setInputDevice request.
/// </summary>
internal class SetInputDeviceResponse : SetInputDeviceRequest;
