/*
 * Maps wire-format action type strings onto MirrorAction enum values.
 */
namespace Obvoto.Prompter.Rendering;

public static class MirrorActionExtensions
{
    public static MirrorAction Convert(string type)
    {
        // Matching is exact and case-sensitive, so "mirror_scroll", an empty string or null all
        // fall to MirrorAction.Invalid instead of throwing.
        return type switch
        {
            "MIRROR_SCROLL" => MirrorAction.MirrorScroll,
            "MIRROR_SEEK_TO_WORD" => MirrorAction.MirrorSeekToWord,
            "MIRROR_CHAT_SCROLL_TO" => MirrorAction.MirrorChatScrollTo,
            "MIRROR_CHAT_MESSAGE_CLICK" => MirrorAction.MirrorChatMessageClick,
            _ => MirrorAction.Invalid
        };
    }
}
