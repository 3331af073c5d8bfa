/*
 * Declares a chat client that yields ChatEvent values for one source as an async stream. The
 * stream starts from the given resume state and stops through the cancellation token.
 */
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat.Twitch.Api;
using System.Net.Http.Json;
using System.Threading.Channels;
using System.Windows;

namespace Obvoto.Prompter.Models.Chat;

internal interface IChatClient
{
    IAsyncEnumerable<ChatEvent> ReadEventsAsync(ChatSourceKey source, ChatResumeState resume, CancellationToken ct = default);
}
