using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Chat.Twitch.Api;
using Obvoto.Prompter.Services.Chat;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Text.Json;

namespace Obvoto.Prompter.Models.Chat.Twitch;

/// <summary>
/// Implements chat platform operations using Twitch APIs.
/// Uses shared chat authentication via <see cref="IChatAuthProvider"/>
/// for unified OAuth flow with other platforms.
/// </summary>
internal sealed class TwitchChatPlatformProvider : IChatPlatformProvider, IDisposable
{
    /// <summary>
    /// JSON serialization options used for API response deserialization.
    /// </summary>
    private static readonly JsonSerializerOptions _jsonOptions = new(JsonSerializerDefaults.Web);

    /// <summary>
    /// The authentication provider for retrieving valid credentials.
    /// </summary>
    private IChatAuthProvider _authProvider;

    /// <summary>
    /// The HTTP client used for API requests.
    /// </summary>
    private HttpClient _httpClient;

    /// <summary>
    /// The logger instance for this class.
    /// </summary>
    private ILogger<TwitchChatPlatformProvider> _logger;


    /// <summary>
    /// Initializes a new instance of the <see cref="TwitchChatPlatformProvider"/> class.
    /// </summary>
    /// <param name="authProvider">The authentication provider for shared chat credentials.</param>
    /// <param name="httpClient">The HTTP client for API requests.</param>
    /// <param name="logger">The logger instance.</param>
    public TwitchChatPlatformProvider(IChatAuthProvider authProvider, HttpClient httpClient, ILogger<TwitchChatPlatformProvider> logger)
    {
        this._authProvider = authProvider;
        this._httpClient = httpClient;
        this._logger = logger;
    }

    #region IChatPlatformProvider

    /// <inheritdoc />
    public async Task<ChatUserInfo?> GetUserAsync(CancellationToken ct = default)
    {
        try
        {
            return await this.GetUserInternalAsync(ct);
        }
        catch (ChatAuthenticationException) { throw; }
        catch (Exception ex) when (ChatUpstream.IsUnavailable(ex))
        {
            // An upstream outage is expected and is logged only as a warning. Any other failure is
            // logged as an error below.
            this._logger.LogWarning(ex, "Twitch is unavailable, could not get user info");
            return null;
        }
        catch (Exception ex)
        {
            this._logger.LogError(ex, "Failed to get Twitch user info");
            return null;
        }
    }

    /// <summary>
    /// Executes the raw user request through the authorized pipeline.
    /// </summary>
    /// <param name="ct">Cancellation token.</param>
    /// <returns>The authenticated user's profile info, or <see langword="null"/>.</returns>
    public async Task<ChatUserInfo?> GetUserInternalAsync(CancellationToken ct)
    {
        // Get user endpoint - returns authenticated user's info
        using HttpResponseMessage response =
            await AuthorizedChatRequestHelper.SendAuthorizedAsync(
                this._authProvider, this._httpClient, "https://api.twitch.tv/helix/users", ct);

        // A non-success status throws here before the body is parsed, so error bodies never reach
        // the deserializer.
        await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
        string json = await response.Content.ReadAsStringAsync(ct);
        TwitchUsersResponse? usersResponse = JsonSerializer.Deserialize<TwitchUsersResponse>(json, _jsonOptions);
        // The endpoint returns a list. Only the first entry is used, and an empty or missing list
        // gives null rather than throwing.
        TwitchUser? twitchUser = usersResponse?.Data.FirstOrDefault();

        // The last argument is always false for this platform. A null or malformed profile image
        // URL makes the Uri constructor throw, and GetUserAsync turns that into null.
        return twitchUser == null ? null : new ChatUserInfo(
            twitchUser.DisplayName,
            twitchUser.Id,
            new Uri(twitchUser.ProfileImageUrl),
            false);
    }

    /// <inheritdoc />
    public async Task<LiveStatus> GetIsLiveAsync(string identifier, CancellationToken ct = default)
    {
        try
        {
            return await this.GetIsLiveInternalAsync(identifier, ct);
        }
        catch (ChatAuthenticationException) { throw; }
        catch (Exception ex) when (ChatUpstream.IsUnavailable(ex))
        {
            this._logger.LogWarning(ex, "Twitch is unavailable, could not get live status");
            return LiveStatus.Default;
        }
        catch (Exception ex)
        {
            this._logger.LogError(ex, "Failed to get Twitch live status");
            return LiveStatus.Default;
        }
    }

    /// <summary>
    /// Executes the raw live-status request through the authorized pipeline.
    /// </summary>
    /// <param name="identifier">The broadcaster's user id.</param>
    /// <param name="ct">Cancellation token.</param>
    /// <returns>The broadcaster's current live status.</returns>
    public async Task<LiveStatus> GetIsLiveInternalAsync(string identifier, CancellationToken ct)
    {
        // A null id means no user is signed in. Throwing the authentication exception makes the
        // public wrapper rethrow it instead of reporting "not live".
        if (identifier == null)
        {
            throw new ChatAuthenticationException("No authenticated user.");
        }

        // Streams endpoint - returns live stream data if broadcaster is live
        using HttpResponseMessage response =
            await AuthorizedChatRequestHelper.SendAuthorizedAsync(
                this._authProvider, this._httpClient, $"https://api.twitch.tv/helix/streams?user_id={Uri.EscapeDataString(identifier)}", ct);

        await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
        string json = await response.Content.ReadAsStringAsync(ct);
        TwitchStreamsResponse? streamsResponse = JsonSerializer.Deserialize<TwitchStreamsResponse>(json, _jsonOptions);
        TwitchStream? data = streamsResponse?.Data.FirstOrDefault();

        // An empty Data list means the broadcaster is offline. Any entry means live, with its
        // reported viewer count.
        return data switch
        {
            null => LiveStatus.Default,
            _ => new LiveStatus(true, data.ViewerCount)
        };
    }

    /// <inheritdoc />
    public Task<string?> GetLiveChatIdAsync(string identifier, CancellationToken ct = default)
    {
        // Twitch uses the channel ID directly for chat subscriptions, no separate chat ID needed
        return Task.FromResult<string?>(identifier);
    }

    #endregion

    #region IDisposable

    /// <summary>
    /// Releases resources used by this class.
    /// </summary>
    public void Dispose()
    {
        // HttpClient is managed by DI, we don't dispose it here
    }

    #endregion
}
