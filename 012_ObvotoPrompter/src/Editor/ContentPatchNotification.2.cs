/*
 * Pairs an integer hash with content text, mapped by System.Text.Json to the properties "hash" and
 * "content".
 */
namespace Obvoto.Prompter.Editor
{
    using System.Text.Json.Serialization;

    public record ContentPatchNotification(
        [property: JsonPropertyName("hash")] int Hash,
        [property: JsonPropertyName("content")] string Content
    );
}
