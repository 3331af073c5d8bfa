/*
 * Describes one chat emote by id, emote set, owner and formats as an immutable record with
 * camelCase JSON names.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record PrompterChatEmoteData(
	string Id,
	string EmoteSetId,
	string OwnerId,
	string[] Format
)
{
	[JsonPropertyName("id")]
	public string Id { get; init; } = Id;

	[JsonPropertyName("emoteSetId")]
	public string EmoteSetId { get; init; } = EmoteSetId;

	[JsonPropertyName("ownerId")]
	public string OwnerId { get; init; } = OwnerId;

	/// <summary>
	/// Being an array, Format's elements can still be changed in place despite init.
	/// </summary>
	[JsonPropertyName("format")]
	public string[] Format { get; init; } = Format;
}
