using System.IO.Abstractions;
using System.Text.RegularExpressions;
using Obvoto.Prompter.VoiceSync.Models.Records;
using Obvoto.Prompter.VoiceSync.Models.Wav2Vec2;
using Obvoto.Prompter.VoiceSync.Speech;
using Microsoft.Extensions.Logging;
using Microsoft.ML.OnnxRuntime;

namespace Obvoto.Prompter.VoiceSync.Models.Nemo;

/// <summary>
/// Speech recognition backed by an ONNX export of a NeMo CTC model.
///
/// This path consumes raw audio: samples are turned into log-Mel features by
/// <see cref="LogMelFeatureExtractor"/>, decoded by the ONNX CTC head and then turned from token
/// pieces into text using the vocabulary loaded by <see cref="NemoTokenVocabulary"/>.
///
/// If a compiled model entry is present (<see cref="ModelLocalCompiledInfo"/>), the compiled model
/// is tried first on the NVIDIA runtime, with a cache directory for its engines.
/// </summary>
internal sealed partial class NemoTranscriptionModel : ISpeechTranscriptionModel
{
    private const string _compiledModelFileName = "model-compiled.onnx";
    private const string _nvidiaRuntimeCacheDirectoryName = "nv-runtime-cache";

    private readonly string _modelDirectory;
    private readonly ModelLocalCompiledInfo? _compiledInfo;
    private readonly IReadOnlyList<string> _unsupportedExecutionProviders;
    private readonly IInferenceSessionFactory _sessionFactory;
    private readonly IFileSystem _fileSystem;
    private readonly ILogger _logger;
    private readonly LogMelFeatureExtractor _featureExtractor;

    private IInferenceSession? _session;
    private Dictionary<int, string> _vocab;
    private int _blankId;
    private string? _audioInputName;
    private string? _lengthInputName;

    public NemoTranscriptionModel(
        string modelId,
        string displayName,
        string language,
        string modelDirectory,
        ModelLocalCompiledInfo? compiledInfo,
        IReadOnlyList<string> unsupportedExecutionProviders,
        IInferenceSessionFactory sessionFactory,
        IFileSystem fileSystem,
        ILogger logger)
    {
        _modelDirectory = modelDirectory;
        _compiledInfo = compiledInfo;
        _unsupportedExecutionProviders = unsupportedExecutionProviders;
        _sessionFactory = sessionFactory;
        _fileSystem = fileSystem;
        _logger = logger;
        // The extractor rate must equal ExpectedSampleRate; both are 16000 Hz.
        _featureExtractor = new LogMelFeatureExtractor(16000);
        _vocab = [];

        ModelId = modelId;
        DisplayName = displayName;
        Language = language;
    }

    /// <inheritdoc />
    public string ModelId { get; }

    /// <inheritdoc />
    public string DisplayName { get; }

    /// <inheritdoc />
    public string Language { get; }

    /// <inheritdoc />
    public uint ExpectedSampleRate => 16000;

    /// <inheritdoc />
    public async Task<bool> LoadAsync()
    {
        var modelPath = _fileSystem.Path.Combine(_modelDirectory, "model.onnx");
        var tokensPath = _fileSystem.Path.Combine(_modelDirectory, "tokens.txt");

        if (!_fileSystem.File.Exists(modelPath))
        {
            throw new FileNotFoundException($"ONNX model file not found: {modelPath}");
        }

        if (!_fileSystem.File.Exists(tokensPath))
        {
            throw new FileNotFoundException($"Tokens file not found: {tokensPath}");
        }

        (_vocab, _blankId) = NemoTokenVocabulary.Load(_fileSystem.File.ReadAllLines(tokensPath));
        LogTokensLoaded(_vocab.Count, _blankId);

        // Creating the session can take a long time, so it runs off the calling thread.
        return await Task.Run(() =>
        {
            if (TryLoadCompiledSession())
            {
                return true;
            }

            return TryLoadSession(modelPath, useNvidia: false);
        });
    }

    /// <summary>
    /// Tries to load the pre-compiled model. Returns <c>false</c> when no compiled entry was
    /// shipped for this model or the compiled file is missing from the directory, so the caller
    /// can fall back to the uncompiled model.
    /// </summary>
    private bool TryLoadCompiledSession()
    {
        if (_compiledInfo == null)
        {
            return false;
        }

        var compiledModelPath = _fileSystem.Path.Combine(_modelDirectory, _compiledModelFileName);
        if (!_fileSystem.File.Exists(compiledModelPath))
        {
            return false;
        }

        return TryLoadSession(compiledModelPath, useNvidia: true);
    }

    /// <summary>
    /// Creates the inference session: pinned to the NVIDIA runtime for compiled models, or
    /// excluding the NVIDIA and unsupported providers for the uncompiled model. Returns
    /// <c>false</c> instead of throwing when the session can't be created; the caller falls back.
    /// </summary>
    private bool TryLoadSession(string modelPath, bool useNvidia)
    {
        LogModelLoading(modelPath);

        try
        {
            var session = useNvidia
                ? CreateNvidiaSession(modelPath)
                : _sessionFactory.Create(modelPath, [ExecutionProvider.Nvidia.ToEpName(), .. _unsupportedExecutionProviders]);

            if (session == null)
            {
                return false;
            }

            _session = session;
            ResolveInputNames();
            LogModelLoaded(_audioInputName ?? string.Empty, _lengthInputName ?? "(none)", _vocab.Count);
            return true;
        }
        catch (OnnxRuntimeException ex)
        {
            if (useNvidia)
            {
                // A compiled-model failure is only a warning, because LoadAsync then tries the
                // uncompiled model. The Critical log is kept for the final path, which has no
                // fallback.
                LogCompiledModelLoadFailed(modelPath, ex.Message);
            }
            else
            {
                LogModelLoadFailed(ex.Message);
            }

            // The session is cleared on failure so TranscribeAsync keeps throwing "not loaded" and
            // never runs a half-set-up session.
            _session?.Dispose();
            _session = null;
            return false;
        }
    }

    /// <summary>
    /// Creates a hardware-pinned inference session on the NVIDIA runtime, caching compiled
    /// engines in a subdirectory of the model directory.
    /// </summary>
    private IInferenceSession? CreateNvidiaSession(string compiledModelPath)
    {
        var cacheDirectoryPath = _fileSystem.Path.Combine(_modelDirectory, _nvidiaRuntimeCacheDirectoryName);
        // The cache directory must exist before the session is created. CreateDirectory does
        // nothing if it is already there, so repeated loads reuse the cached engines.
        _fileSystem.Directory.CreateDirectory(cacheDirectoryPath);

        return _sessionFactory.TryCreatePinned(
            compiledModelPath,
            ExecutionProvider.Nvidia,
            new Dictionary<string, string> { ["nv_runtime_cache_path"] = cacheDirectoryPath });
    }

    [LoggerMessage(Level = LogLevel.Information, Message = "Loading NeMo model from {ModelPath}")]
    private partial void LogModelLoading(string modelPath);

    [LoggerMessage(Level = LogLevel.Critical, Message = "Failed to load ONNX model: {Message}")]
    private partial void LogModelLoadFailed(string message);

    [LoggerMessage(Level = LogLevel.Warning, Message = "Failed to load compiled model {ModelPath}, falling back to the uncompiled model: {Message}")]
    private partial void LogCompiledModelLoadFailed(string modelPath, string message);

    [LoggerMessage(Level = LogLevel.Information, Message = "NeMo tokens loaded (vocab size: {VocabSize}, blank id: {BlankId})")]
    private partial void LogTokensLoaded(int vocabSize, int blankId);

    [LoggerMessage(Level = LogLevel.Information, Message = "NeMo model loaded (audio input: {Audio}, length input: {Length}, vocab size: {VocabSize})")]
    private partial void LogModelLoaded(string audio, string length, int vocabSize);

    /// <inheritdoc />
    public Task<string> TranscribeAsync(ReadOnlyMemory<float> samples)
    {
        if (_session == null || _audioInputName == null)
        {
            throw new InvalidOperationException("Model not loaded. Call LoadAsync() first.");
        }

        var features = _featureExtractor.Compute(samples.Span, out var frameCount);
        // Clips too short to give even one feature frame return empty text without running the
        // model, since a zero-length time axis cannot be turned into a tensor.
        if (frameCount <= 0)
        {
            return Task.FromResult(string.Empty);
        }

        // [1, 80, frames]
        var featuresTensor = OrtValue.CreateTensorValueFromMemory(features, [1, 80, frameCount]);

        var inputs = new Dictionary<string, OrtValue>
        {
            [_audioInputName] = featuresTensor
        };

        OrtValue? lengthTensor = null;
        if (_lengthInputName != null)
        {
            // The length is passed as a one-element int64 tensor holding the feature frame count
            // before the model's own downsampling.
            lengthTensor = OrtValue.CreateTensorValueFromMemory([(long)frameCount], [1]);
            inputs[_lengthInputName] = lengthTensor;
        }

        // Inference errors are logged and give empty text rather than an exception, so one bad
        // chunk does not stop live following.
        var text = string.Empty;
        try
        {
            using var runOptions = new RunOptions();
            using var outputs = _session.Run(runOptions, inputs);

            var logitsValue = outputs[0];
            if (logitsValue != null)
            {
                var info = logitsValue.GetTensorTypeAndShape();
                // Logits are read as [batch, time, vocab]; for a single clip, batch is 1, so
                // Shape[1] is the frame count after the model's downsampling and Shape[2] is the
                // number of classes, blank included.
                var logitsTime = (int)info.Shape[1];
                var logitsVocab = (int)info.Shape[2];

                var raw = CtcDecoder.Decode(logitsValue.GetTensorDataAsSpan<float>(), logitsTime, logitsVocab, _vocab, _blankId);
                // The decoded token pieces can leave runs of spaces or spaces at the ends. For
                // example, " hello   world " becomes "hello world".
                text = CollapseWhitespace(raw);
            }
        }
        catch (OnnxRuntimeException ex)
        {
            _logger.LogWarning(ex, "ONNX Runtime inference failed: {Message}", ex.Message);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Unexpected error during inference: {Message}", ex.Message);
        }
        finally
        {
            // The input tensors wrap managed memory and are released whether or not the run
            // succeeded.
            featuresTensor.Dispose();
            lengthTensor?.Dispose();
        }

        return Task.FromResult(text);
    }

    /// <inheritdoc />
    public void Dispose()
    {
        _session?.Dispose();
        _session = null;
    }

    /// <summary>
    /// Picks the audio and length inputs by substring. The audio input falls back to the first
    /// input; when no length input matches and there are several inputs, the first input other
    /// than the audio input is used.
    /// </summary>
    private void ResolveInputNames()
    {
        var names = _session!.InputNames;
        // Matching on "audio" or "signal" covers the common NeMo export names; if neither matches,
        // the first input is taken as the audio input, so a session with no inputs would throw
        // here.
        _audioInputName = names.FirstOrDefault(n => n.Contains("audio", StringComparison.OrdinalIgnoreCase)
            || n.Contains("signal", StringComparison.OrdinalIgnoreCase))
            ?? names[0];

        _lengthInputName = names.FirstOrDefault(n => n.Contains("len", StringComparison.OrdinalIgnoreCase));

        // With no "len" match, any second input is assumed to be the length. A model that has
        // another extra input would receive the frame count there instead.
        if (_lengthInputName == null && names.Count > 1)
        {
            // This runs only when there are at least two inputs, so some input other than the
            // audio one always exists and the result is not null.
            _lengthInputName = names.FirstOrDefault(n => n != _audioInputName);
        }
    }

    private static string CollapseWhitespace(string text)
    {
        return WhitespaceRegex()
            .Replace(text, " ")
            .Trim();
    }

    [GeneratedRegex(@"\s+")]
    private static partial Regex WhitespaceRegex();
}
