/*
 * Merges several model providers into one. Its model list joins theirs in construction order, and
 * an execution provider counts as supported if any of them supports it. Model creation goes to the
 * first provider that lists the requested id, and Refresh is passed on to each provider.
 */
using Obvoto.Prompter.VoiceSync.Models;

namespace Obvoto.Prompter.VoiceSync.Speech;

internal sealed class CompositeSpeechTranscriptionModelProvider : ISpeechTranscriptionModelProvider
{
    private readonly IReadOnlyList<ISpeechTranscriptionModelProvider> _providers;

    public CompositeSpeechTranscriptionModelProvider(params ISpeechTranscriptionModelProvider[] providers)
    {
        _providers = providers;
    }

    public IReadOnlyList<SpeechModelInfo> AvailableModels
        => _providers.SelectMany(p => p.AvailableModels).ToList();

    public bool Supports(ModelExecutionProvider executionProvider)
        => _providers.Any(p => p.Supports(executionProvider));

    public ISpeechTranscriptionModel CreateModel(string modelId)
    {
        // When two providers list the same id, the earlier one wins; if none matches, a
        // KeyNotFoundException names every available id.
        var provider = _providers.FirstOrDefault(p =>
            p.AvailableModels.Any(m => m.ModelId == modelId));

        return provider?.CreateModel(modelId)
               ?? throw new KeyNotFoundException(
                   $"Model '{modelId}' not found. Available: {string.Join(", ", AvailableModels.Select(m => m.ModelId))}");
    }

        public void Refresh()
    {
        foreach (var provider in _providers)
            provider.Refresh();
    }
}
