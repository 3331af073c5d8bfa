/*
 * Holds saved content text and an integer hash under the JSON property names "content" and "hash".
 */
namespace Obvoto.Prompter.Editor
{
    using System.Text.Json.Serialization;

    public record ContentSavedNotification([property: JsonPropertyName("content")] string Content, [property: JsonPropertyName("hash")] int Hash);
}
