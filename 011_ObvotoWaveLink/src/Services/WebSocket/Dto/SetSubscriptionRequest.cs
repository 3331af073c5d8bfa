namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request message to set subscription for a feature.
/// </summary>
internal class SetSubscriptionRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "setSubscription";

		/// <summary>
		/// Gets or sets the level meter subscription configuration.
		/// </summary>
		public LevelMeterSubscriptionConfig? LevelMeterChanged { get; set; }

		/// <summary>
		/// Gets or sets the focused app subscription configuration.
		/// </summary>
		public FocusedAppSubscriptionConfig? FocusedAppChanged { get; set; }
}

/// <summary>
/// Represents the level meter subscription configuration.
/// </summary>
internal class LevelMeterSubscriptionConfig
{
		/// <summary>
		/// Type value for input devices.
		/// </summary>
		internal const string TypeInput = "input";

		/// <summary>
		/// Type value for output devices.
		/// </summary>
		internal const string TypeOutput = "output";

		/// <summary>
		/// Type value for channels.
		/// </summary>
		internal const string TypeChannel = "channel";

		/// <summary>
		/// Type value for mixes.
		/// </summary>
		internal const string TypeMix = "mix";

		/// <summary>
		/// Gets or sets the unique identifier.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the sub-unit identifier (e.g., input config ID or output ID).
		/// </summary>
		public string? SubId { get; set; }

		/// <summary>
		/// Gets or sets the type of device to monitor ("input", "output", "channel", or "mix").
		/// </summary>
		public required string Type { get; set; }

		/// <summary>
		/// Gets or sets whether subscription to the meter updates is enabled or not.
		/// Just like with other subscriptions, the plugin doesn't need to explicitly unsubscribe, and it should not take the existing profile's parameters into consideration when plugging in to a new Wave Link profile.
		/// When you profile switch, the LevelMeter stops working until you set subscription again.
		/// </summary>
		public required bool IsEnabled { get; set; }
}

/// <summary>
/// Represents the focused app subscription configuration.
/// </summary>
internal class FocusedAppSubscriptionConfig
{
		/// <summary>
		/// Gets or sets whether subscription to the focused app updates is enabled or not.
		/// </summary>
		public required bool IsEnabled { get; set; }
}

/// <summary>
/// Represents the response from a setSubscription request.
/// </summary>
internal class SetSubscriptionResponse : SetSubscriptionRequest;
