namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request to play or stop a sound. If the specified sound is currently playing,
/// this request will stop the playback; otherwise, it will start playing the sound.
/// </summary>
internal class TriggerSoundRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "triggerSound";

		/// <summary>
		/// Gets or sets the identifier of the sound.
		/// </summary>
		public required string Id { get; set; }
}
