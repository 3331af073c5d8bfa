/*
 * Exposes a list of chat connection view models as JSON snapshots and accepts JSON merge patches
 * that switch connections and their broadcasts on or off. GetSnapshot maps each connection through
 * CreateConnectionSnapshot, which builds broadcast entries from the connection's broadcasts, or
 * from the connection itself when it is live but has no broadcast support. SetPatchAsync
 * deserializes the patch into a typed request and checks both the typed form and the raw JSON. It
 * then runs ApplyPatch on the dispatcher queue. ApplyPatch resolves every target before it writes
 * anything, so an unknown id stops the patch before any state changes.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Studio.Services.WebSocket.Dto;
using Microsoft.UI.Dispatching;

namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// Adapts the Prompter's Received Chats UI models to the standard WebSocket device operations.
/// </summary>
internal sealed class PrompterChatWebSocketAdapter
{
    /// <summary>
    /// Read both for snapshots and for patch lookups; the adapter never adds or removes items.
    /// </summary>
    private readonly IReadOnlyList<ChatConnectionViewModel> _connections;
    /// <summary>
    /// ApplyPatch runs through this queue at Normal priority rather than on the caller's thread.
    /// </summary>
    private readonly IDispatcherQueueWrapper _dispatcher;

    /// <summary>
    /// Initializes a WebSocket adapter for chat information.
    /// </summary>
    public PrompterChatWebSocketAdapter(IReadOnlyList<ChatConnectionViewModel> connections,
        IDispatcherQueueWrapper dispatcher)
    {
        _connections = connections;
        _dispatcher = dispatcher;
    }

    /// <summary>
    /// Serializes the current chat information snapshot.
    /// </summary>
    public JsonObject GetSnapshot()
    {
        return JsonSerializer.SerializeToNode(new ChatInformationResponse
        {
            Connections = _connections.Select(CreateConnectionSnapshot).ToList()
        }, DtoSerializerContext.Default.ChatInformationResponse)!.AsObject();
    }

    /// <summary>
    /// Applies a chat information JSON merge patch.
    /// </summary>
    public async Task SetPatchAsync(JsonObject patch)
    {
        SetChatInformationRequest request;
        try
        {
            // A JSON null document is turned into a JsonException so that it is reported like any
            // other deserialization failure: as an ArgumentException with the cause kept as the
            // inner exception.
            request = JsonSerializer.Deserialize<SetChatInformationRequest>(patch,
                          DtoSerializerContext.Default.SetChatInformationRequest)
                      ?? throw new JsonException("The chat patch value was null.");
        }
        catch (JsonException exception)
        {
            throw new ArgumentException("The chat patch is not valid.", nameof(patch), exception);
        }

        // Validation runs before enqueueing, so a malformed patch throws here and never reaches
        // the dispatcher.
        ValidatePatch(patch, request);
        await _dispatcher.EnqueueAsync(() => ApplyPatch(request), DispatcherQueuePriority.Normal);
    }

    private static ChatConnectionInformation CreateConnectionSnapshot(ChatConnectionViewModel connection)
    {
        List<ChatBroadcastInformation> broadcasts = [];
        // Example: a live connection without broadcast support that has 12 viewers yields one
        // entry whose BroadcastId is the connection id, with a null title and 12 viewers. The same
        // connection while not live yields an empty list.
        if (connection.SupportsBroadcasts)
        {
            foreach (ChatBroadcastViewModel broadcast in connection.Broadcasts)
                broadcasts.Add(CreateBroadcastSnapshot(broadcast.Broadcast.BroadcastId,
                    broadcast.HasTitle ? broadcast.Title : null, broadcast.ViewerCount, broadcast.IsEnabled));
        }
        else if (connection.IsLive)
        {
            // The connection id stands in as the broadcast id; ApplyPatch recognizes this case by
            // the same rule.
            broadcasts.Add(CreateBroadcastSnapshot(connection.ConnectionId, null, connection.ViewerCount,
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

    private static ChatBroadcastInformation CreateBroadcastSnapshot(string broadcastId, string? title,
        int viewerCount, bool isEnabled)
    {
        return new ChatBroadcastInformation
        {
            BroadcastId = broadcastId,
            Title = title,
            ViewerCount = viewerCount,
            IsEnabled = isEnabled
        };
    }

    /// <summary>
    /// Any platform outside these three throws, which makes the whole snapshot fail.
    /// </summary>
    private static string ChatPlatformToApiValue(ChatPlatform platform)
    {
        return platform switch
        {
            ChatPlatform.Twitch => "twitch",
            ChatPlatform.YouTube => "youtube",
            ChatPlatform.Kick => "kick",
            _ => throw new ArgumentOutOfRangeException(nameof(platform), platform, "Unsupported chat platform.")
        };
    }

    private static void ValidatePatch(JsonObject patch, SetChatInformationRequest request)
    {
        // Checks the raw JSON because the typed request cannot tell an absent member from one that
        // is explicitly null.
        if (!patch.TryGetPropertyValue("connections", out JsonNode? connectionsNode) ||
            connectionsNode is not JsonArray connectionPatches)
            throw new ArgumentException("Chat patches must contain a connections array.", nameof(patch));

        if (request.Connections == null)
            throw new ArgumentException("Chat patches must contain a connections array.", nameof(patch));

        // Typed pass: every connection id and broadcast id must be non-blank, while a connection
        // without broadcasts is allowed.
        foreach (ChatConnectionPatch connectionPatch in request.Connections)
        {
            if (string.IsNullOrWhiteSpace(connectionPatch.ConnectionId))
                throw new ArgumentException("Chat patch member 'connectionId' must not be empty.", nameof(patch));

            if (connectionPatch.Broadcasts == null)
                continue;

            foreach (ChatBroadcastPatch broadcastPatch in connectionPatch.Broadcasts)
                if (string.IsNullOrWhiteSpace(broadcastPatch.BroadcastId))
                    throw new ArgumentException("Chat patch member 'broadcastId' must not be empty.",
                        nameof(patch));
        }

        // Raw pass: a connection may leave out isEnabled but not set it to null. Broadcasts may be
        // absent, but "broadcasts": null fails the array check below.
        foreach (JsonNode? connectionNode in connectionPatches)
        {
            if (connectionNode is not JsonObject connectionPatch)
                throw new ArgumentException("Each chat connection patch must be an object.", nameof(patch));

            if (connectionPatch.TryGetPropertyValue("isEnabled", out JsonNode? isEnabledNode) &&
                isEnabledNode == null)
                throw new ArgumentException("Chat patch member 'isEnabled' must be a boolean.", nameof(patch));

            if (!connectionPatch.TryGetPropertyValue("broadcasts", out JsonNode? broadcastsNode))
                continue;

            if (broadcastsNode is not JsonArray broadcastPatches)
                throw new ArgumentException("Chat broadcasts must be an array.", nameof(patch));

            foreach (JsonNode? broadcastNode in broadcastPatches)
            {
                if (broadcastNode is not JsonObject broadcastPatch)
                    throw new ArgumentException("Each chat broadcast patch must be an object.", nameof(patch));

                // Unlike at connection level, isEnabled is required on every broadcast; this is
                // what lets ApplyPatch read IsEnabled!.Value without a null check.
                if (!broadcastPatch.TryGetPropertyValue("isEnabled", out JsonNode? broadcastEnabledNode) ||
                    broadcastEnabledNode == null)
                    throw new ArgumentException("Chat broadcast member 'isEnabled' must be a boolean.",
                        nameof(patch));
            }
        }
    }

    private void ApplyPatch(SetChatInformationRequest request)
    {
        // Writes are collected and run only after every connection and broadcast id has been
        // resolved, so a patch is applied completely or not at all.
        List<Action> operations = [];
        foreach (ChatConnectionPatch connectionPatch in request.Connections!)
        {
            // The first connection with an exactly matching id is used; if ids repeat, the later
            // connections are never patched.
            ChatConnectionViewModel? connection = _connections.FirstOrDefault(candidate =>
                candidate.ConnectionId == connectionPatch.ConnectionId);
            if (connection == null)
                throw new ArgumentException($"Chat connection '{connectionPatch.ConnectionId}' was not found.",
                    nameof(request));

            // If isEnabled is absent, the connection's enabled state is left as it is.
            if (connectionPatch.IsEnabled is { } isEnabled)
                operations.Add(() => connection.IsEnabled = isEnabled);

            if (connectionPatch.Broadcasts == null)
                continue;

            foreach (ChatBroadcastPatch broadcastPatch in connectionPatch.Broadcasts)
            {
                ChatBroadcastViewModel? broadcast = connection.Broadcasts.FirstOrDefault(candidate =>
                    candidate.Broadcast.BroadcastId == broadcastPatch.BroadcastId);
                if (broadcast != null)
                {
                    operations.Add(() => broadcast.IsEnabled = broadcastPatch.IsEnabled!.Value);
                    continue;
                }

                // Mirrors the snapshot rule: for a live connection without broadcast support, its
                // own id addresses the single synthetic broadcast, and toggling it changes the
                // connection's IsEnabled.
                if (!connection.SupportsBroadcasts && connection.IsLive &&
                    broadcastPatch.BroadcastId == connection.ConnectionId)
                {
                    operations.Add(() => connection.IsEnabled = broadcastPatch.IsEnabled!.Value);
                    continue;
                }

                throw new ArgumentException($"Chat broadcast '{broadcastPatch.BroadcastId}' was not found.",
                    nameof(request));
            }
        }

        // Operations run in request order, so when one target is patched twice the later value
        // wins. For example, [{A, false}, {A, true}] leaves A enabled.
        foreach (Action operation in operations)
            operation();
    }
}
