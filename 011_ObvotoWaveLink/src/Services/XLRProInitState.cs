namespace Obvoto.WaveLink.Services;

/// <summary>
/// The XLR Pro initialization state.
/// </summary>
internal enum XLRProInitState
{
    /// <summary>
    /// The initialization is not started.
    /// </summary>
    NotStarted = 0,

    /// <summary>
    /// The initialization is pending.
    /// </summary>
    Pending,

    /// <summary>
    /// The initialization is completed.
    /// </summary>
    Completed,
}
