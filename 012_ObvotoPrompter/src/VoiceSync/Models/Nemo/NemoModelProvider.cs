/*
 * Lists the NeMo speech models found in subdirectories of the configured model directory and
 * builds transcription models for them. The list is scanned lazily on the first read of
 * AvailableModels and cached until Refresh clears it. CreateModel looks the id up in that cached
 * list, then reads the directory's info file again to get its compile and
 * unsupported-execution-provider settings. A directory whose info file is missing, unreadable or
 * names another execution provider is skipped rather than failing the scan.
 */
using System.IO.Abstractions;
using System.Text.Json;

using Microsoft.Extensions.Logging;

using Obvoto.Prompter.VoiceSync.Models.Records;
using Obvoto.Prompter.VoiceSync.Speech;

namespace Obvoto.Prompter.VoiceSync.Models.Nemo;

/// <summary>
/// Discovers NVIDIA NeMo models in the configured VoiceSync model directory and
/// constructs model instances for them.
/// </summary>
/// <param name="fileSystem">File system abstraction used to enumerate model directories.</param>
internal sealed class NemoModelProvider(
    IFileSystem fileSystem,
    IInferenceSessionFactory sessionFactory,
    IVoiceSyncConfiguration voiceSyncConfig,
    ILoggerFactory loggerFactory) : ISpeechTranscriptionModelProvider
{
    private const ModelExecutionProvider _modelExecutionProvider = ModelExecutionProvider.Nemo;
    private readonly IFileSystem _fileSystem = fileSystem;
    private readonly IInferenceSessionFactory _sessionFactory = sessionFactory;
    private readonly IVoiceSyncConfiguration _voiceSyncConfig = voiceSyncConfig;
    private readonly ILoggerFactory _loggerFactory = loggerFactory;

    private List<SpeechModelInfo>? _availableModels;

    public IReadOnlyList<SpeechModelInfo> AvailableModels
    {
        get
        {
            // The scan runs on the first access after construction or after Refresh; later reads
            // reuse the cached list.
            _availableModels ??= ScanForModels();
            return _availableModels;
        }
    }

    public void Refresh()
    {
        _availableModels = null;
    }

    public bool Supports(ModelExecutionProvider executionProvider) => executionProvider == ModelExecutionProvider.Nemo;

    public ISpeechTranscriptionModel CreateModel(string modelId)
    {
        // Several entries can share one id (one per language), and the first match wins, so the
        // language passed on is the first one listed in the info file.
        var modelInfo = AvailableModels.FirstOrDefault(m => m.ModelId == modelId)
                        ?? throw new KeyNotFoundException($"Model '{modelId}' not found. Available: {string.Join(", ", AvailableModels.Select(m => m.ModelId))}");
        // If the info file can no longer be read here, localInfo is null, so the model gets a null
        // Compiled value and an empty unsupported-provider list.
        var localInfo = TryReadModelInfo(modelInfo.ModelDirectory);

        return new NemoTranscriptionModel(
            modelInfo.ModelId,
            modelInfo.DisplayName,
            modelInfo.Language,
            modelInfo.ModelDirectory,
            localInfo?.Compiled,
            localInfo?.UnsupportedExecutionProviders ?? [],
            _sessionFactory,
            _fileSystem,
            _loggerFactory.CreateLogger<NemoTranscriptionModel>());
    }

    private List<SpeechModelInfo> ScanForModels()
    {
        List<SpeechModelInfo> models = [];

        // A missing directory yields an empty list, which stays cached until Refresh.
        if (!_fileSystem.Directory.Exists(_voiceSyncConfig.ModelDirectory))
        {
            return models;
        }

        var directories = _fileSystem.Directory.GetDirectories(_voiceSyncConfig.ModelDirectory);
        foreach (var dir in directories)
        {
            var info = TryReadModelInfo(dir);
            if (info is null || info.ExecutionProvider != ModelExecutionProvider.Nemo)
            {
                // Skip non-Nemo models silently - they're handled by other providers.
                continue;
            }

            // For example, an info file listing two languages adds two entries with the same id
            // and directory.
            models.AddRange(info.Languages.Select(language => new SpeechModelInfo(
                info.Id,
                info.DisplayName,
                language,
                info.Version,
                dir,
                ModelExecutionProvider.Nemo)));
        }

        return models;
    }

    /// <summary>
    /// Reads the model info descriptor from the given directory, or returns
    /// <see langword="null"/> if the file is missing or malformed.
    /// </summary>
    private ModelLocalInfo? TryReadModelInfo(string modelDirectory)
    {
        var infoPath = _fileSystem.Path.Combine(modelDirectory, _voiceSyncConfig.ModelInfoFileName);
        if (!_fileSystem.File.Exists(infoPath))
        {
            return null;
        }

        try
        {
            var json = _fileSystem.File.ReadAllText(infoPath);
            // Any read or parse exception is caught below and turned into null, so a malformed
            // file only drops that one directory.
            return JsonSerializer.Deserialize(json, ModelLocalInfoContext.Default.ModelLocalInfo);
        }
        catch
        {
            return null;
        }
    }
}
