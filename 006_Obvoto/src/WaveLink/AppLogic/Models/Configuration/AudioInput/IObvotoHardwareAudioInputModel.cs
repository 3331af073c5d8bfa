namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

/// <summary>
/// An input fed by an Obvoto device (a Wave device, VOXARA or XLR Pro, real or a presentation
/// fake), as opposed to third-party hardware.
/// </summary>
public interface IObvotoHardwareAudioInputModel : IHardwareAudioInputModel
{
}
