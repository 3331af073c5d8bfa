/*
 * Talks to Kick's public API through an auth provider to resolve the signed-in user, look up
 * channels by slug or broadcaster id, report live status and build channel URLs, and gets chatroom
 * ids from a separate bridge host. Identifiers passed between methods are broadcaster user ids as
 * strings: GetUserAsync and FindChannelAsync produce them, and the other lookups parse them back
 * to int. Each public wrapper catches failures the same way: ChatAuthenticationException is
 * rethrown, errors that ChatUpstream.IsUnavailable accepts log a warning and return a fallback,
 * and any other error logs an error and returns the same fallback. The Internal methods let every
 * exception reach the caller.
 */
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Services.Chat;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

namespace Obvoto.Prompter.Models.Chat.Kick
{
    /// <summary>
    /// Kick implementation of <see cref="IChatPlatformProvider"/>.
    /// </summary>
    internal sealed class KickChatPlatformProvider : IChatPlatformProvider, IDisposable
    {
        /// <summary>
        /// Sends every Kick API request in this class with authorization; only the chatroom bridge
        /// request bypasses it.
        /// </summary>
        private readonly IChatAuthProvider _authProvider;
        private readonly HttpClient _httpClient;
        private readonly ILogger<KickChatPlatformProvider> _logger;

        /// <summary>
        /// Chatroom ids come from this bridge host rather than from the public API; internal
        /// visibility lets other types in the assembly reference it.
        /// </summary>
        internal const string _chatroomBridgeBaseUrl = "https://kick-auth-bridge.example";
        private const string _baseApiUrl = "https://api.kick.com/public/v1";

        public KickChatPlatformProvider(
            IChatAuthProvider authProvider,
            HttpClient httpClient,
            ILogger<KickChatPlatformProvider> logger)
        {
            _authProvider = authProvider;
            _httpClient = httpClient;
            _logger = logger;
        }

        /// <summary>
        /// Reported as true unconditionally.
        /// </summary>
        public bool IsChatStreamQuotaFree => true;

        /// <summary>
        /// Returns null instead of throwing for any failure other than an authentication error.
        /// </summary>
        public async Task<ChatUserInfo?> GetUserAsync(CancellationToken ct = default)
        {
            try
            {
                return await GetUserInternalAsync(ct);
            }
            catch (ChatAuthenticationException)
            {
                throw;
            }
            catch (Exception ex) when (ChatUpstream.IsUnavailable(ex))
            {
                _logger.LogWarning(ex, "Kick is unavailable, could not get user info");
                return null;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to get Kick user info");
                return null;
            }
        }

        /// <summary>
        /// Calls /users with no id filter and takes the first entry of Data, so an empty list
        /// yields null. The avatar falls back to URI.Blank when ProfilePicture is not an absolute
        /// URI, for example when it is null or a relative path.
        /// </summary>
        public async Task<ChatUserInfo?> GetUserInternalAsync(CancellationToken ct)
        {
            HttpResponseMessage response = await _authProvider.SendAuthorizedAsync(_httpClient, $"{_baseApiUrl}/users", ct);
            // The status is checked before the body is read and deserialized.
            await response.EnsureSuccessStatusCodeWithBodyAsync(ct);

            string json = await response.Content.ReadAsStringAsync(ct);
            KickUsersResponse? usersResponse = JsonSerializer.Deserialize(json, KickJsonContext.Default.KickUsersResponse);
            KickUser? user = usersResponse?.Data.FirstOrDefault();

            return user == null ? null : new ChatUserInfo(user.Name, user.UserId.ToString(), Uri.TryCreate(user.ProfilePicture, UriKind.Absolute, out Uri? avatar) ? avatar : URI.Blank);
        }

        /// <summary>
        /// Makes two requests: it first resolves the slug to a channel, then looks up the
        /// broadcaster for the display name and avatar. A query that ParseKick cannot turn into a
        /// slug returns null without any request. There is no catch here, so request and parse
        /// errors reach the caller.
        /// </summary>
        public async Task<ChatUserInfo?> FindChannelAsync(string query, CancellationToken ct = default)
        {
            string? slug = ChatChannelQuery.ParseKick(query);
            if (slug == null)
            {
                return null;
            }

            // The slug is escaped before it goes into the query string; for example "a b" becomes
            // "a%20b".
            HttpResponseMessage channelResponse = await _authProvider.SendAuthorizedAsync(_httpClient, $"https://api.kick.com/public/v1/channels?slug={Uri.EscapeDataString(slug)}", ct);
            await channelResponse.EnsureSuccessStatusCodeWithBodyAsync(ct);

            string channelJson = await channelResponse.Content.ReadAsStringAsync(ct);
            KickChannelsResponse? channelsResponse = JsonSerializer.Deserialize(channelJson, KickJsonContext.Default.KickChannelsResponse);
            KickChannel? channel = channelsResponse?.Data.FirstOrDefault();
            if (channel == null)
            {
                return null;
            }

            // The channel's BroadcasterUserId is used for the user lookup and also becomes the
            // returned identifier.
            HttpResponseMessage userResponse = await _authProvider.SendAuthorizedAsync(_httpClient, $"{_baseApiUrl}/users?id={channel.BroadcasterUserId}", ct);
            await userResponse.EnsureSuccessStatusCodeWithBodyAsync(ct);

            string userJson = await userResponse.Content.ReadAsStringAsync(ct);
            KickUsersResponse? usersResponse = JsonSerializer.Deserialize(userJson, KickJsonContext.Default.KickUsersResponse);
            KickUser? user = usersResponse?.Data.FirstOrDefault();
            Uri avatar = Uri.TryCreate(user?.ProfilePicture, UriKind.Absolute, out Uri? parsed) ? parsed : URI.Blank;

            // If the user lookup finds no entry, the name falls back to the channel slug and the
            // avatar to URI.Blank, so a found channel always gives a result.
            return new ChatUserInfo(
                user?.Name ?? channel.Slug,
                channel.BroadcasterUserId.ToString(),
                avatar);
        }

        public async Task<Uri?> GetChannelUrlAsync(string identifier, CancellationToken ct = default)
        {
            if (!int.TryParse(identifier, out int userId))
            {
                return null;
            }

            KickChannel? channel = await GetChannelInternalAsync(userId, ct);
            string? slug = channel?.Slug;
            return string.IsNullOrEmpty(slug) ? null : new Uri("https://kick.com/" + Uri.EscapeDataString(slug));
        }

        /// <summary>
        /// Falls back to LiveStatus.Default on any non-authentication failure.
        /// </summary>
        public async Task<LiveStatus> GetIsLiveAsync(string identifier, CancellationToken ct = default)
        {
            try
            {
                return await GetIsLiveInternalAsync(identifier, ct);
            }
            catch (ChatAuthenticationException)
            {
                throw;
            }
            catch (Exception ex) when (ChatUpstream.IsUnavailable(ex))
            {
                _logger.LogWarning(ex, "Kick is unavailable, could not get live status");
                return LiveStatus.Default;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to get Kick live status");
                return LiveStatus.Default;
            }
        }

        public async Task<LiveStatus> GetIsLiveInternalAsync(string identifier, CancellationToken ct)
        {
            // A null identifier means the signed-in user's own channel.
            string? userId = identifier ?? (await GetUserInternalAsync(ct))?.Identifier;

            // A non-numeric id, or a null id when no signed-in user is found, gives Default
            // without a channel request.
            if (!int.TryParse(userId, out int id))
            {
                return LiveStatus.Default;
            }

            // Uses the catching GetChannelAsync, so a failed channel lookup yields Default here
            // rather than an exception.
            KickChannel? channel = await GetChannelAsync(id, ct);
            // A channel without Stream data counts as not live; otherwise IsLive and ViewerCount
            // are copied unchanged.
            return channel?.Stream is { } stream
                ? new LiveStatus(stream.IsLive, stream.ViewerCount)
                : LiveStatus.Default;
        }

        /// <summary>
        /// Returns an empty list or a single broadcast. The live check and the chat id lookup each
        /// fetch the channel separately, so a live channel costs several requests.
        /// </summary>
        public async Task<IReadOnlyList<LiveBroadcast>> GetActiveBroadcastsAsync(string identifier, bool includeViewerCounts, CancellationToken ct = default)
        {
            LiveStatus status = await GetIsLiveAsync(identifier, ct);
            if (!status.IsLive)
            {
                return Array.Empty<LiveBroadcast>();
            }

            string? chatId = await GetLiveChatIdAsync(identifier, ct);
            if (string.IsNullOrEmpty(chatId))
            {
                return Array.Empty<LiveBroadcast>();
            }

            // The chatroom id fills both of the first two arguments. For example, chatroom 4567
            // with 30 viewers gives ("4567", "4567", null, 30, identifier).
            return [new LiveBroadcast(chatId, chatId, null, status.ViewerCount, identifier)];
        }

        /// <summary>
        /// Falls back to null on any non-authentication failure, with the bridge named in the
        /// unavailability warning.
        /// </summary>
        public async Task<string?> GetLiveChatIdAsync(string identifier, CancellationToken ct = default)
        {
            try
            {
                return await GetLiveChatIdInternalAsync(identifier, ct);
            }
            catch (ChatAuthenticationException)
            {
                throw;
            }
            catch (Exception ex) when (ChatUpstream.IsUnavailable(ex))
            {
                _logger.LogWarning(ex, "Kick chatroom bridge is unavailable");
                return null;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to get Kick live chat ID");
                return null;
            }
        }

        public async Task<string?> GetLiveChatIdInternalAsync(string identifier, CancellationToken ct)
        {
            // A null identifier means the signed-in user's own channel; other non-numeric ids give
            // null without any request.
            if (!int.TryParse(identifier ?? (await GetUserInternalAsync(ct))?.Identifier, out int userId))
            {
                return null;
            }

            // Channel failures are caught inside GetChannelAsync, so they surface here as a
            // missing slug.
            KickChannel? channel = await GetChannelAsync(userId, ct);
            string? channelSlug = channel?.Slug;
            if (string.IsNullOrEmpty(channelSlug))
            {
                return null;
            }

            // The chatroom is looked up by slug, so a channel with no slug ends the lookup with
            // null before the bridge is called.
            string bridgeUrl = $"{_chatroomBridgeBaseUrl}/api/chatroom/{Uri.EscapeDataString(channelSlug)}";

            using HttpRequestMessage request = new(HttpMethod.Get, bridgeUrl);
            // Sent directly on the shared HttpClient rather than through the auth provider.
            HttpResponseMessage response = await _httpClient.SendAsync(request, ct);
            await response.EnsureSuccessStatusCodeWithBodyAsync(ct);

            string chatroomDataJson = await response.Content.ReadAsStringAsync(ct);
            KickChatroomBridgeResponse? chatroomData = System.Text.Json.JsonSerializer.Deserialize(chatroomDataJson, KickJsonContext.Default.KickChatroomBridgeResponse);

            // The numeric ChatroomId is returned as text; a body that deserializes to null gives
            // null.
            return chatroomData?.ChatroomId.ToString();
        }

        /// <summary>
        /// Used by the live status and chat id paths, which treat its null fallback as no channel.
        /// </summary>
        private async Task<KickChannel?> GetChannelAsync(int userId, CancellationToken ct = default)
        {
            try
            {
                return await GetChannelInternalAsync(userId, ct);
            }
            catch (ChatAuthenticationException)
            {
                throw;
            }
            catch (Exception ex) when (ChatUpstream.IsUnavailable(ex))
            {
                _logger.LogWarning(ex, "Kick is unavailable, could not get channel");
                return null;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to get Kick channel");
                return null;
            }
        }

        /// <summary>
        /// Filters channels by broadcaster_user_id and returns the first entry, or null when Data
        /// is empty.
        /// </summary>
        private async Task<KickChannel?> GetChannelInternalAsync(int userId, CancellationToken ct)
        {
            HttpResponseMessage channelResponse = await _authProvider.SendAuthorizedAsync(_httpClient, $"{_baseApiUrl}/channels?broadcaster_user_id={userId}", ct);
            await channelResponse.EnsureSuccessStatusCodeWithBodyAsync(ct);

            string channelJson = await channelResponse.Content.ReadAsStringAsync(ct);
            KickChannelsResponse? channelsResponse = JsonSerializer.Deserialize(channelJson, KickJsonContext.Default.KickChannelsResponse);
            return channelsResponse?.Data.FirstOrDefault();
        }

        /// <summary>
        /// The HttpClient comes from the constructor, and Dispose releases nothing, so the client
        /// is not disposed here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
