/*
 * Creates a platform provider for a chat platform and auth provider.
 */
using Obvoto.Prompter.Datatypes.Enums;

namespace Obvoto.Prompter.Models.Chat;

internal interface IChatPlatformProviderFactory
{
    IChatPlatformProvider Create(ChatPlatform platform, IChatAuthProvider chatAuthProvider);
}
