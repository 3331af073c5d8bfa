namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

/// <summary>
/// Live stage level-meter values pushed by the audio host.
/// </summary>
internal readonly record struct DspMeterValues(
    float ExpanderAttenuation,
    float ExpanderKeyLevel,
    float ExpanderOutLevel,
    float CompressorAttenuation,
    float CompressorKeyLevel,
    float CompressorOutLevel)
{
    /// <summary>
    /// Unknown values.
    /// </summary>
    public static DspMeterValues Unknown => new(
        float.NaN,
        float.NaN,
        float.NaN,
        float.NaN,
        float.NaN,
        float.NaN);
}
