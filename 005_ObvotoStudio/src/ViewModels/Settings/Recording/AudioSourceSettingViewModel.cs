using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Recording;

/// <summary>
/// ViewModel for the Audio Source setting that allows users to select an audio input device.
/// </summary>
internal sealed class AudioSourceSettingViewModel : SettingItemViewModel
{
    /// <summary>
    /// Holds no selection state of its own. Device choices live in the given
    /// AudioSourceSelectionViewModel, and the base is built without audio/video state.
    /// </summary>
    public AudioSourceSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher,
        AudioSourceSelectionViewModel audioSourceSelection) : base(model, dispatcher)
    {
        AudioSourceSelection = audioSourceSelection;
    }

    /// <summary>
    /// Gets the audio source selection ViewModel for managing device choices.
    /// </summary>
    public AudioSourceSelectionViewModel AudioSourceSelection { get; }
}
