/*
 * Saves, loads and deletes one persisted token for each chat platform; Load returns null-able
 * results.
 */
using Obvoto.Prompter.Datatypes.Enums;

namespace Obvoto.Prompter.Services.Auth;

internal interface ITokenStorageService
{
    void Save(ChatPlatform provider, PersistedToken token);
    PersistedToken? Load(ChatPlatform provider);
    void Delete(ChatPlatform provider);
}
