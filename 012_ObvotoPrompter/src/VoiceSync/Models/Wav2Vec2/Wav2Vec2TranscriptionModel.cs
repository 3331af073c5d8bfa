using System.IO.Abstractions;
using System.Text.Json;
using Obvoto.Prompter.VoiceSync.Speech;
using Microsoft.Extensions.Logging;
using Microsoft.ML.OnnxRuntime;

namespace Obvoto.Prompter.VoiceSync.Models.Wav2Vec2;

/// <summary>
/// Concrete implementation of <see cref="ISpeechTranscriptionModel"/> that performs
/// CTC-based speech recognition using a Wav2Vec2 ONNX model.
/// </summary>
internal sealed class Wav2Vec2TranscriptionModel(
    string modelId,
    string displayName,
    string language,
    string modelDirectory,
    IReadOnlyList<string> unsupportedExecutionProviders,
    IInferenceSessionFactory sessionFactory,
    IFileSystem fileSystem,
    ILogger logger) : ISpeechTranscriptionModel, IDisposable
{
    private IInferenceSession? _session;
    private Dictionary<int, string> _vocab = new();
    private string? _inputName;
    private string? _outputName;

    /// <inheritdoc />
    public string ModelId { get; } = modelId;

    /// <inheritdoc />
    public string DisplayName { get; } = displayName;

    /// <inheritdoc />
    public string Language { get; } = language;

    /// <inheritdoc />
    public uint ExpectedSampleRate => 16000; // Wav2Vec2 expects 16 kHz audio

    /// <inheritdoc />
    /// <remarks>
    /// Loads the vocabulary and the ONNX model. Creating the inference session is CPU-bound work,
    /// so it is offloaded to a background thread via <see cref="Task.Run(Func{bool})"/>.
    /// </remarks>
    /// <exception cref="FileNotFoundException">
    /// Thrown if the <c>model.onnx</c> or <c>vocab.json</c> file does not exist
    /// in the model directory.
    /// </exception>
    public async Task<bool> LoadAsync()
    {
        var onnxModelPath = fileSystem.Path.Combine(modelDirectory, "model.onnx");
        var vocabPath = fileSystem.Path.Combine(modelDirectory, "vocab.json");

        if (!fileSystem.File.Exists(onnxModelPath))
            throw new FileNotFoundException($"ONNX model file not found: {onnxModelPath}");

        if (!fileSystem.File.Exists(vocabPath))
            throw new FileNotFoundException($"Vocabulary file not found: {vocabPath}");

        logger.LogInformation("Loading Wav2Vec2 model from {ModelPath}", onnxModelPath);

        // Load vocabulary
        await using var vocabStream = fileSystem.File.OpenRead(vocabPath);
        var vocabJson = await JsonSerializer.DeserializeAsync<Dictionary<string, int>>(vocabStream)
                        ?? throw new InvalidOperationException("Failed to parse vocab.json");

        // Create reverse mapping: index → token
        _vocab = vocabJson.ToDictionary(kvp => kvp.Value, kvp => kvp.Key);

        // Replace word delimiter '|' with regular space ' ' for the final text output.
        if (_vocab.ContainsValue("|"))
        {
            // Only the first entry holding "|" is rewritten; the reverse mapping keeps one token
            // per index, so a later index wins if vocab.json maps two tokens to the same index.
            var kvp = _vocab.First(kvp => kvp.Value == "|");
            _vocab[kvp.Key] = " ";
        }

        // ONNX Runtime inference session creation can be time-intensive.
        return await Task.Run(() =>
        {
            var success = true;

            try
            {
                // Runs on a thread-pool thread; only OnnxRuntimeException is turned into false, so
                // other exceptions from the factory propagate out of LoadAsync.
                _session = sessionFactory.Create(onnxModelPath, [.. unsupportedExecutionProviders]);

                // The model is assumed to have one input and one output; First() throws if either
                // list is empty, and that exception is not caught below.
                _inputName = _session.InputNames.First();
                _outputName = _session.OutputNames.First();

                logger.LogInformation("Wav2Vec2 model loaded (input: {Input}, output: {Output}, vocab size: {VocabSize})",
                    _inputName, _outputName, _vocab.Count);
            }
            catch (OnnxRuntimeException exception)
            {
                logger.LogCritical(exception, "Failed to load ONNX model: {Message}", exception.Message);
                success = false;
            }

            return success;
        });
    }

    /// <inheritdoc />
    /// <remarks>
    /// The provided float samples are assumed to be at exactly 16 kHz. Any resampling
    /// must be performed by the caller prior to calling this method.
    /// </remarks>
    /// <exception cref="InvalidOperationException">
    /// Thrown if <see cref="LoadAsync"/> has not been successfully called prior to this method.
    /// </exception>
    public Task<string> TranscribeAsync(ReadOnlyMemory<float> samples)
    {
        // _vocab is never null here: it starts as an empty dictionary, so the other three checks
        // are what detect a missing or failed LoadAsync.
        if (_session is null || _vocab is null || _inputName is null || _outputName is null)
            throw new InvalidOperationException("Model not loaded. Call LoadAsync() first.");

        // Sessions natively require an OrtValue (tensor) to execute.
        // Shape: [batch_size, time_steps] -> [1, N]
        using var inputTensor = OrtValue.CreateTensorValueFromMemory(samples.ToArray(), [1, samples.Length]);

        var inputs = new Dictionary<string, OrtValue>
        {
            { _inputName, inputTensor }
        };

        var transcript = string.Empty;

        try
        {
            using (var runOptions = new RunOptions())
            {
                using (var outputs = _session.Run(runOptions, inputs))
                {
                    var outputTensor = outputs[0];

                    if (outputTensor is not null)
                    {
                        // Output shape: [batch_size=1, time_steps, vocab_size]
                        var shapeInfo = outputTensor.GetTensorTypeAndShape();
                        var logits = outputTensor.GetTensorDataAsSpan<float>();
                        // Shape is [1, T, V]; with T = 149 and V = 32, logits holds 4768 floats
                        // read row by row per time step.
                        var timeSteps = (int)shapeInfo.Shape[1];
                        var vocabSize = (int)shapeInfo.Shape[2];

                        // Index 0 is treated as the CTC blank, so vocab.json must map the blank
                        // token to 0.
                        transcript = CtcDecoder.Decode(logits, timeSteps, vocabSize, _vocab, blankTokenId: 0);
                    }
                }
            }
        }
        catch (OnnxRuntimeException exception)
        {
            // Log and return an empty transcript instead of crashing
            logger.LogWarning(exception, "ONNX Runtime inference failed: {Message}", exception.Message);
        }
        catch (Exception exception)
        {
            // Any failure, including a bad output shape, yields an empty transcript rather than an
            // exception, so callers cannot tell silence from an error.
            logger.LogWarning(exception, "Unexpected error during inference: {Message}", exception.Message);
        }

        // The work runs synchronously on the calling thread; the returned task is already
        // complete.
        return Task.FromResult(transcript);
    }

    /// <summary>
    /// Releases the ONNX model resources.
    /// </summary>
    public void Dispose()
    {
        // Setting the field to null makes a later TranscribeAsync throw InvalidOperationException
        // instead of using a disposed session.
        _session?.Dispose();
        _session = null;
    }
}
