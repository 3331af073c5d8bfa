namespace Obvoto.WaveLink.ViewModels.Soundboard;

/// <summary>
///     Describes how a Soundpad responds to repeated play triggers.
/// </summary>
internal enum SoundPadMode
{
    /// <summary>
    ///     Play on first trigger, stop if triggered again while playing.
    /// </summary>
    PlayStop = 0,

    /// <summary>
    ///     Keep playing indefinitely until manually stopped.
    /// </summary>
    Loop = 1,

    /// <summary>
    ///     Restart from the beginning each time the trigger fires.
    /// </summary>
    Restart = 2,

    /// <summary>
    ///     Layer - every trigger spawns a new playback layer of the sample simultaneously.
    /// </summary>
    Multi = 3,
}
