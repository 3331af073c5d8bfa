namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

using System.Text.Json.Serialization;

/// <summary>
/// Twitch EventSub cheer object. Published by Twitch, do not modify.
/// </summary>
internal sealed record TwitchChatCheer(
    [property: JsonPropertyName("bits")] int Bits);
