/*
 * Converts Twitch fragment type names to and from the enum. Read maps five names to their members
 * and any other name, including JSON null, to Unknown. Write does the reverse and writes "unknown"
 * for Unknown, which Read again reads as Unknown.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Reads a fragment type by its wire name; a name Twitch adds later reads as Unknown instead of
/// failing the whole message.
/// </summary>
internal sealed class TwitchChatFragmentTypeConverter : JsonConverter<TwitchChatFragmentType>
{
    /// <summary>
    /// GetString returns null for a JSON null, which then reads as Unknown. For a token that is
    /// neither a string nor null, GetString throws.
    /// </summary>
    public override TwitchChatFragmentType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        reader.GetString() switch
        {
            "text" => TwitchChatFragmentType.Text,
            "cheermote" => TwitchChatFragmentType.Cheermote,
            "emote" => TwitchChatFragmentType.Emote,
            "mention" => TwitchChatFragmentType.Mention,
            "gif" => TwitchChatFragmentType.Gif,
            _ => TwitchChatFragmentType.Unknown,
        };

    /// <summary>
    /// Any enum value without a case here, Unknown included, is written as "unknown".
    /// </summary>
    public override void Write(Utf8JsonWriter writer, TwitchChatFragmentType value, JsonSerializerOptions options) =>
        writer.WriteStringValue(value switch
        {
            TwitchChatFragmentType.Text => "text",
            TwitchChatFragmentType.Cheermote => "cheermote",
            TwitchChatFragmentType.Emote => "emote",
            TwitchChatFragmentType.Mention => "mention",
            TwitchChatFragmentType.Gif => "gif",
            _ => "unknown",
        });
}
