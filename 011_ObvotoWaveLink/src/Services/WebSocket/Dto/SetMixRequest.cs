namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request message to set mix settings.
/// </summary>
internal class SetMixRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "setMix";

		/// <summary>
		/// Gets or sets the unique identifier of the config.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the new level for the mix.
		/// </summary>
		public float? Level { get; set; }

		/// <summary>
		/// Gets or sets the new mute state for the mix.
		/// </summary>
		public bool? IsMuted { get; set; }
}

/// <summary>
/// Represents the response from a setMix request.
/// </summary>
internal class SetMixResponse : SetMixRequest;
