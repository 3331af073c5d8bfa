namespace Obvoto.WaveLink.AppLogic.Datatypes;

/// <summary>
///     Represents the audio level for a stereo pair.
/// </summary>
public readonly record struct AudioLevel(float Left, float Right)
{
    /// <summary>
    /// A zero audio level for the left and right channel.
    /// </summary>
    public static AudioLevel Zero => new AudioLevel(0, 0);
};
