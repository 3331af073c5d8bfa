/*
 * Converts YouTube live chat protobuf data into the app's chat models: removal notices and author
 * badges. ToChatRemoval maps moderation events to either a single-message removal or a removal of
 * every message from a banned channel, returning null for anything else; ToPrompterChatBadges
 * turns author flags into localized badges.
 */
using Obvoto.Prompter.Models.Chat.YouTube.Protos;
using Obvoto.Prompter.Rendering;
using Obvoto.BaseClasses.WinUI.Localization;
using System;

namespace Obvoto.Prompter.Models.Chat.YouTube;
internal static class YouTubeLiveChatMessageExtension
{
    internal static ChatRemoval? ToChatRemoval(this LiveChatMessage msg, string sourceId)
    {
        var snippet = msg.Snippet;
        if (snippet is null)
        {
            return null;
        }

        // Each case also requires its id field to be set; for example, a MessageDeletedEvent
        // without DeletedMessageId falls to the default and yields null, as do ordinary text
        // messages.
        return snippet.Type switch
        {
            LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.Tombstone
                when msg.HasId => new ChatMessageRemoval(sourceId, msg.Id),
            LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.MessageDeletedEvent
                when snippet.MessageDeletedDetails is { HasDeletedMessageId: true } details
                => new ChatMessageRemoval(sourceId, details.DeletedMessageId),
            LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.MessageRetractedEvent
                when snippet.MessageRetractedDetails is { HasRetractedMessageId: true } details
                => new ChatMessageRemoval(sourceId, details.RetractedMessageId),
            LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.UserBannedEvent
                when snippet.UserBannedDetails?.BannedUserDetails is { HasChannelId: true } details
                => new ChatUserMessagesRemoval(sourceId, details.ChannelId),
            _ => null,
        };
    }
}

internal static class YouTubeAuthorDetailsExtension
{
    internal static PrompterChatBadge[] ToPrompterChatBadges(this LiveChatMessageAuthorDetails authorDetails, ILocalizationManager localization)
    {
        // The capacity of 4 matches the four flags checked. Badges follow the order owner,
        // moderator, member, verified, so a verified owner gets [owner, verified].
        var badges = new System.Collections.Generic.List<PrompterChatBadge>(4);

        if (authorDetails.IsChatOwner)     badges.Add(new PrompterChatBadge("owner",     localization.Get("Chat_Badge_Owner")));
        if (authorDetails.IsChatModerator) badges.Add(new PrompterChatBadge("moderator", localization.Get("Chat_Badge_Moderator")));
        if (authorDetails.IsChatSponsor)   badges.Add(new PrompterChatBadge("member",    localization.Get("Chat_Badge_Member")));
        if (authorDetails.IsVerified)      badges.Add(new PrompterChatBadge("verified",  localization.Get("Chat_Badge_Verified")));

        return [.. badges];
    }
}
