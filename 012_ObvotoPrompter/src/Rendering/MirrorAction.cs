/*
 * Maps each mirror action to the upper-case string it has in JSON; Invalid sets the start value,
 * so MirrorScroll is 0 and MirrorChatMessageClick is 3.
 */
using System.Text.Json.Serialization;
using Obvoto.Prompter.Datatypes;

namespace Obvoto.Prompter.Rendering;

[JsonConverter(typeof(JsonStringEnumConverter<MirrorAction>))]
public enum MirrorAction
{
    Invalid = -1,

    [JsonStringEnumMemberName("MIRROR_SCROLL")]
    MirrorScroll,
    
    [JsonStringEnumMemberName("MIRROR_SEEK_TO_WORD")]
    MirrorSeekToWord,

    [JsonStringEnumMemberName("MIRROR_CHAT_SCROLL_TO")]
    MirrorChatScrollTo,

    [JsonStringEnumMemberName("MIRROR_CHAT_MESSAGE_CLICK")]
    MirrorChatMessageClick
}
