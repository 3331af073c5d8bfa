/*
 * Loads a transcription model, reports success, and turns float audio samples into text.
 */
namespace Obvoto.Prompter.VoiceSync.Speech;

internal interface ISpeechTranscriptionModel : IDisposable
{
    string ModelId { get; }
    SpeechModelInfo ModelInfo { get; }

    Task<bool> LoadAsync();
    Task<string> TranscribeAsync(ReadOnlyMemory<float> samples);
}
