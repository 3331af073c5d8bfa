using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Represents an incoming chat message from a supported provider, providing a unified abstraction for chat message
/// data.
/// </summary>
[JsonPolymorphic(TypeDiscriminatorPropertyName = "provider")]
[JsonDerivedType(typeof(PrompterTwitchChatMessage), "twitch")]
[JsonDerivedType(typeof(PrompterYouTubeChatMessage), "youtube")]
[JsonDerivedType(typeof(PrompterKickChatMessage), "kick")]
public abstract record PrompterIncomingChatMessage;
