using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a sound available in Wave Link.
/// </summary>
internal class SoundConfig
{
		/// <summary>
		/// Gets or sets the unique identifier of the sound.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the display name of the sound.
		/// </summary>
		public required string FriendlyName { get; set; }

		/// <summary>
		/// Gets the category of the sound, or null if it is not part of any category.
		/// </summary>
		[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
		public required string? CategoryId { get; set; }

		/// <summary>
		/// Gets or sets the image of the sound, or null if no image.
		/// </summary>
		public SoundImage? Image { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this sound is currently playing.
		/// </summary>
		public required bool IsPlaying { get; set; }

		/// <summary>
		/// Gets or sets the progress of the sound playback (0.0 to 1.0), or null if not playing.
		/// </summary>
		public double? Progress { get; set; }
}

/// <summary>
/// Represents an image associated with a sound.
/// </summary>
internal class SoundImage
{
		/// <summary>
		/// Gets or sets the Base64-encoded PNG image data.
		/// </summary>
		public required string ImgData { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the image is a user-uploaded image.
		/// </summary>
		public required bool IsUserImage { get; set; }
}

/// <summary>
/// Represents the response from a getSounds request.
/// </summary>
internal class GetSoundsResponse
{
		/// <summary>
		/// Notification identifier Wave Link sends each time the set of sounds or their playback
		/// state changes. Also sent once as the initial response to a <c>getSounds</c> request.
		/// </summary>
		internal const string NotificationSoundsChanged = "soundsChanged";

		/// <summary>
		/// Gets or sets the collection of sounds.
		/// </summary>
		public required SoundConfig[] Sounds { get; set; }
}
