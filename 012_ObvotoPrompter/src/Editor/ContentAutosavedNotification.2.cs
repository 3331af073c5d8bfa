/*
 * Holds editor content text and an integer hash, mapped by System.Text.Json to the properties
 * "content" and "hash".
 */
namespace Obvoto.Prompter.Editor
{
    using System.Text.Json.Serialization;

    public record ContentAutosavedNotification(
        [property: JsonPropertyName("content")] string Content,
        [property: JsonPropertyName("hash")] int Hash
);
}
