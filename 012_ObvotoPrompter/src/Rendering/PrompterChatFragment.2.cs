using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Represents a single rendering fragment within a chat message.
/// It can either be text or an emote image that can be loaded from a URL.
/// </summary>
/// <param name="Type">The fragment type.</param>
/// <param name="Text">The rendered text fragment.</param>
/// <param name="Emote">The rendered emote fragment.</param>
/// <param name="Cheermote">Rendering metadata for bits-enhanced emotes (text properties only).</param>
/// <param name="Mention">User mention data for rendering as bold yellow text.</param>
public record PrompterChatFragment(
	[property: JsonPropertyName("type")] PrompterChatFragmentType Type,
	[property: JsonPropertyName("text")] string? Text,
	[property: JsonPropertyName("emote")] PrompterChatEmoteData? Emote,
	[property: JsonPropertyName("cheermote")] PrompterChatCheermoteData? Cheermote,
	[property: JsonPropertyName("mention")] PrompterChatMentionData? Mention);
