/*
 * Two shapes for chat state: a full snapshot of connections with their broadcasts, and a patch.
 * The patch names connections and broadcasts by id and carries only the flags to change.
 */
using System.Collections.Generic;

namespace Obvoto.Studio.Services.WebSocket.Dto;

internal class ChatInformationResponse
{
    public required IReadOnlyList<ChatConnectionInformation> Connections { get; set; }
}

internal class ChatConnectionInformation
{
    public required string ConnectionId { get; set; }
    public required string Platform { get; set; }
    public required string DisplayName { get; set; }
    public required bool IsLive { get; set; }
    public required int ViewerCount { get; set; }
    public required bool IsEnabled { get; set; }
    public required IReadOnlyList<ChatBroadcastInformation> Broadcasts { get; set; }
}

internal class ChatBroadcastInformation
{
    public required string BroadcastId { get; set; }
    /// <summary>
    /// Title is the only optional field in the snapshot types.
    /// </summary>
    public string? Title { get; set; }
    public required int ViewerCount { get; set; }
    public required bool IsEnabled { get; set; }
}

internal class SetChatInformationRequest
{
    public required IReadOnlyList<ChatConnectionPatch> Connections { get; set; }
}

internal class ChatConnectionPatch
{
    public required string ConnectionId { get; set; }
    /// <summary>
    /// Nullable, so a patch can omit the flag; ConnectionId is the only required field.
    /// </summary>
    public bool? IsEnabled { get; set; }
    /// <summary>
    /// Optional. Each entry names a broadcast by BroadcastId and may omit IsEnabled.
    /// </summary>
    public IReadOnlyList<ChatBroadcastPatch>? Broadcasts { get; set; }
}

internal class ChatBroadcastPatch
{
    public required string BroadcastId { get; set; }
    public bool? IsEnabled { get; set; }
}
