namespace Obvoto.Prompter.Models.Chat;

using Obvoto.Prompter.Rendering;

/// <summary>Raised by a chat client for each event it receives.</summary>
internal abstract record ChatEvent;

/// <summary>A chat message was received.</summary>
internal sealed record ChatMessageEvent(PrompterIncomingChatMessage Message) : ChatEvent;

/// <summary>A specific message was removed — by message id or bulk (user ban / timeout).</summary>
internal abstract record ChatRemoval(string SourceId) : ChatEvent;

/// <summary>One message was removed, identified by its platform message id.</summary>
internal sealed record ChatMessageRemoval(string SourceId, string MessageId) : ChatRemoval(SourceId);

/// <summary>All of a channel's messages from one user were removed (ban or timeout).</summary>
internal sealed record ChatUserMessagesRemoval(string SourceId, string UserId) : ChatRemoval(SourceId);
