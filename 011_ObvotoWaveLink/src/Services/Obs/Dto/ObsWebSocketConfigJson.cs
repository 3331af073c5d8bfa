/*
 * Maps the snake_case keys of obs-websocket's config file onto properties; any key absent from the
 * file reads as false or 0.
 */
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.Obs.Dto;

/// <summary>The obs-websocket plug-in's config.json (server_enabled, server_port, auth_required).</summary>
internal class ObsWebSocketConfigJson
{
    [JsonPropertyName("server_enabled")]
    public bool ServerEnabled { get; set; }

    [JsonPropertyName("server_port")]
    public int ServerPort { get; set; }

    [JsonPropertyName("auth_required")]
    public bool AuthRequired { get; set; }
}
