namespace Obvoto.Studio.Common.Services.Entitlements;

/// <summary>
/// Host connection to the Marketplace entitlement SDK's sign-in + current-user
/// surface. A host exposes this (rather than importing the raw SDK types) so
/// its UI layer stays decoupled from the SDK.
/// </summary>
public interface IMarketplaceSignIn
{
    /// <summary>
    /// True once a user is signed in.
    /// </summary>
    bool IsLoggedIn { get; }

    /// <summary>
    /// Present the SDK's sign-in window.
    /// </summary>
    Task SignInAsync();

    /// <summary>
    /// Lets a different Marketplace account be signed in, for when the user
    /// is already signed in with an account that doesn't hold the entitlement.
    /// </summary>
    Task SignInAgainAsync();
}
