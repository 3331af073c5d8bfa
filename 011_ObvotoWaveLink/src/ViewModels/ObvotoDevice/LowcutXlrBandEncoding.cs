/*
 * Maps a low-cut on/off state and frequency to two band flags and back; a disabled state or both
 * flags off round-trips as null.
 */
namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public static class LowcutXlrBandEncoding
{
    public static (bool Band1On, bool Band2On) Encode(bool isEnabled, LowcutXlrValues frequency)
    {
        return (
            Band1On: isEnabled && frequency == LowcutXlrValues.Hz80,
            Band2On: isEnabled && frequency == LowcutXlrValues.Hz120
        );
    }

    public static LowcutXlrValues? Decode(bool band1On, bool band2On)
    {
        // Band 1 wins when both flags are set, so (true, true) decodes as Hz80.
        if (!band1On)
        {
            return !band2On ? null : LowcutXlrValues.Hz120;
        }
        return LowcutXlrValues.Hz80;
    }
}
