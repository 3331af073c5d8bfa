using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering
{
    /// <summary>
    /// GIF metadata carried by a <see cref="PrompterChatFragmentType.Gif"/> fragment.
    /// </summary>
    /// <param name="Id">GIF identifier.</param>
    /// <param name="Url">URL of the GIF image.</param>
    public record PrompterChatGifData(
        [property: JsonPropertyName("id")] string Id,
        [property: JsonPropertyName("url")] string Url);
}
