namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents the response from a getRemoteMixers request.
/// </summary>
internal class GetRemoteMixersResponse
{
		/// <summary>
		/// Notification identifier Wave Link sends each time the set of remote mixers changes (a
		/// remote mixer connects or disconnects).
		/// </summary>
		internal const string NotificationRemoteMixersChanged = "remoteMixersChanged";

		/// <summary>
		/// Gets or sets the complete collection of remote mixers.
		/// </summary>
		public required RemoteMixerConfig[] RemoteMixers { get; set; }
}

/// <summary>
/// Represents a remote mixer configuration received from Wave Link.
/// </summary>
internal class RemoteMixerConfig
{
		/// <summary>
		/// Gets or sets the unique identifier of the remote mixer.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the name of the remote mixer.
		/// </summary>
		public required string Name { get; set; }

		/// <summary>
		/// Gets or sets the collection of channels.
		/// </summary>
		public required ChannelConfig[] Channels { get; set; }

		/// <summary>
		/// Gets or sets the collection of mixes.
		/// </summary>
		public required MixConfig[] Mixes { get; set; }
}
