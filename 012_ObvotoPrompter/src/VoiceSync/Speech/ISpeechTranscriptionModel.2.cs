/*
 * A disposable speech model with an id, a name, a language and an expected sample rate. LoadAsync
 * reports whether loading worked, and TranscribeAsync turns float samples into text.
 */
using System;
using System.Threading.Tasks;

namespace Obvoto.Prompter.VoiceSync.Speech;

internal interface ISpeechTranscriptionModel : IDisposable
{
    string ModelId { get; }

    string DisplayName { get; }

    string Language { get; }

    uint ExpectedSampleRate { get; }

    Task<bool> LoadAsync();

    Task<string> TranscribeAsync(ReadOnlyMemory<float> samples);
}
