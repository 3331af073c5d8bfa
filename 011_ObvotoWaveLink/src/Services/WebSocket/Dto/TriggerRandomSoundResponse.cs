namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents the response from a triggerRandomSound request.
/// </summary>
internal class TriggerRandomSoundResponse
{
		/// <summary>
		/// Gets or sets the identifier of the sound that will be played.
		/// </summary>
		public required string Id { get; set; }
}
