/*
 * Creates inference sessions in one of two ways: pinned to one execution provider with optional
 * provider options, or with the provider chosen automatically while skipping the excluded ones.
 */
using Microsoft.ML.OnnxRuntime;
using System.Collections.Generic;

namespace Obvoto.Prompter.VoiceSync.Models;

internal interface IInferenceSessionFactory
{
    IInferenceSession TryCreatePinned(string modelPath, ExecutionProvider executionProvider, Dictionary<string, string> providerOptions = null);

    IInferenceSession Create(string modelPath, params string[] excludedExecutionProviders);
}
