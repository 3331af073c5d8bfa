/*
 * Creates a chat client for a platform, paired with the auth provider passed in.
 */
using Obvoto.Prompter.Datatypes.Enums;

namespace Obvoto.Prompter.Models.Chat;

internal interface IChatClientFactory
{
    IChatClient Create(ChatPlatform platform, IChatAuthProvider chatAuthProvider);
}
