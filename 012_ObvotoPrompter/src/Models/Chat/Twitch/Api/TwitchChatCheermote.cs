using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Detailed information about a Cheermote.
/// If a Cheermote is present, this indicates that bits have been cheered.
/// See: https://dev.twitch.tv/docs/irc/tags#cheermote-information
/// </summary>
internal sealed record TwitchChatCheermote(
    [property: JsonPropertyName("prefix")] string Prefix,
    [property: JsonPropertyName("bits")] int Bits,
    [property: JsonPropertyName("tier")] int Tier
);
