/*
 * Looks up a Kick account's user profile, channel live status and chatroom ID over HTTP. Each
 * public call wraps an Internal method: ChatAuthenticationException is rethrown, other errors are
 * logged (as warnings when ChatUpstream.IsUnavailable matches) and become null or
 * LiveStatus.Default. Live status and chat ID first resolve a numeric user ID, falling back to the
 * signed-in user, and then fetch that user's channel. The chat ID then comes from a separate
 * bridge service, queried with the channel slug. User and channel requests go through
 * AuthorizedChatRequestHelper, while the bridge request is sent directly on the HttpClient.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Services.Chat;

namespace Obvoto.Prompter.Models.Chat.Kick;

internal sealed class KickChatPlatformProvider : IChatPlatformProvider
{
	/// <summary>
	/// Web defaults give case-insensitive camelCase property matching when binding the Kick
	/// response records.
	/// </summary>
	private static readonly JsonSerializerOptions _jsonOptions = new(JsonSerializerDefaults.Web);

	private IChatAuthProvider _authProvider;
	private HttpClient _httpClient;
	private ILogger<KickChatPlatformProvider> _logger;

	/// <summary>
	/// Chatroom IDs are read from this bridge rather than the public API, with a plain request that
	/// carries no authorization.
	/// </summary>
	private const string _chatroomBridgeBaseUrl = "https://kick-auth-bridge.example";
	private const string _baseApiUrl = "https://api.kick.com/public/v1";

	public KickChatPlatformProvider(IChatAuthProvider authProvider, HttpClient httpClient, ILogger<KickChatPlatformProvider> logger)
	{
		_authProvider = authProvider;
		_httpClient = httpClient;
		_logger = logger;
	}


	public async Task<ChatUserInfo?> GetUserAsync(CancellationToken ct = default)
	{
		try
		{
			return await GetUserInternalAsync(ct);
		}
		catch (ChatAuthenticationException)
		{
			// Passed through so callers can tell a failed sign-in apart from a missing user.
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

	public async Task<ChatUserInfo?> GetUserInternalAsync(CancellationToken ct)
	{
		var url = $"{_baseApiUrl}/users";
		var response = await AuthorizedChatRequestHelper.SendAuthorizedAsync(_authProvider, _httpClient, url, ct);
		await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
		var content = await response.Content.ReadAsStringAsync(ct);
		var kickResponse = JsonSerializer.Deserialize<KickUsersResponse>(content, _jsonOptions);
		// Only the first entry in Data is used; an empty list gives a null result.
		var user = kickResponse?.Data.FirstOrDefault();
		// A missing or relative ProfilePicture becomes URI.Blank instead of failing the lookup.
		return user is not null
			? new ChatUserInfo(user.Name, user.UserId.ToString(), Uri.TryCreate(user.ProfilePicture, UriKind.Absolute, out var avatar) ? avatar : URI.Blank, false)
			: null;
	}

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
		// A null identifier means the signed-in user's own channel; an auth failure while looking
		// it up passes through the outer catch.
		if (identifier is null)
		{
			identifier = (await GetUserInternalAsync(ct))?.Identifier ?? string.Empty;
		}

		// Channel lookups need a numeric ID, so "12345" goes on, but "streamer" or the empty
		// fallback returns the default status without any request.
		if (!int.TryParse(identifier, out var userId))
		{
			return LiveStatus.Default;
		}

		var channel = await GetChannelAsync(userId, ct);
		// GetChannelAsync turns its own non-auth failures into null, so a failed channel fetch
		// also ends here.
		if (channel?.Stream is null)
		{
			return LiveStatus.Default;
		}
		return new LiveStatus(channel.Stream.IsLive, channel.Stream.ViewerCount);
	}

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
		// This uses the same fallback as GetIsLiveInternalAsync: a null identifier becomes the
		// signed-in user's ID, or empty when none is found.
		identifier ??= (await GetUserInternalAsync(ct))?.Identifier ?? string.Empty;
		if (!int.TryParse(identifier, out var userId))
		{
			return null;
		}

		var channel = await GetChannelAsync(userId, ct);
		var slug = channel?.Slug;
		if (string.IsNullOrEmpty(slug))
		{
			return null;
		}

		// The slug is escaped so characters such as '/' or spaces cannot alter the bridge path.
		using var request = new HttpRequestMessage(HttpMethod.Get, $"{_chatroomBridgeBaseUrl}/api/chatroom/{Uri.EscapeDataString(slug)}");
		var response = await _httpClient.SendAsync(request, ct);
		await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
		var content = await response.Content.ReadAsStringAsync(ct);
		var details = JsonSerializer.Deserialize<KickChatroomBridgeResponse>(content, _jsonOptions);
		// The numeric chatroom ID is returned as a string, or null when the body deserializes to
		// null.
		return details?.ChatroomId.ToString();
	}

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

	private async Task<KickChannel?> GetChannelInternalAsync(int userId, CancellationToken ct)
	{
		// This filters by broadcaster user ID, and only the first matching channel is returned.
		var url = $"{_baseApiUrl}/channels?broadcaster_user_id={userId}";
		var response = await AuthorizedChatRequestHelper.SendAuthorizedAsync(_authProvider, _httpClient, url, ct);
		await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
		var content = await response.Content.ReadAsStringAsync(ct);
		var kickResponse = JsonSerializer.Deserialize<KickChannelsResponse>(content, _jsonOptions);
		return kickResponse?.Data.FirstOrDefault();
	}

	/// <summary>
	/// There is nothing to release here; the injected HttpClient is not disposed by this class.
	/// </summary>
	public void Dispose() { }
}
