/*
 * Creates a SpeechModelViewModel scoped to one device by its scope key.
 */
namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

internal interface ISpeechModelViewModelFactory
{
    SpeechModelViewModel Create(string deviceScopeKey);
}
