namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Expansion value for AudioInput.data.type for WAVE Hardware Controllers: can be commonWave, waveXLRPro or thirdParty.
/// </summary>
internal static class DeviceTypeValues
{
    /// <summary>
    /// These strings are sent over the wire and must match exactly, including case.
    /// </summary>
    public const string CommonWave = "commonWave";
    public const string WaveXLRPro = "waveXLRPro";
    public const string ThirdParty = "thirdParty";
}
