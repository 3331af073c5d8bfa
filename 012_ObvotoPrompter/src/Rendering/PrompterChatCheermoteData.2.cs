/*
 * Holds one cheer emote's prefix, bit amount and tier as an immutable record serialized under
 * lowercase JSON property names.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record PrompterChatCheermoteData(
	string Prefix,
	int Bits,
	int Tier
)
{
	[JsonPropertyName("prefix")]
	public string Prefix { get;	init; } = Prefix;

	[JsonPropertyName("bits")]
	public int Bits	{ get; init; } = Bits;

	[JsonPropertyName("tier")]
	public int Tier	{ get; init; } = Tier;
}
