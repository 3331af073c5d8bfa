/*
 * Loads one transcription model by id, starts and stops live transcription, and raises an event
 * with each recognised text.
 */
namespace Obvoto.Prompter.VoiceSync.Speech;

internal interface ISpeechTranscriptionService
{
    event EventHandler<string>? TranscriptionAvailable;

    string? LoadedModelId { get; }
    bool IsRunning { get; }

    Task<bool> LoadModelAsync(string modelId);
    Task UnloadModelAsync();
    Task<bool> StartAsync();
    Task StopAsync();
}
