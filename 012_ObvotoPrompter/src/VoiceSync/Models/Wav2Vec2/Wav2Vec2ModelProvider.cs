/*
 * Builds a cached list of speech models by scanning the configured model directory once, on first
 * access. Each subfolder whose info file parses and names the Wav2Vec2 execution provider
 * contributes one entry per language it lists. Refresh clears the cache, so the next read scans
 * the disk again. CreateModel looks up an entry by id, re-reads that folder's info file for
 * provider exclusions, and builds a transcription model that uses the shared session factory and
 * file system.
 */
using System.IO;
using System.IO.Abstractions;
using System.Text.Json;
using Obvoto.Prompter.VoiceSync.Models;
using Obvoto.Prompter.VoiceSync.Models.Records;
using Obvoto.Prompter.VoiceSync.Speech;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.VoiceSync.Models.Wav2Vec2;

/// <summary>
///     Enumerates CTC transcription models already present on disk and hands out per-model transcription sessions
///     constructed from the shared execution layer.
/// </summary>
internal sealed class Wav2Vec2ModelProvider : ISpeechTranscriptionModelProvider
{
    private readonly IFileSystem _fileSystem;

    private readonly IInferenceSessionFactory _sessionFactory;

    private readonly IVoiceSyncConfiguration _voiceSyncConfig;

    private readonly ILoggerFactory _loggerFactory;

    /// <summary>
    /// Null means not scanned yet, or cleared by Refresh. Folders added on disk stay invisible
    /// until the cache is cleared.
    /// </summary>
    private List<SpeechModelInfo>? _availableModels;

    private const ModelExecutionProvider _modelExecutionProvider = ModelExecutionProvider.Wav2Vec2;

    public Wav2Vec2ModelProvider(IFileSystem fileSystem,
                                 IInferenceSessionFactory sessionFactory,
                                 IVoiceSyncConfiguration voiceSyncConfig,
                                 ILoggerFactory loggerFactory)
    {
        _fileSystem = fileSystem;
        _sessionFactory = sessionFactory;
        _voiceSyncConfig = voiceSyncConfig;
        _loggerFactory = loggerFactory;
    }

    public IReadOnlyList<SpeechModelInfo> AvailableModels
    {
        get
        {
            if (_availableModels is null)
            {
                _availableModels = ScanForModels();
            }

            return _availableModels;
        }
    }

    public void Refresh()
    {
        _availableModels = null;
    }

    public bool Supports(ModelExecutionProvider executionProvider)
    {
        return executionProvider == ModelExecutionProvider.Wav2Vec2;
    }

    public ISpeechTranscriptionModel CreateModel(string modelId)
    {
        // Matching is an exact, case-sensitive id comparison. A model listing several languages
        // appears once per language from the same folder, so the first match supplies the
        // directory. An unknown id throws with the list of known ids.
        var model = AvailableModels.FirstOrDefault(m => m.ModelId == modelId)
                    ?? throw new KeyNotFoundException($"Model '{modelId}' not found. Available: {string.Join(", ", AvailableModels.Select(m => m.ModelId))}");

        // The info file is read again at creation time. A missing or unreadable file, or an absent
        // list, gives an empty exclusion list.
        IReadOnlyList<string> unsupportedExecutionProviders = TryReadModelInfo(model.ModelDirectory)?.UnsupportedExecutionProviders ?? [];

        return new Wav2Vec2TranscriptionModel(model.ModelId,
                                              model.DisplayName,
                                              model.Language,
                                              model.ModelDirectory,
                                              unsupportedExecutionProviders,
                                              _sessionFactory,
                                              _fileSystem,
                                              _loggerFactory.CreateLogger<Wav2Vec2TranscriptionModel>());
    }

    private List<SpeechModelInfo> ScanForModels()
    {
        if (!_fileSystem.Directory.Exists(_voiceSyncConfig.ModelDirectory))
        {
            return [];
        }

        var models = new List<SpeechModelInfo>();

        // Only immediate subfolders are examined; nested folders are not searched.
        foreach (string dir in _fileSystem.Directory.GetDirectories(_voiceSyncConfig.ModelDirectory))
        {
            ModelLocalInfo? info = TryReadModelInfo(dir);

            if (info is null)
            {
                continue;
            }

            // Folders for other execution providers share this directory and are skipped here.
            if (info.ExecutionProvider != _modelExecutionProvider)
            {
                continue;
            }

            // A model listing ["en", "de"] yields two entries that share id, version and
            // directory. An empty language list yields none.
            models.AddRange(info.Languages.Select(language => new SpeechModelInfo(info.Id,
                                                                                  info.DisplayName,
                                                                                  language,
                                                                                  info.Version,
                                                                                  dir,
                                                                                  ModelExecutionProvider.Wav2Vec2)));
        }

        return models;
    }

    /// <summary>
    /// Returns null for a missing file, for any read or parse exception, or for JSON that is
    /// literally null. Callers treat every null as "not a usable model".
    /// </summary>
    private ModelLocalInfo? TryReadModelInfo(string modelDirectory)
    {
        string infoPath = _fileSystem.Path.Combine(modelDirectory, _voiceSyncConfig.ModelInfoFileName);

        if (!_fileSystem.File.Exists(infoPath))
        {
            return null;
        }

        try
        {
            string json = _fileSystem.File.ReadAllText(infoPath);

            return JsonSerializer.Deserialize(json, ModelLocalInfoContext.Default.ModelLocalInfo);
        }
        catch
        {
            return null;
        }
    }
}
