using Obvoto.Prompter.Datatypes.Enums;

namespace Obvoto.Prompter.Services.Auth;

/// <summary>
/// Storage for chat/streaming platform access tokens, one entry per
/// <see cref="ChatPlatform"/>.
/// </summary>
internal interface ITokenStorageService
{
    /// <summary>
    /// Writes or replaces the stored token for <paramref name="provider"/>.
    /// </summary>
    void Save(ChatPlatform provider, PersistedToken token);

    /// <summary>
    /// Returns the stored token for <paramref name="provider"/>, or <c>null</c>
    /// if absent.
    /// </summary>
    PersistedToken Load(ChatPlatform provider);

    /// <summary>
    /// Removes the stored token for <paramref name="provider"/>.
    /// </summary>
    void Delete(ChatPlatform provider);
}
