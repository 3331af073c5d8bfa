using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a partial update of a sound, as delivered by Wave Link in a
/// <c>soundChanged</c> notification. Every property except <see cref="Id"/> is optional:
/// unlike a regular property, each one reports whether it was present and explicitly
/// <c>null</c> in the JSON. Wave Link uses that distinction (e.g. <c>{"imgData": null}</c>
/// drops the sound's image) and the plugin preserves it.
/// </summary>
[JsonConverter(typeof(SoundChangedNotificationConverter))]
internal class SoundChangedNotification
{
		/// <summary>
		/// The method identifier for this notification.
		/// </summary>
		internal const string Method = "soundChanged";

		/// <summary>
		/// Gets the unique identifier of the sound this update applies to.
		/// </summary>
		public required string Id { get; init; }

		/// <summary>
		/// Gets or sets the new display name, or null if absent from the notification.
		/// </summary>
		public string? FriendlyName { get; set; }

		/// <summary>
		/// Gets or sets whether the sound is playing, or null if absent from the notification.
		/// </summary>
		public bool? IsPlaying { get; set; }

		/// <summary>
		/// Gets or sets the playback progress, or null if absent from the notification.
		/// </summary>
		public double? Progress { get; set; }

		/// <summary>
		/// Gets or sets the sound image, or null if absent or explicitly removed by Wave Link.
		/// </summary>
		public SoundImage? Image { get; set; }

		/// <summary>
		/// Gets the category the sound was moved to, or null if it was removed from its category
		/// or absent from the notification. Check <see cref="HasCategoryId"/> to tell absent
		/// apart from removed.
		/// </summary>
		public string? CategoryId { get; private set; }

		/// <summary>
		/// Gets a value indicating whether the notification carried a <c>categoryId</c> key —
		/// including an explicit <c>null</c>, which Wave Link sends when users move a sound
		/// into or out of a category.
		/// </summary>
		public bool HasCategoryId { get; private set; }

		/// <summary>
		/// Records the <c>categoryId</c> key, including an explicit <c>null</c>.
		/// </summary>
		public void SetCategoryId(string? categoryId)
		{
				// A null here still counts as present: it means the sound left its category. That
				// differs from the key never being set.
				CategoryId = categoryId;
				// Only this method sets the flag, so assigning CategoryId alone could never mark
				// the key as present.
				HasCategoryId = true;
		}

		/// <summary>
		/// Gets a value indicating whether the notification contains any supported change.
		/// </summary>
		public bool HasChanges =>
		   FriendlyName is not null ||
		   IsPlaying.HasValue ||
		   Progress.HasValue ||
		   Image is not null ||
		   HasCategoryId;
}

/// <summary>
/// Converts <see cref="SoundChangedNotification"/> while preserving whether optional values
/// were absent from the JSON payload or explicitly sent as <c>null</c>.
/// </summary>
internal sealed class SoundChangedNotificationConverter : JsonConverter<SoundChangedNotification>
{
		public override SoundChangedNotification Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
				// soundChanged is only ever written; reads fail loudly rather than return a
				// partially-populated instance.
				throw new NotSupportedException("soundChanged is only sent, never received.");
		}

		/// <summary>
		/// Keys are written literally in camelCase; a custom converter is not subject to the
		/// context's naming policy or null-ignore rule. Any new property must be added here by
		/// hand.
		/// </summary>
		public override void Write(Utf8JsonWriter writer, SoundChangedNotification value, JsonSerializerOptions options)
		{
				writer.WriteStartObject();
				writer.WriteString("id", value.Id);

				if (value.FriendlyName is not null)
				{
						writer.WriteString("friendlyName", value.FriendlyName);
				}

				// The key is written whenever it was recorded. When CategoryId is null,
				// WriteString emits a JSON null, so {"categoryId": null} tells the receiver to
				// remove the category. Leaving the key out would mean "unchanged".
				if (value.HasCategoryId)
				{
						writer.WriteString("categoryId", value.CategoryId);
				}

				// A null image is never written, so this path only ever adds or replaces an image.
				if (value.Image is not null)
				{
						writer.WriteStartObject("image");
						writer.WriteString("imgData", value.Image.ImgData);
						writer.WriteBoolean("isUserImage", value.Image.IsUserImage);
						writer.WriteEndObject();
				}

				// Pattern matching writes the field only when it has a value. A present false is
				// still written, so stopping playback is reported.
				if (value.IsPlaying is bool isPlaying)
				{
						writer.WriteBoolean("isPlaying", isPlaying);
				}

				if (value.Progress is double progress)
				{
						writer.WriteNumber("progress", progress);
				}

				writer.WriteEndObject();
		}
}
