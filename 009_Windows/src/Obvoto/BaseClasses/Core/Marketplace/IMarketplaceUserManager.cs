using System;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Marketplace
{
    /// <summary>
    /// Current marketplace account state. LoginStatusChanged carries the new login state as a bool,
    /// and AvatarUpdated carries a string. The profile properties describe the signed-in user, so
    /// read them together with IsLogged. UpdateUserInfoAsync and TryRestoreSessionAsync report
    /// failure through false rather than by throwing. TryRestoreSessionAsync is the silent path, so
    /// a false result leaves the user logged out without prompting.
    /// </summary>
    public interface IMarketplaceUserManager
    {
        /// <summary>
        /// Occurs when the user login status changes.
        /// </summary>
        event EventHandler<bool> LoginStatusChanged;

        /// <summary>
        /// Occurs when the user avatar is updated.
        /// </summary>
        event EventHandler<string> AvatarUpdated;

        /// <summary>
        /// Gets the marketplace user name.
        /// </summary>
        string UserName { get; }

        /// <summary>
        /// Gets the marketplace user identifier.
        /// </summary>
        string UserId { get; }

        /// <summary>
        /// Gets the marketplace country code.
        /// </summary>
        string CountryCode { get; }

        /// <summary>
        /// Gets the marketplace user preferred currency.
        /// </summary>
        string PreferredCurrency { get; }

        /// <summary>
        /// Gets the marketplace user initials.
        /// </summary>
        string UserInitials { get; }

        /// <summary>
        /// Gets the marketplace user avatar file path.
        /// </summary>
        string AvatarFilePath { get; }

        /// <summary>
        /// Gets the marketplace user avatar default color.
        /// </summary>
        string DefaultAvatarColor { get; }

        /// <summary>
        /// Determines whether the user is logged in the marketplace.
        /// </summary>
        /// <returns><see langword="true"/> if the user is logged in, otherwise <see langword="false"/>.</returns>
        bool IsLogged();

        /// <summary>
        /// Logout the user.
        /// </summary>
        /// <returns>a <see cref="Task" /> that represents the asynchronous operation.</returns>
        Task LogoutAsync();

        /// <summary>
        /// Updates the user information.
        /// </summary>
        /// <param name="userInfo">The metadata to update.</param>
        /// <returns><see langword="true"/> if the user information was updated successfully, otherwise <see langword="false"/>.</returns>
        Task<bool> UpdateUserInfoAsync(UserInfo userInfo);

        /// <summary>
        /// Updates the user avatar.
        /// </summary>
        /// <param name="bytes">The avatar bytes.</param>
        /// <param name="avatarUrl">URL of the avatar image.</param>
        /// <returns>a <see cref="Task" /> that represents the asynchronous operation</returns>
        Task SetUserAvatarAsync(byte[] bytes, string avatarUrl);

        /// <summary>
        /// Attempts to silently restore a marketplace session.
        /// </summary>
        /// <returns><see langword="true"/> if the session was restored, otherwise <see langword="false"/>.</returns>
        Task<bool> TryRestoreSessionAsync();

        /// <summary>The page the member signs in on; null when it cannot be built.</summary>
        Uri? GetExternalLoginUrl();

        /// <summary>The page a new member registers on; null when it cannot be built.</summary>
        Uri? GetExternalRegisterUrl();
    }
}
