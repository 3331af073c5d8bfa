/*
 * Lists the available speech models, tells whether a model kind is supported, creates a model by
 * id and refreshes its list.
 */
using Obvoto.Prompter.VoiceSync.Models;
using System.Collections.Generic;

namespace Obvoto.Prompter.VoiceSync.Speech;

internal interface ISpeechTranscriptionModelProvider
{
    IReadOnlyList<SpeechModelInfo> AvailableModels { get; }

    bool Supports(ModelExecutionProvider executionProvider);

    ISpeechTranscriptionModel CreateModel(string modelId);

    void Refresh();
}
