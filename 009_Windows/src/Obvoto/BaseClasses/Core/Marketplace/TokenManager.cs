/*
 * Owns the single marketplace token session. Sign-in codes and refresh tokens are exchanged at the
 * gateway's oauth/token route. The result is kept in memory and written to session.bin in the
 * cache folder, encrypted with DPAPI for the current user on Windows and unencrypted elsewhere.
 * GetSessionTokenAsync renews expired tokens one at a time, TryRestoreSession loads the file at
 * start-up, and ClearSession removes both copies.
 */
using System.IO.Abstractions;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
/// Holds the marketplace session: stores the tokens the sign-in gives, renews the access token
/// when it expired, and keeps the session across runs (encrypted for the Windows user).
/// </summary>
public class TokenManager
{
    private readonly MarketplaceService _service;
    private readonly HttpClient _httpClient;
    private readonly IFileSystem _fileSystem;
    private readonly ILogger<TokenManager> _log;
    /// <summary>
    /// One permit, so concurrent callers that find the token expired wait for a single renewal
    /// instead of each spending the refresh token.
    /// </summary>
    private readonly SemaphoreSlim _refreshLock = new(1, 1);
    private MarketplaceToken? _token;

    public TokenManager(MarketplaceService service, HttpClient httpClient, IFileSystem fileSystem, ILogger<TokenManager> log)
    {
        _service = service;
        _httpClient = httpClient;
        _fileSystem = fileSystem;
        _log = log;
    }

    private string SessionFilePath => _fileSystem.Path.Combine(_service.CacheFolder, "session.bin");

    /// <summary>Whether a session is held.</summary>
    public bool HasSession => _token is not null;

    /// <summary>The session's token, renewed when it expired; null without a session or when it could not be renewed.</summary>
    public async Task<MarketplaceToken?> GetSessionTokenAsync()
    {
        // Read once into a local, so the unlocked check and the returned value refer to the same
        // token even if another thread replaces the field.
        var token = _token;
        if (token is null || !token.IsExpired)
        {
            return token;
        }

        await _refreshLock.WaitAsync();
        try
        {
            // Checked again under the lock, so a caller that waited here returns the token an
            // earlier holder already renewed, without a second request.
            if (_token is { IsExpired: false } renewed)
            {
                return renewed;
            }

            // A session without a refresh token cannot be renewed; null is returned while the
            // expired token stays held, so HasSession stays true.
            if (_token?.RefreshToken is not { } refreshToken)
            {
                return null;
            }

            var response = await RequestTokenAsync(new Dictionary<string, string>
            {
                ["grant_type"] = "refresh_token",
                ["refresh_token"] = refreshToken,
            });
            if (response is not null)
            {
                SetSession(response);
            }

            // On a failed renewal the old expired token is kept and null is returned, so the next
            // call tries again.
            return response;
        }
        finally
        {
            _refreshLock.Release();
        }
    }

    /// <summary>The same as <see cref="GetSessionTokenAsync"/>.</summary>
    public Task<MarketplaceToken?> GetValidTokenAsync() => GetSessionTokenAsync();

    /// <summary>Exchanges the code of a sign-in redirect for a session; false when the gateway refused it.</summary>
    public async Task<bool> ExchangeAuthorizationCodeAsync(string code, string redirectUri)
    {
        var token = await RequestTokenAsync(new Dictionary<string, string>
        {
            ["grant_type"] = "authorization_code",
            ["code"] = code,
            ["redirect_uri"] = redirectUri,
        });
        if (token is null)
        {
            return false;
        }

        SetSession(token);
        return true;
    }

    /// <summary>Makes <paramref name="token"/> the session and keeps it for the next run.</summary>
    public void SetSession(MarketplaceToken token)
    {
        // Set in memory first, so a failed write to disk loses the session only at the next run.
        _token = token;
        try
        {
            _fileSystem.Directory.CreateDirectory(_service.CacheFolder);
            _fileSystem.File.WriteAllBytes(SessionFilePath, Protect(JsonSerializer.SerializeToUtf8Bytes(token)));
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or CryptographicException)
        {
            _log.LogWarning(e, "The marketplace session could not be kept for the next run");
        }
    }

    /// <summary>Reads the session kept by the last run; false when there is none.</summary>
    public bool TryRestoreSession()
    {
        try
        {
            if (!_fileSystem.File.Exists(SessionFilePath))
            {
                return false;
            }

            // A restored token may already be expired, and GetSessionTokenAsync renews it on first
            // use; a file holding JSON null gives false.
            _token = JsonSerializer.Deserialize<MarketplaceToken>(Unprotect(_fileSystem.File.ReadAllBytes(SessionFilePath)));
            return _token is not null;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or CryptographicException or JsonException)
        {
            _log.LogWarning(e, "The kept marketplace session could not be read");
            return false;
        }
    }

    /// <summary>Forgets the session.</summary>
    public void ClearSession()
    {
        _token = null;
        try
        {
            if (_fileSystem.File.Exists(SessionFilePath))
            {
                _fileSystem.File.Delete(SessionFilePath);
            }
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            _log.LogWarning(e, "The kept marketplace session could not be deleted");
        }
    }

    private async Task<MarketplaceToken?> RequestTokenAsync(Dictionary<string, string> form)
    {
        try
        {
            using var response = await _httpClient.PostAsync(_service.GetGatewayUri("oauth", "token"), new FormUrlEncodedContent(form));
            if (!response.IsSuccessStatusCode)
            {
                _log.LogWarning("The marketplace refused the {GrantType} token request ({Status})", form["grant_type"], response.StatusCode);
                return null;
            }

            var body = await response.Content.ReadFromJsonAsync<TokenResponse>();
            // An expires_in of 3600 sets ExpiresAt one hour from now, while a missing or zero
            // value makes the token expire at once. When a refresh answer carries no new refresh
            // token, the one just sent is kept; a code exchange has none to keep, so it stays
            // null.
            return string.IsNullOrEmpty(body?.AccessToken)
                ? null
                : new MarketplaceToken(body.AccessToken, body.RefreshToken ?? form.GetValueOrDefault("refresh_token"), DateTime.UtcNow.AddSeconds(body.ExpiresIn));
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException)
        {
            _log.LogWarning(e, "The marketplace token request failed");
            return null;
        }
    }

    /// <summary>
    /// Data written unencrypted on other systems is read back unencrypted. A file encrypted by
    /// another Windows user fails with CryptographicException, which TryRestoreSession logs.
    /// </summary>
    private static byte[] Protect(byte[] data)
        => OperatingSystem.IsWindows() ? ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser) : data;

    private static byte[] Unprotect(byte[] data)
        => OperatingSystem.IsWindows() ? ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser) : data;
}
