/*
 * Reads Twitch user, channel and stream data from the Helix API, sending each request through the
 * auth provider. GetUserAsync and GetIsLiveAsync wrap their Internal counterparts: authentication
 * errors are rethrown, while outages and other failures are logged and give null or a default live
 * status. FindChannelAsync and GetChannelUrlAsync have no wrapper, so their errors reach the
 * caller. Every request checks the status, reads the body and deserializes it with
 * TwitchJsonContext, using only the first data item.
 */
using System.Net.Http;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Chat.Twitch.Api;
using Obvoto.Prompter.Services.Chat;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat.Twitch;

internal sealed class TwitchChatPlatformProvider(
    IChatAuthProvider authProvider,
    HttpClient httpClient,
    ILogger<TwitchChatPlatformProvider> logger) : IChatPlatformProvider
{
	/// <summary>
	/// A constant; no request is made to decide it.
	/// </summary>
	public bool IsChatStreamQuotaFree => true;

	public async Task<ChatUserInfo?> GetUserAsync(CancellationToken ct = default)
	{
		// ChatAuthenticationException is caught first so it escapes rather than falling into the
		// general handlers below.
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
			// Outages and other errors differ only in log level; both return null.
			logger.LogWarning(ex, "Twitch is unavailable, could not get user info");
			return null;
		}
		catch (Exception ex)
		{
			logger.LogError(ex, "Failed to get Twitch user info");
			return null;
		}
	}

	/// <summary>
	/// With no query string the users endpoint returns the token's own account;
	/// GetIsLiveInternalAsync calls this directly so errors are not swallowed.
	/// </summary>
	public async Task<ChatUserInfo?> GetUserInternalAsync(CancellationToken ct)
	{
		var response = await authProvider.SendAuthorizedAsync(
			httpClient, "https://api.twitch.tv/helix/users", ct);

		await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
		var content = await response.Content.ReadAsStringAsync(ct);
		var usersResponse = System.Text.Json.JsonSerializer.Deserialize(content, TwitchJsonContext.Default.TwitchUsersResponse);
		var user = usersResponse?.Data.FirstOrDefault();

		// A ProfileImageUrl that is not an absolute URI makes the Uri constructor throw.
		return user is null ? null : new ChatUserInfo(user.DisplayName, user.Id, new Uri(user.ProfileImageUrl), false);
	}

	/// <summary>
	/// A query that ChatChannelQuery.ParseTwitch rejects yields null without any request.
	/// </summary>
	public async Task<ChatUserInfo?> FindChannelAsync(string query, CancellationToken ct = default)
	{
		var parsed = ChatChannelQuery.ParseTwitch(query);
		if (parsed is null)
		{
			return null;
		}

		var response = await authProvider.SendAuthorizedAsync(
			httpClient, $"https://api.twitch.tv/helix/users?login={Uri.EscapeDataString(parsed)}", ct);

		await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
		var content = await response.Content.ReadAsStringAsync(ct);
		var usersResponse = System.Text.Json.JsonSerializer.Deserialize(content, TwitchJsonContext.Default.TwitchUsersResponse);
		var user = usersResponse?.Data.FirstOrDefault();

		// An empty data array gives null.
		return user is null ? null : new ChatUserInfo(user.DisplayName, user.Id, new Uri(user.ProfileImageUrl), false);
	}

	/// <summary>
	/// Looks the channel up by user ID but builds the page address from the returned login.
	/// </summary>
	public async Task<Uri?> GetChannelUrlAsync(string identifier, CancellationToken ct = default)
	{
		if (identifier is null)
		{
			return null;
		}

		var response = await authProvider.SendAuthorizedAsync(
			httpClient, $"https://api.twitch.tv/helix/users?id={Uri.EscapeDataString(identifier)}", ct);

		await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
		var content = await response.Content.ReadAsStringAsync(ct);
		var usersResponse = System.Text.Json.JsonSerializer.Deserialize(content, TwitchJsonContext.Default.TwitchUsersResponse);
		var user = usersResponse?.Data.FirstOrDefault();

		return user is null ? null : new Uri($"https://www.twitch.tv/{Uri.EscapeDataString(user.Login)}");
	}

	/// <summary>
	/// Same catch order as GetUserAsync, falling back to LiveStatus.Default instead of null.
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
			logger.LogWarning(ex, "Twitch is unavailable, could not get live status");
			return LiveStatus.Default;
		}
		catch (Exception ex)
		{
			logger.LogError(ex, "Failed to get Twitch live status");
			return LiveStatus.Default;
		}
	}

	public async Task<LiveStatus> GetIsLiveInternalAsync(string identifier, CancellationToken ct)
	{
		// A null identifier means the signed-in user's own channel.
		identifier ??= (await GetUserInternalAsync(ct))?.Identifier;
		if (identifier is null)
		{
			// No user for the token; throwing the authentication exception lets it pass through
			// GetIsLiveAsync instead of becoming the default status.
			throw new ChatAuthenticationException("No authenticated user.");
		}

		var response = await authProvider.SendAuthorizedAsync(
			httpClient, $"https://api.twitch.tv/helix/streams?user_id={Uri.EscapeDataString(identifier)}", ct);

		await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
		var content = await response.Content.ReadAsStringAsync(ct);
		var streamsResponse = System.Text.Json.JsonSerializer.Deserialize(content, TwitchJsonContext.Default.TwitchStreamsResponse);
		// The streams endpoint lists a channel only while it is live, so an empty array means
		// offline.
		var stream = streamsResponse?.Data.FirstOrDefault();

		// For example, a live stream with 42 viewers gives LiveStatus(true, 42).
		return stream is null ? LiveStatus.Default : new LiveStatus(true, stream.ViewerCount);
	}
	/// <summary>
	/// The identifier is returned unchanged as the chat ID, without a request; a null one, the
	/// signed-in user's own channel, is looked up.
	/// </summary>
	public async Task<string?> GetLiveChatIdAsync(string identifier, CancellationToken ct = default) => identifier ?? (await GetUserAsync(ct))?.Identifier;
	/// <summary>
	/// Releases nothing; the injected HttpClient is not disposed here.
	/// </summary>
	public void Dispose() { }
}
