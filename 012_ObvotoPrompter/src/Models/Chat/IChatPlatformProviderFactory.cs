/*
 * Creates an IChatPlatformProvider for a platform, paired with the given auth provider.
 */
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Prompter.Display;

namespace Obvoto.Prompter.Models.Chat;

internal interface IChatPlatformProviderFactory
{
    IChatPlatformProvider Create(ChatPlatform platform, IChatAuthProvider chatAuthProvider);
}
