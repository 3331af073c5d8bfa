/*
 * Joins one audio input to one audio mix. It carries that pairing's ids, mute state and volume,
 * plus an active flag switched by Activate and Deactivate, and an event for changes to persisted
 * state.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;



public interface IAudioInputMixModel : IDisposable, INotifyUpdated
{
    IAudioInputModel AudioInputModel { get; }

    AudioMixId AudioMixId { get; }
    AudioInputId AudioInputId { get; }
    AudioInputMixId AudioInputMixId { get; }

    bool IsMuted { get; set; }

    float Volume { get; set; }

    bool IsActive { get; }

    event EventHandler? PersistedStateChanged;

    void Activate();
    void Deactivate();
}

/// <summary>
/// Internal factory. Create also takes an initial state, while New takes only the input and the
/// mix.
/// </summary>
internal interface IAudioInputMixModelFactory
{
    IAudioInputMixModel Create(
        IAudioInputModel inputModel,
        IAudioMixModel mixModel,
        AudioInputMixModelInitState initState);

    IAudioInputMixModel New(IAudioInputModel inputModel, IAudioMixModel mixModel);
}
