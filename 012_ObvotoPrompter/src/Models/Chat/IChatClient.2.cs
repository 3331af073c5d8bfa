/*
 * Streams incoming prompter chat messages for one chat source as an async sequence.
 */
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Models.Chat;

internal interface IChatClient
{
    IAsyncEnumerable<PrompterIncomingChatMessage> ReadMessagesAsync(
        ChatSourceKey source,
        CancellationToken ct = default);
}
