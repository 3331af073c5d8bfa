/*
 * Declares the central chat service: initialization, sign-in, reauthentication and removal for
 * each platform, mock accounts keyed by Guid, and watched channels added from a query string.
 * Events report chats connecting, disconnecting and reconnecting, and ConnectedChats holds the
 * current chat models.
 */
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;
using Microsoft.UI;
using System.Collections.Concurrent;

namespace Obvoto.Prompter.Services.Chat;

internal interface IChatService
{
    event EventHandler<ConnectedChatModel> ChatConnected;
    event EventHandler<ConnectedChatModel> ChatDisconnected;
    /// <summary>
    /// Reconnect passes both the old and the new model as a named tuple, so handlers can tell which
    /// instance replaced which.
    /// </summary>
    event EventHandler<(ConnectedChatModel Old, ConnectedChatModel New)> ChatReconnected;

    ICollection<ConnectedChatModel> ConnectedChats { get; }

    Task InitializeAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns an IDisposable, so a consumer's registration is released by disposing the handle.
    /// </summary>
    IDisposable RegisterChatConsumer();

    bool IsSignedIntoProvider(ChatPlatform platform);

    Task<bool> AuthenticateProviderAsync(ChatPlatform platform, WindowId parentWindowId, CancellationToken cancellationToken = default);

    Task<bool> ReauthenticateProviderAsync(ChatPlatform platform, WindowId parentWindowId, CancellationToken cancellationToken = default);

    Task RemoveProviderAsync(ChatPlatform platform);

    IEnumerable<ConnectedChatModel> MockAccounts { get; }

    /// <summary>
    /// Returns the created model; the avatar source path is optional.
    /// </summary>
    Task<ConnectedChatModel> AddMockAccountAsync(ChatPlatform platform, string displayName, string? avatarSourcePath = null);

    /// <summary>
    /// The title and avatar path are nullable, and forceLive is passed on every update.
    /// </summary>
    Task UpdateMockAccountAsync(Guid id, string displayName, string? demoBroadcastTitle, bool forceLive, string? avatarSourcePath = null);

    Task RemoveMockAccountAsync(Guid id);

    IEnumerable<ConnectedChatModel> WatchedChannels { get; }

    /// <summary>
    /// Returns a WatchedChannelAddResult instead of the model, unlike AddMockAccountAsync.
    /// </summary>
    Task<WatchedChannelAddResult> AddWatchedChannelAsync(ChatPlatform platform, string query, CancellationToken cancellationToken = default);

    Task RemoveWatchedChannelAsync(Guid id);
}
