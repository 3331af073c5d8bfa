using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering
{
    /// <summary>
    /// Emote metadata carried by an <see cref="PrompterChatFragmentType.Emote"/> fragment.
    /// </summary>
    /// <param name="Id">Emote identifier.</param>
    /// <param name="EmoteSetId">Identifier of the emote set the emote belongs to.</param>
    /// <param name="OwnerId">Identifier of the user who owns the emote.</param>
    /// <param name="Format">Available image formats for the emote (e.g. <c>["static", "animated"]</c>).</param>
    public record PrompterChatEmoteData(
        [property: JsonPropertyName("id")] string Id,
        [property: JsonPropertyName("emoteSetId")] string EmoteSetId,
        [property: JsonPropertyName("ownerId")] string OwnerId,
        [property: JsonPropertyName("format")] string[] Format);
}
