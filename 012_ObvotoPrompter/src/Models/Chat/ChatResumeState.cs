using System.Runtime.CompilerServices;
using System.Threading;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Resume cursor for a polled upstream chat: the last page token plus a bounded
/// set of delivered message ids, so that messages already delivered can be
/// filtered out when polling resumes.
/// </summary>
internal sealed class ChatResumeState
{
    internal const int MaxDeliveredIds = 600;

    /// <summary>
    /// One lock guards both the page token and the delivered-id set.
    /// </summary>
    private readonly Lock _lock = new();
    private readonly BoundedIdSet _deliveredIds = new(MaxDeliveredIds);
    private string? _pageToken;

    /// <summary>The next-page token of the last consumed poll page.</summary>
    internal string? PageToken
    {
        get { using ( _lock.EnterScope() ) { return _pageToken; } }
        set { using ( _lock.EnterScope() ) { _pageToken = value; } }
    }

    internal bool WasDelivered(string messageId)
    {
        using ( _lock.EnterScope() )
        {
            return _deliveredIds.Contains(messageId);
        }
    }

    /// <summary>
    /// Each call takes the lock on its own, so a WasDelivered check followed by MarkDelivered is
    /// not atomic as a pair.
    /// </summary>
    internal void MarkDelivered(string messageId)
    {
        using ( _lock.EnterScope() )
        {
            _deliveredIds.Add(messageId);
        }
    }
}
