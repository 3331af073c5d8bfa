namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>Handles the OAuth authentication flow for the Obvoto Marketplace login process.</summary>
public interface IObvotoOAuth
{
    /// <summary>Creates the login URI for the current country.</summary>
    Uri BuildLoginUrl();

    /// <summary>Creates the account creation URI for the current country.</summary>
    Uri BuildCreateAccountUrl();

    /// <summary>Validates if a URI is an OAuth response.</summary>
    bool IsOAuthResponse(Uri uri);

    /// <summary>Validates if a URL is an OAuth logout response.</summary>
    bool IsWebviewLogoutResponse(string urlFromWebView);

    /// <summary>Processes the OAuth response URI and handles authentication result.</summary>
    Task<bool> HandleOAuthRedirectAsync(Uri uri);
}
