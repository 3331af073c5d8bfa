namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents the response from a getMixes request.
/// </summary>
internal class GetMixesResponse
{
		/// <summary>
		/// Notification identifier Wave Link sends each time the set of mixes changes (a mix is
		/// added or removed). Also sent once as the initial response to a <c>getMixes</c> request.
		/// </summary>
		internal const string NotificationMixesChanged = "mixesChanged";

		/// <summary>
		/// Notification identifier Wave Link sends when an individual mix's settings change — for
		/// example its level or name — including the change triggered by our own
		/// <c>setMix</c> request.
		/// </summary>
		internal const string NotificationMixChanged = "mixChanged";

		/// <summary>
		/// Gets or sets the collection of mixes.
		/// </summary>
		public required MixConfig[] Mixes { get; set; }
}

/// <summary>
/// Represents a mix configuration.
/// </summary>
internal class MixConfig
{
		/// <summary>
		/// Gets or sets the unique identifier of the config.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the name of the config.
		/// </summary>
		public required string Name { get; set; }

		/// <summary>
		/// Gets or sets the level of the mix.
		/// </summary>
		public float? Level { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the mix is muted.
		/// </summary>
		public bool? IsMuted { get; set; }

		/// <summary>
		/// Gets or sets the image representation of the mix.
		/// </summary>
		public MixImage? Image { get; set; }
}

/// <summary>
/// Represents the image representation of a mix.
/// </summary>
internal class MixImage
{
		/// <summary>
		/// Gets or sets the image name (e.g., "BasicHeadphoneIcon", "BasicStreamIcon", or a path to custom image).
		/// </summary>
		public string? Name { get; set; }
}
