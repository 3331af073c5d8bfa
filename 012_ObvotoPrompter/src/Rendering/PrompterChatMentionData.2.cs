using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Represents mention data for rendering a user mention as bold yellow text.
/// </summary>
/// <param name="UserId">The user's Twitch ID.</param>
/// <param name="UserName">The user's display name.</param>
/// <param name="UserLogin">The user's login name.</param>
public record PrompterChatMentionData(
	[property: JsonPropertyName("userId")] string UserId,
	[property: JsonPropertyName("userName")] string UserName,
	[property: JsonPropertyName("userLogin")] string UserLogin);
