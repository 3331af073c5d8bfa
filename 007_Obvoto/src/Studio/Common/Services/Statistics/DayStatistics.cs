namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// One calendar day, keyed by its date as yyyy-MM-dd.
/// </summary>
public sealed class DayStatistics
{
    /// <summary>
    /// This is foreground time in seconds. As with the other Sec members, it is a long while event
    /// counts stay int.
    /// </summary>
    public long ForegroundSec { get; set; }

    /// <summary>Launches by the user.</summary>
    public int Starts { get; set; }

    /// <summary>Automatic launches.</summary>
    public int Autostarts { get; set; }

    /// <summary>Recordings started.</summary>
    public int Recordings { get; set; }

    /// <summary>Recording time.</summary>
    public long RecordedSec { get; set; }

    /// <summary>Preview time.</summary>
    public long PreviewSec { get; set; }

    /// <summary>Screenshots taken.</summary>
    public int Screenshots { get; set; }

    /// <summary>Time spent prompting in a teleprompter.</summary>
    public long PromptingSec { get; set; }

    /// <summary>Time spent prompting with voice sync on.</summary>
    public long VoiceSyncSec { get; set; }

    /// <summary>Words shown while the script was read.</summary>
    public long WordsRead { get; set; }

    /// <summary>On-screen control actions.</summary>
    public int ControlActions { get; set; }

    /// <summary>Property changes sent to a camera by the app.</summary>
    public int CameraSettingChanges { get; set; }

    /// <summary>
    /// This is a flag rather than a count, unlike every other member here.
    /// </summary>
    public bool StreamDeck { get; set; }
}
