using System;
using System.Threading.Tasks;

namespace Obvoto.Prompter.VoiceSync.Speech;

internal interface ISpeechTranscriptionService : IDisposable
{
    event EventHandler<string> TranscriptionAvailable;

    string LoadedModelId { get; }

    /// <summary>
    /// The language of the loaded model, or null while none is loaded.
    /// </summary>
    string? LoadedModelLanguage { get; }

    bool IsRunning { get; }

    /// <summary>
    /// Loading and starting report success as a bool result.
    /// </summary>
    Task<bool> LoadModelAsync(string modelId);

    Task UnloadModelAsync();

    Task<bool> StartAsync();

    Task StopAsync();

    void SoftClear();
}
