/*
 * Drives the browser sign-in. It builds login and register URLs that carry the application's
 * callback URI, recognizes that callback when it comes back, and exchanges its code through
 * TokenManager. Only a successful exchange raises SessionStarted, on which the member is loaded.
 * It also recognizes the web site's logout page in an embedded web view.
 */
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
/// The marketplace sign-in (OAuth 2.0 authorization code): the browser signs the member in on the
/// marketplace web site, which sends them back to the application's protocol
/// (<c>scheme://oauth/callback?code=...</c>); the code is exchanged for a session.
/// </summary>
public class ObvotoOAuth : IObvotoOAuth
{
    private const string CallbackHost = "oauth";

    private readonly MarketplaceService _service;
    private readonly TokenManager _tokens;
    private readonly ILogger<ObvotoOAuth> _log;

    public ObvotoOAuth(MarketplaceService service, TokenManager tokens, ILogger<ObvotoOAuth> log)
    {
        _service = service;
        _tokens = tokens;
        _log = log;
    }

    /// <summary>Raised after a sign-in redirect gave a session.</summary>
    public event EventHandler? SessionStarted;

    private string RedirectUri => $"{_service.Configuration.UrlScheme}//{CallbackHost}/callback";

    public Uri BuildLoginUrl() => WithQuery(_service.GetWebsiteUri("login"));

    public Uri BuildCreateAccountUrl() => WithQuery(_service.GetWebsiteUri("register"));

    /// <summary>
    /// Only scheme and host are compared, case-insensitively; the path and query are not checked
    /// here.
    /// </summary>
    public bool IsOAuthResponse(Uri uri)
        => string.Equals(uri.Scheme + ":", _service.Configuration.UrlScheme, StringComparison.OrdinalIgnoreCase)
           && string.Equals(uri.Host, CallbackHost, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Matches a URL on the web site's host whose path ends in /logout, ignoring a trailing slash,
    /// so /account/logout/ qualifies.
    /// </summary>
    public bool IsWebviewLogoutResponse(string urlFromWebView)
        => Uri.TryCreate(urlFromWebView, UriKind.Absolute, out var uri)
           && uri.Host == _service.GetWebsiteUri().Host
           && uri.AbsolutePath.TrimEnd('/').EndsWith("/logout", StringComparison.OrdinalIgnoreCase);

    public async Task<bool> HandleOAuthRedirectAsync(Uri uri)
    {
        if (!IsOAuthResponse(uri))
        {
            return false;
        }

        var query = System.Web.HttpUtility.ParseQueryString(uri.Query);
        // A missing or empty code, as when the sign-in was declined, is logged with the error
        // parameter and gives false.
        if (query["code"] is not { Length: > 0 } code)
        {
            _log.LogWarning("Sign-in redirect without a code ({Error})", query["error"]);
            return false;
        }

        if (!await _tokens.ExchangeAuthorizationCodeAsync(code, RedirectUri))
        {
            return false;
        }

        SessionStarted?.Invoke(this, EventArgs.Empty);
        return true;
    }

    /// <summary>
    /// Replaces any query the page had with the escaped redirect_uri and app name.
    /// </summary>
    private Uri WithQuery(Uri page)
        => new UriBuilder(page)
        {
            Query = $"redirect_uri={Uri.EscapeDataString(RedirectUri)}&app={Uri.EscapeDataString(_service.Configuration.AppProductName)}",
        }.Uri;
}
