/*
 * Creates a MicrophoneSelectionViewModel scoped to one device by its scope key.
 */
namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

internal interface IMicrophoneSelectionViewModelFactory
{
    MicrophoneSelectionViewModel Create(string deviceScopeKey);
}
