/*
 * Turns the chat connection view models into a JSON snapshot and applies JSON patches that switch
 * connections and broadcasts on or off. GetSnapshot maps each connection to DTOs and serializes
 * them with the source-generated context. SetPatchAsync deserializes a patch and validates both
 * the typed request and the raw JSON shape. It then runs ApplyPatch on the dispatcher. ApplyPatch
 * resolves every target and collects the assignments before running any of them, so an unknown id
 * aborts the patch before any view model changes.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Studio.Services.WebSocket.Dto;
using Microsoft.UI.Dispatching;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// Serializes and patches connected chat view models. The property owns WebSocket object members,
/// while this adapter owns the JSON-RPC object schema for the value.
/// </summary>
internal sealed class PrompterChatWebSocketAdapter
{
    /// <summary>
    /// Read by both snapshot and patch code; this class never adds or removes entries.
    /// </summary>
    private readonly IReadOnlyList<ChatConnectionViewModel> _connections;
    private readonly IDispatcherQueueWrapper _dispatcher;

    public PrompterChatWebSocketAdapter(
        IReadOnlyList<ChatConnectionViewModel> connections,
        IDispatcherQueueWrapper dispatcher)
    {
        _connections = connections;
        _dispatcher = dispatcher;
    }

    public JsonObject GetSnapshot()
    {
        var information = new ChatInformationResponse
        {
            Connections = _connections.Select(CreateConnectionSnapshot).ToList()
        };

        // AsObject requires the serialized root to be a JSON object.
        return JsonSerializer.SerializeToNode(
            information,
            DtoSerializerContext.Default.ChatInformationResponse)!.AsObject();
    }

    public async Task SetPatchAsync(JsonObject patch)
    {
        SetChatInformationRequest request;
        try
        {
            // A JSON null literal yields a null request; it is turned into a JsonException so both
            // it and malformed members surface as one ArgumentException that keeps the cause.
            request = patch.Deserialize(DtoSerializerContext.Default.SetChatInformationRequest)
                ?? throw new JsonException("The chat patch value was null.");
        }
        catch (JsonException exception)
        {
            throw new ArgumentException("The chat patch is not valid.", nameof(patch), exception);
        }

        // Validation runs before anything is queued, so a malformed patch fails without touching
        // view model state.
        ValidatePatch(patch, request);

        // Lookups and assignments run on the dispatcher because they read and write the view
        // models; unknown-id errors are thrown there and surface through the awaited task.
        await _dispatcher.EnqueueAsync(
            () => ApplyPatch(request),
            DispatcherQueuePriority.Normal);
    }

    private static ChatConnectionInformation CreateConnectionSnapshot(ChatConnectionViewModel connection)
    {
        var broadcasts = new List<ChatBroadcastInformation>();

        // For connections with broadcast support, each broadcast is listed and its title is null
        // when HasTitle is false; an offline connection without that support gets an empty list.
        if (connection.SupportsBroadcasts)
        {
            foreach (var broadcast in connection.Broadcasts)
                broadcasts.Add(CreateBroadcastSnapshot(
                    broadcast.Broadcast.BroadcastId,
                    broadcast.HasTitle ? broadcast.Title : null,
                    broadcast.ViewerCount,
                    broadcast.IsEnabled));
        }
        else if (connection.IsLive)
        {
            // A live connection without broadcast support is reported as one synthetic broadcast
            // whose id is the connection id; ApplyPatch maps that id back to the connection's
            // IsEnabled.
            broadcasts.Add(CreateBroadcastSnapshot(
                connection.ConnectionId,
                title: null,
                connection.ViewerCount,
                connection.IsEnabled));
        }

        return new ChatConnectionInformation
        {
            ConnectionId = connection.ConnectionId,
            Platform = ChatPlatformToApiValue(connection.ChatModel.Platform),
            DisplayName = connection.DisplayName,
            IsLive = connection.IsLive,
            ViewerCount = connection.ViewerCount,
            IsEnabled = connection.IsEnabled,
            Broadcasts = broadcasts
        };
    }

    private static ChatBroadcastInformation CreateBroadcastSnapshot(
        string broadcastId,
        string? title,
        int viewerCount,
        bool isEnabled) => new()
        {
            BroadcastId = broadcastId,
            Title = title,
            ViewerCount = viewerCount,
            IsEnabled = isEnabled
        };

    /// <summary>
    /// Any platform not listed throws, which makes the whole snapshot fail.
    /// </summary>
    private static string ChatPlatformToApiValue(ChatPlatform platform) => platform switch
    {
        ChatPlatform.Twitch => "twitch",
        ChatPlatform.YouTube => "youtube",
        ChatPlatform.Kick => "kick",
        _ => throw new ArgumentOutOfRangeException(nameof(platform), platform, "Unsupported chat platform.")
    };

    /// <summary>
    /// The first pass checks ids on the typed request. The raw JSON pass catches what the DTO
    /// cannot show, such as an explicit "isEnabled": null, which System.Text.Json exposes as a
    /// present member with a null node. A connection may omit isEnabled but not set it to null,
    /// while a broadcast must carry a non-null isEnabled.
    /// </summary>
    private static void ValidatePatch(JsonObject patch, SetChatInformationRequest request)
    {
        // Connections is null both when the member is missing and when it is JSON null.
        if (!patch.TryGetPropertyValue("connections", out var connectionsNode)
            || connectionsNode is not JsonArray connectionPatches
            || request.Connections is null)
        {
            throw new ArgumentException("Chat patches must contain a connections array.", nameof(patch));
        }

        foreach (var connectionPatch in request.Connections)
        {
            if (string.IsNullOrWhiteSpace(connectionPatch.ConnectionId))
                throw new ArgumentException(
                    "Chat patch member 'connectionId' must not be empty.",
                    nameof(patch));

            if (connectionPatch.Broadcasts is null)
                continue;

            foreach (var broadcastPatch in connectionPatch.Broadcasts)
            {
                if (string.IsNullOrWhiteSpace(broadcastPatch.BroadcastId))
                    throw new ArgumentException(
                        "Chat patch member 'broadcastId' must not be empty.",
                        nameof(patch));
            }
        }

        foreach (var connectionNode in connectionPatches)
        {
            if (connectionNode is not JsonObject connectionPatch)
                throw new ArgumentException("Each chat connection patch must be an object.", nameof(patch));

            if (connectionPatch.TryGetPropertyValue(
                    "isEnabled",
                    out var isEnabled)
                && isEnabled is null)
            {
                throw new ArgumentException(
                    "Chat patch member 'isEnabled' must be a boolean.",
                    nameof(patch));
            }

            if (connectionPatch.TryGetPropertyValue(
                    "broadcasts",
                    out var broadcastsNode))
            {
                if (broadcastsNode is not JsonArray broadcastPatches)
                    throw new ArgumentException("Chat broadcasts must be an array.", nameof(patch));

                foreach (var broadcastNode in broadcastPatches)
                {
                    if (broadcastNode is not JsonObject broadcastPatch)
                        throw new ArgumentException("Each chat broadcast patch must be an object.", nameof(patch));

                    // For example, {"broadcastId":"b1"} with no isEnabled is rejected here, which
                    // guarantees the IsEnabled!.Value reads in ApplyPatch.
                    if (!broadcastPatch.TryGetPropertyValue(
                            "isEnabled",
                            out var broadcastEnabled)
                        || broadcastEnabled is null)
                    {
                        throw new ArgumentException(
                            "Chat broadcast member 'isEnabled' must be a boolean.",
                            nameof(patch));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Example: with connection A present and B absent, a patch naming A then B throws on B before
    /// A's flag is assigned.
    /// </summary>
    private void ApplyPatch(SetChatInformationRequest request)
    {
        var updates = new List<Action>();

        foreach (var connectionPatch in request.Connections)
        {
            // Ids match by exact ordinal string equality, and with duplicate ids the first
            // connection wins.
            var connection = _connections.FirstOrDefault(candidate =>
                candidate.ConnectionId == connectionPatch.ConnectionId);

            if (connection is null)
                throw new ArgumentException(
                    $"Chat connection '{connectionPatch.ConnectionId}' was not found.",
                    nameof(request));

            // An omitted isEnabled leaves the connection's flag unchanged.
            if (connectionPatch.IsEnabled is { } isEnabled)
                updates.Add(() => connection.IsEnabled = isEnabled);

            if (connectionPatch.Broadcasts is null)
                continue;

            foreach (var broadcastPatch in connectionPatch.Broadcasts)
            {
                var broadcast = connection.Broadcasts.FirstOrDefault(candidate =>
                    candidate.Broadcast.BroadcastId == broadcastPatch.BroadcastId);

                if (broadcast is not null)
                {
                    updates.Add(() => broadcast.IsEnabled = broadcastPatch.IsEnabled!.Value);
                    continue;
                }

                // This fallback handles the synthetic broadcast built in CreateConnectionSnapshot
                // for live connections without broadcast support.
                if (!connection.SupportsBroadcasts
                    && connection.IsLive
                    && broadcastPatch.BroadcastId == connection.ConnectionId)
                {
                    updates.Add(() => connection.IsEnabled = broadcastPatch.IsEnabled!.Value);
                    continue;
                }

                throw new ArgumentException(
                    $"Chat broadcast '{broadcastPatch.BroadcastId}' was not found.",
                    nameof(request));
            }
        }

        // Updates run in patch order, so if a target appears twice the later value wins.
        foreach (var update in updates)
            update();
    }
}
