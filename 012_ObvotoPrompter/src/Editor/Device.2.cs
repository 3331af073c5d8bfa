/*
 * Describes a device by an id and a name, mapped to the lowercase JSON properties "id" and "name".
 */
namespace Obvoto.Prompter.Editor
{
    using System.Text.Json.Serialization;

    public record Device(
        [property: JsonPropertyName("id")] string Id,
        [property: JsonPropertyName("name")] string Name
    );
}
