/*
 * Holds the mute, volume and active state a mix input starts with; Default is unmuted, volume 1.0,
 * inactive.
 */
namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;

internal record AudioInputMixModelInitState(
    bool IsMuted, 
    float Volume, 
    bool IsActive)
{
    internal static AudioInputMixModelInitState Default { get; } = new(
        IsMuted: false,
        Volume: 1.0f,
        IsActive: false
    );
}
