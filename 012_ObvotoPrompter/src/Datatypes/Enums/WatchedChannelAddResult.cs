/*
 * Outcomes of adding a watched channel.
 */
namespace Obvoto.Prompter.Datatypes.Enums;

internal enum WatchedChannelAddResult
{
    Added,
    NotSignedIn,
    NotFound,
    AlreadyAdded,
    QuotaExceeded,
    Failed,
    /// <summary>
    /// Shares the value 0 with Added, so the two compare equal.
    /// </summary>
    Success = Added,
}
