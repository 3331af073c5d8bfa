namespace Obvoto.WaveLink.AppLogic.Datatypes;

/// <summary>
///     Represents the audio processing metering for a stereo pair.
/// </summary>
public readonly record struct DspMeterReadings(
    float ExpanderAttenuation, float ExpanderKeyLevel, float ExpanderOutLevel,
    float CompressorAttenuation, float CompressorKeyLevel, float CompressorOutLevel
)
{
}
