using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;
using Microsoft.UI;

namespace Obvoto.Prompter.Services.Chat;

/// <summary>
/// Process-wide service that owns sign-in state for every chat/streaming
/// platform.
/// </summary>
internal interface IChatService
{
    /// <summary>
    /// Fires when a platform completes sign-in.
    /// </summary>
    event EventHandler<ConnectedChatModel> ChatConnected;

    /// <summary>
    /// Fires when a provider is signed out.
    /// </summary>
    event EventHandler<ConnectedChatModel> ChatDisconnected;

    /// <summary>
    /// Fires when a provider reconnects. Carries the previous model instance
    /// and the new model.
    /// </summary>
    event EventHandler<ValueTuple<ConnectedChatModel, ConnectedChatModel>> ChatReconnected;

    /// <summary>
    /// Currently-connected chat models.
    /// </summary>
    ICollection<ConnectedChatModel> ConnectedChats { get; }

    /// <summary>
    /// Restores chat sign-ins persisted from a previous run so
    /// <see cref="ConnectedChats"/> is populated.
    /// </summary>
    Task InitializeAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Registers an active chat consumer for the lifetime of the returned
    /// <see cref="IDisposable"/>, which must be disposed when the consumer
    /// stops reading chat output.
    /// </summary>
    IDisposable RegisterChatConsumer();

    /// <summary>
    /// Returns true when the user has signed into <paramref name="platform"/>.
    /// </summary>
    bool IsSignedIntoProvider(ChatPlatform platform);

    /// <summary>
    /// Runs the sign-in for <paramref name="platform"/>. <paramref name="parentWindowId"/>
    /// is the window the sign-in popup is parented to.
    /// </summary>
    Task<bool> AuthenticateProviderAsync(ChatPlatform platform, WindowId parentWindowId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Silently attempts to re-authenticate a provider. Returns false when this fails
    /// and a manual sign-in is required.
    /// </summary>
    Task<bool> ReauthenticateProviderAsync(ChatPlatform platform, WindowId parentWindowId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Removes a provider explicitly, disconnecting its chat and wiping its
    /// stored token.
    /// </summary>
    Task RemoveProviderAsync(ChatPlatform platform);

    /// <summary>
    /// Every mock chat account configured by the user. Use <see cref="AddMockAccountAsync"/>
    /// and <see cref="UpdateMockAccountAsync"/> to mutate this list.
    /// </summary>
    IEnumerable<ConnectedChatModel> MockAccounts { get; }

    /// <summary>
    /// Creates a new mock chat account and returns the resulting
    /// <see cref="ConnectedChatModel"/>.
    /// </summary>
    Task<ConnectedChatModel> AddMockAccountAsync(ChatPlatform platform, string displayName, string avatarSourcePath);

    /// <summary>
    /// Replaces an existing mock account's display name, demo-broadcast title,
    /// live flag and (optionally) avatar.
    /// </summary>
    Task UpdateMockAccountAsync(Guid id, string displayName, string demoBroadcastTitle, bool forceLive, string avatarSourcePath = null);

    /// <summary>Removes a mock account.</summary>
    Task RemoveMockAccountAsync(Guid id);
}
