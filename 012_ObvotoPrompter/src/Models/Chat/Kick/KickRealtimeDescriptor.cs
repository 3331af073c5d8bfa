/*
 * Composes the request from two nested records, which System.Text.Json writes as an object with
 * client and capabilities keys.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// JSON body sent when asking Kick for realtime connection details.
/// </summary>
internal sealed record KickRealtimeDescriptorRequest(
    [property: JsonPropertyName("client")] KickRealtimeClient Client,
    [property: JsonPropertyName("capabilities")] KickRealtimeCapabilities Capabilities
);

/// <summary>
/// Id and Type are plain strings with no validation here.
/// </summary>
internal sealed record KickRealtimeClient(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("type")] string Type
);

internal sealed record KickRealtimeCapabilities(
    [property: JsonPropertyName("accepted_providers")] KickRealtimeProvider[] AcceptedProviders
);
