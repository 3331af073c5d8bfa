/*
 * Looks up model details by id and creates a transcription model for an id.
 */
namespace Obvoto.Prompter.VoiceSync.Speech;

internal interface ISpeechTranscriptionModelProvider
{
    SpeechModelInfo GetModel(string modelId);
    ISpeechTranscriptionModel CreateModel(string modelId);
}
