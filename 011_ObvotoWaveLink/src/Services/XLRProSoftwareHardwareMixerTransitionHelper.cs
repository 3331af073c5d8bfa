using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.ViewModels.Navigation;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Follows the switch between the XLR Pro's hardware mixer and the software mixer. The hardware
/// mixer holds at most <see cref="MaxNonXlrProChannels"/> channels besides the XLR Pro's own, so
/// with more channels the navigation starts on the mixing table, where the user picks which stay
/// (see <see cref="HwMixerInputSelectionService"/>).
/// </summary>
internal sealed class XLRProSoftwareHardwareMixerTransitionHelper : IXlrProChannelOverflowState, IDisposable
{
    /// <summary>The same limit HwMixerInputSelectionService applies to the hardware mixer.</summary>
    internal const int MaxNonXlrProChannels = 8;

    private readonly IAudioMixer _audioMixer;

    public XLRProSoftwareHardwareMixerTransitionHelper(IAudioMixer audioMixer)
    {
        _audioMixer = audioMixer;
    }

    public bool HasTooManyNonXlrProChannels =>
        _audioMixer.Inputs.Count(input => input.WaveDeviceType != WaveDeviceType.WaveXLRPro) > MaxNonXlrProChannels;

    public void Dispose()
    {
    }
}
