/*
 * Streams YouTube live chat message responses over a server-streaming gRPC call. Each enumeration
 * gets a valid token from the auth provider, sends it as a Bearer authorization header and yields
 * responses until the stream ends or ct is cancelled. One static channel and client are shared by
 * every instance.
 */
using System.Runtime.CompilerServices;
using Obvoto.Prompter.Models.Chat.YouTube;
using Obvoto.Prompter.Models.Chat.YouTube.Protos;
using Obvoto.Prompter.Services.Auth;
using Grpc.Core;
using Grpc.Net.Client;

namespace Obvoto.Prompter.Models.Chat.YouTube;

/// <summary>
/// YouTube live chat API client managing gRPC streaming connection.
/// </summary>
/// <param name="authProvider">Chat auth provider for getting valid access tokens.</param>
internal sealed class YouTubeLiveChatApi (IChatAuthProvider authProvider) : IYouTubeLiveChatApi
{
    /// <summary>
    /// Being an iterator, the inner method does nothing, not even the token fetch, until
    /// enumeration begins.
    /// </summary>
    public IAsyncEnumerable<LiveChatMessageListResponse> StreamListAsync(LiveChatMessageListRequest request, CancellationToken ct)
        => StreamInternalAsync(request, ct);

    private async IAsyncEnumerable<LiveChatMessageListResponse> StreamInternalAsync(
        LiveChatMessageListRequest request,
        [EnumeratorCancellation] CancellationToken ct)
    {
        // The token is fetched once per stream, so a long-running stream keeps using the access
        // token it started with.
        PersistedToken token = await authProvider.GetValidTokenAsync(ct);
        Metadata headers = new()
        {
            { "authorization", $"Bearer {token.AccessToken}" }
        };

        using AsyncServerStreamingCall<LiveChatMessageListResponse> call =
            _client.StreamList(request, headers, cancellationToken: ct);

        // When enumeration ends or is stopped early, the using declaration disposes the call.
        await foreach (LiveChatMessageListResponse message in call.ResponseStream.ReadAllAsync(ct))
        {
            yield return message;
        }
    }

    /// <summary>
    /// Shared channel instance using HTTP/2 multiplexing.
    /// https://learn.microsoft.com/en-us/aspnet/core/grpc/performance?view=aspnetcore-10.0#reuse-channels
    /// </summary>
    private static readonly GrpcChannel _channel = GrpcChannel.ForAddress("https://youtube.googleapis.com:443");

    private static readonly V3DataLiveChatMessageService.V3DataLiveChatMessageServiceClient _client = new (_channel);
}
