using System.Runtime.CompilerServices;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Services.Chat;

namespace Obvoto.Prompter.Models.Chat.Mock;

/// <summary>
/// Both the platform provider and the chat client of a mock account, which impersonates a
/// platform without signing in to it. It is never live and reads no chat: a mock account is
/// shown live through the force-live demo mode, whose feed the renderer generates.
/// </summary>
internal sealed class MockChatPlatformProvider(ChatPlatform platform, ChatUserInfo userInfo) : IChatPlatformProvider, IChatClient
{
    public bool IsChatStreamQuotaFree => true;

    /// <summary>As the impersonated platform's provider answers, so the demo broadcast takes the same path.</summary>
    public bool SupportsMultipleBroadcasts => platform == ChatPlatform.YouTube;

    public Task<ChatUserInfo> GetUserAsync(CancellationToken ct = default) => Task.FromResult(userInfo);

    public Task<LiveStatus> GetIsLiveAsync(string? identifier, CancellationToken ct = default) => Task.FromResult(LiveStatus.Default);

    public Task<string?> GetLiveChatIdAsync(string? identifier, CancellationToken ct = default) => Task.FromResult<string?>(null);

    public async IAsyncEnumerable<ChatEvent> ReadEventsAsync(ChatSourceKey source, ChatResumeState resume, [EnumeratorCancellation] CancellationToken ct = default)
    {
        await Task.CompletedTask;
        yield break;
    }

    public void Dispose()
    {
    }
}
