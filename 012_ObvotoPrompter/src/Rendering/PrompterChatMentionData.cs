using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering
{
    /// <summary>
    /// User-mention metadata carried by a <see cref="PrompterChatFragmentType.Mention"/> fragment.
    /// </summary>
    /// <param name="UserId">Identifier of the mentioned user.</param>
    /// <param name="UserName">Display name of the mentioned user.</param>
    /// <param name="UserLogin">Login/username of the mentioned user.</param>
    public record PrompterChatMentionData(
        [property: JsonPropertyName("userId")] string UserId,
        [property: JsonPropertyName("userName")] string UserName,
        [property: JsonPropertyName("userLogin")] string UserLogin);
}
