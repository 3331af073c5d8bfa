namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

/// <summary>
/// An input of a Wave XLR Pro (one of its XLR, line-in or USB/AUX ports).
/// </summary>
public interface IWaveXLRProAudioInputModel : IObvotoHardwareAudioInputModel
{
}
