using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.ViewModels.AudioEffects
{
    /// <summary>
    /// Creates audio effect list view models.
    /// </summary>
    public interface IAudioEffectListViewModelFactory
    {
        /// <summary>
        /// The device view model may relate to a hardware input; the list is built for one input
        /// model.
        /// </summary>
        AudioEffectListViewModel New(IAudioInputModel audioInputModel, ObvotoDeviceViewModel obvotoDeviceViewModel);
    }

    /// <summary>
    /// Creates audio effect view models.
    /// </summary>
    public interface IAudioEffectViewModelFactory
    {
        /// <summary>
        /// Each effect view model wraps one filter configuration of the given input.
        /// </summary>
        AudioEffectViewModel New(EWLWFilterConfiguration filterConfiguration, IAudioInputModel audioInputModel, ObvotoDeviceViewModel obvotoDeviceViewModel);
    }
}
