namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a level meter changed notification received from the Wave Link app.
/// </summary>
internal class LevelMeterChangedNotification
{
		/// <summary>
		/// The method identifier for this notification.
		/// </summary>
		internal const string Method = "levelMeterChanged";

		/// <summary>
		/// Gets or sets the level meter data for input devices.
		/// </summary>
		public LevelMeter[]? InputDevices { get; set; }

		/// <summary>
		/// Gets or sets the level meter data for output devices.
		/// </summary>
		public LevelMeter[]? OutputDevices { get; set; }

		/// <summary>
		/// Gets or sets the level meter data for mixes.
		/// </summary>
		public LevelMeter[]? Mixes { get; set; }

		/// <summary>
		/// Gets or sets the level meter data for channels.
		/// </summary>
		public LevelMeter[]? Channels { get; set; }
}

/// <summary>
/// Represents level meter data for a device.
/// </summary>
internal class LevelMeter
{
		/// <summary>
		/// Gets or sets the unique identifier.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the sub-unit identifier (e.g., input config ID or output ID).
		/// </summary>
		public string? SubId { get; set; }

		/// <summary>
		/// Gets or sets the left channel level as a percentage (0.0 to 1.0).
		/// </summary>
		public required float LevelLeftPercentage { get; set; }

		/// <summary>
		/// Gets or sets the right channel level as a percentage (0.0 to 1.0).
		/// </summary>
		public required float LevelRightPercentage { get; set; }
}
