namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
/// The hosts that a soundboard deep link may download its sound from without asking the user.
/// </summary>
public interface ISoundboardAllowedHostsProvider
{
    /// <summary>
    /// Checks the source against the last downloaded list, or the one kept in the settings.
    /// </summary>
    bool IsAllowedSource(Uri source);

    /// <summary>
    /// Waits, for a bounded time, until the first download of the list has ended.
    /// </summary>
    Task WaitForFirstDownloadAsync();
}
