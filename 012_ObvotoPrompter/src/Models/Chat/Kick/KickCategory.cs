/*
 * Maps the JSON category object nested in a Kick channel payload onto a record.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Kick;

internal sealed record KickCategory(
    [property: JsonPropertyName("id")] int Id,
    [property: JsonPropertyName("name")] string Name,
    [property: JsonPropertyName("thumbnail")] string Thumbnail
);
