/*
 * Maps framerate settings to frames per second. Max yields 144, the same as Fps144, so only IsMax
 * tells them apart. Unlisted values give 60, and ToFraction builds on that number.
 */
using Obvoto.BaseClasses.Core.Helper;

namespace Obvoto.Studio.DataTypes;

public static class RecordingMaxFramerateExtensions
{
    public static bool IsMax(this RecordingMaxFramerate framerate) => framerate == RecordingMaxFramerate.Max;

    public static uint ToFramesPerSecond(this RecordingMaxFramerate framerate) => framerate switch
    {
        RecordingMaxFramerate.Fps30 => 30,
        RecordingMaxFramerate.Fps120 => 120,
        RecordingMaxFramerate.Fps144 => 144,
        RecordingMaxFramerate.Max => 144,
        _ => 60
    };

    public static Fraction ToFraction(this RecordingMaxFramerate framerate) => Fraction.FromDecimal(ToFramesPerSecond(framerate));
}
