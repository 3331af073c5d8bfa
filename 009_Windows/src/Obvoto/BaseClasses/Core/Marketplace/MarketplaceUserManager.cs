/*
 * Keeps the signed-in marketplace member. After an OAuth sign-in raises SessionStarted, or when a
 * restored session has no usable cached member, it reads users/me from the gateway with the
 * TokenManager's bearer token. It keeps the result in memory, writes it with a SHA-256 checksum to
 * user.json in the cache folder, and downloads the avatar beside it. On the next start,
 * TryRestoreSessionAsync needs the kept token first and then prefers the cache. The member counts
 * as signed in only while both the member and the token session exist, and LoginStatusChanged
 * reports changes of that state.
 */
using System.IO.Abstractions;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
/// The signed-in marketplace member: read from the gateway after the sign-in, kept in the cache
/// folder (with a checksum, so a damaged file is not taken for a member) and forgotten at sign-out.
/// </summary>
public class MarketplaceUserManager : IMarketplaceUserManager
{
    /// <summary>
    /// DefaultAvatarColor picks from this palette, so changing its order or length changes the
    /// color every existing member is shown with.
    /// </summary>
    private static readonly string[] AvatarColors = ["#E5484D", "#F76B15", "#FFC53D", "#46A758", "#12A594", "#0090FF", "#6E56CF", "#D6409F"];

    private readonly MarketplaceService _service;
    private readonly TokenManager _tokens;
    private readonly ObvotoOAuth _oauth;
    private readonly HttpClient _httpClient;
    private readonly IFileSystem _fileSystem;
    private readonly ILogger<MarketplaceUserManager> _log;
    /// <summary>
    /// Null while no member is known; every member property then returns an empty string.
    /// </summary>
    private UserInfo? _user;

    public MarketplaceUserManager(MarketplaceService service, TokenManager tokens, ObvotoOAuth oauth, HttpClient httpClient, IFileSystem fileSystem, ILogger<MarketplaceUserManager> log)
    {
        _service = service;
        _tokens = tokens;
        _oauth = oauth;
        _httpClient = httpClient;
        _fileSystem = fileSystem;
        _log = log;
        // Each successful sign-in redirect leads to a fresh read of the member from the gateway.
        _oauth.SessionStarted += async (_, _) => await LoadUserAsync();
    }

    public event EventHandler<bool>? LoginStatusChanged;

    public event EventHandler<string>? AvatarUpdated;

    public string UserName => _user?.Name ?? string.Empty;

    public string UserId => _user?.Id ?? string.Empty;

    public string CountryCode => _user?.CountryCode ?? string.Empty;

    public string PreferredCurrency => _user?.PreferredCurrency ?? string.Empty;

    /// <summary>The first letters of the first two words of the name, for example "JD" for "Jane Doe".</summary>
    public string UserInitials => string.Concat(UserName.Split(' ', StringSplitOptions.RemoveEmptyEntries).Take(2).Select(word => char.ToUpperInvariant(word[0])));

    public string AvatarFilePath { get; private set; } = string.Empty;

    /// <summary>The color of the initials avatar; the same member always gets the same.</summary>
    public string DefaultAvatarColor => AvatarColors[(int)((uint)StableHash(UserId) % AvatarColors.Length)];

    private string UserCachePath => _fileSystem.Path.Combine(_service.CacheFolder, "user.json");

    /// <summary>
    /// Both parts are required: a cached member without a kept token, or a token whose member is
    /// not read yet, does not count as signed in.
    /// </summary>
    public bool IsLogged() => _user is not null && _tokens.HasSession;

    public Uri? GetExternalLoginUrl() => _oauth.BuildLoginUrl();

    public Uri? GetExternalRegisterUrl() => _oauth.BuildCreateAccountUrl();

    public Task LogoutAsync()
    {
        // Taken before anything is cleared, so the event fires only when a signed-in state
        // actually ends; logging out twice raises it once.
        bool wasLogged = IsLogged();
        _user = null;
        AvatarFilePath = string.Empty;
        _tokens.ClearSession();
        try
        {
            if (_fileSystem.File.Exists(UserCachePath))
            {
                _fileSystem.File.Delete(UserCachePath);
            }
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            _log.LogWarning(e, "The cached marketplace member could not be deleted");
        }

        if (wasLogged)
        {
            LoginStatusChanged?.Invoke(this, false);
        }

        return Task.CompletedTask;
    }

    public Task<bool> UpdateUserInfoAsync(UserInfo userInfo)
    {
        // Taken before the member is set, so the event fires only on the change to signed in,
        // which also needs a token session; updating an already signed-in member raises nothing.
        bool wasLogged = IsLogged();
        // The member stays in memory even when the cache write below fails; that failure is only
        // logged, and the result is still true.
        _user = userInfo;
        try
        {
            _fileSystem.Directory.CreateDirectory(_service.CacheFolder);
            // The signature is the checksum of the member alone, so TryRestoreSessionAsync can
            // tell a changed or damaged member from the one written here.
            var cache = new UserCacheData { User = userInfo, Avatar = userInfo.AvatarUrl, Signature = Checksum(userInfo) };
            _fileSystem.File.WriteAllText(UserCachePath, JsonSerializer.Serialize(cache, MarketplaceCacheSourceGenerationContext.Default.UserCacheData));
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            _log.LogWarning(e, "The marketplace member could not be cached");
        }

        if (!wasLogged && IsLogged())
        {
            LoginStatusChanged?.Invoke(this, true);
        }

        return Task.FromResult(true);
    }

    public async Task SetUserAvatarAsync(byte[] bytes, string avatarUrl)
    {
        var path = _fileSystem.Path.Combine(_service.CacheFolder, "avatar" + _fileSystem.Path.GetExtension(new Uri(avatarUrl).AbsolutePath));
        _fileSystem.Directory.CreateDirectory(_service.CacheFolder);
        await _fileSystem.File.WriteAllBytesAsync(path, bytes);
        AvatarFilePath = path;
        AvatarUpdated?.Invoke(this, path);
    }

    public async Task<bool> TryRestoreSessionAsync()
    {
        // Without a kept token there is no session, and the cached member is not read at all.
        if (!_tokens.TryRestoreSession())
        {
            return false;
        }

        try
        {
            // The cache is used only when the file exists, parses, and its stored signature equals
            // a fresh checksum of the stored member; otherwise the gateway is asked.
            if (_fileSystem.File.Exists(UserCachePath)
                && JsonSerializer.Deserialize(_fileSystem.File.ReadAllText(UserCachePath), MarketplaceCacheSourceGenerationContext.Default.UserCacheData) is { } cache
                && cache.Signature == Checksum(cache.User))
            {
                _user = cache.User;
                // Raised here directly, not through UpdateUserInfoAsync, because the cached member
                // needs no rewrite.
                LoginStatusChanged?.Invoke(this, true);
                return true;
            }
        }
        catch (Exception e) when (e is IOException or JsonException)
        {
            _log.LogWarning(e, "The cached marketplace member could not be read");
        }

        // Also reached after an unreadable or mismatched cache; returns false when the token is
        // expired and cannot be renewed.
        return await LoadUserAsync();
    }

    /// <summary>Reads the member of the session from the gateway (users/me) and their avatar.</summary>
    private async Task<bool> LoadUserAsync()
    {
        // Renews an expired token; null means there is no session or the renewal failed, and then
        // nothing is requested.
        var token = await _tokens.GetSessionTokenAsync();
        if (token is null)
        {
            return false;
        }

        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, _service.GetGatewayUri("users", "me"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
            using var response = await _httpClient.SendAsync(request);
            // A failed status and a JSON null body both end here, without touching the current
            // member.
            if (!response.IsSuccessStatusCode || await response.Content.ReadFromJsonAsync<UserInfo>() is not { } user)
            {
                _log.LogWarning("The marketplace member could not be read ({Status})", response.StatusCode);
                return false;
            }

            // The member is stored and cached before the avatar is fetched, so a failed avatar
            // download leaves them signed in, although the method then returns false.
            await UpdateUserInfoAsync(user);
            if (!string.IsNullOrEmpty(user.AvatarUrl))
            {
                await SetUserAvatarAsync(await _httpClient.GetByteArrayAsync(user.AvatarUrl), user.AvatarUrl);
            }

            return true;
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException or IOException)
        {
            _log.LogWarning(e, "The marketplace member could not be read");
            return false;
        }
    }

    /// <summary>
    /// Hex SHA-256 of the member's JSON from the source-generated context; any changed field, or
    /// any change in how UserInfo serializes, changes it and invalidates existing caches.
    /// </summary>
    private static string Checksum(UserInfo user)
        => Convert.ToHexString(SHA256.HashData(JsonSerializer.SerializeToUtf8Bytes(user, MarketplaceCacheSourceGenerationContext.Default.UserInfo)));

    /// <summary>
    /// Gives the same value across runs, unlike string.GetHashCode, which .NET randomizes per
    /// process. For the UserId a: 17 * 31 + 97 = 624, and 624 % 8 = 0 picks the first color.
    /// Overflow wraps, and DefaultAvatarColor casts the hash to uint, so a negative hash still
    /// gives an index from 0 to 7.
    /// </summary>
    private static int StableHash(string text)
    {
        int hash = 17;
        foreach (char c in text)
        {
            hash = unchecked((hash * 31) + c);
        }

        return hash;
    }
}
