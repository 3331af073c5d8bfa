/*
 * Connects audio capture to a transcription model. While running, each captured frame is appended
 * to the audio buffer. Each block the buffer reports ready is transcribed, and any non-blank text
 * is raised through TranscriptionAvailable. At most one model is held; loading a different id
 * first stops transcription and disposes the current model. Dispose stops and disposes the model,
 * after which load, unload and start throw ObjectDisposedException.
 */
using Obvoto.Prompter.Services.AudioCapture;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.VoiceSync.Speech;

internal sealed class SpeechTranscriptionService : ISpeechTranscriptionService, IDisposable
{
    private readonly IAudioCaptureService _audioCaptureService;
    private readonly IAudioBuffer _audioBuffer;
    private readonly ISpeechTranscriptionModelProvider _modelProvider;
    private readonly ILogger<SpeechTranscriptionService> _logger;

    /// <summary>
    /// The single loaded model, owned and disposed by this service.
    /// </summary>
    private ISpeechTranscriptionModel? _model;
    private bool _isRunning;
    private bool _disposed;

    public SpeechTranscriptionService(
        IAudioCaptureService audioCaptureService,
        IAudioBuffer audioBuffer,
        ISpeechTranscriptionModelProvider modelProvider,
        ILogger<SpeechTranscriptionService> logger)
    {
        _audioCaptureService = audioCaptureService;
        _audioBuffer = audioBuffer;
        _modelProvider = modelProvider;
        _logger = logger;
    }

    public event EventHandler<string>? TranscriptionAvailable;

    public string? LoadedModelId => _model?.ModelId;

    public string? LoadedModelLanguage => _model?.Language;

    public bool IsRunning => _isRunning;

    public async Task<bool> LoadModelAsync(string modelId)
    {
        ObjectDisposedException.ThrowIf(_disposed, nameof(SpeechTranscriptionService));

        // The id comparison is ordinal, so "Model-A" reloads when "model-a" is loaded.
        if (string.Equals(_model?.ModelId, modelId, StringComparison.Ordinal))
            return true;

        // The old model is gone before the new one loads, so a failed load leaves no model and
        // transcription stopped.
        await UnloadModelAsync();

        try
        {
            var model = _modelProvider.CreateModel(modelId);
            var success = await model.LoadAsync();
            // A model that fails to load is disposed here and never stored.
            if (!success)
            {
                model.Dispose();
                return false;
            }

            _model = model;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to load speech transcription model {ModelId}", modelId);
            return false;
        }

        _logger.LogInformation("Speech transcription model loaded: {ModelId}", modelId);
        return true;
    }

    public async Task UnloadModelAsync()
    {
        ObjectDisposedException.ThrowIf(_disposed, nameof(SpeechTranscriptionService));

        // Detaches the handlers before the model is disposed.
        await StopAsync();

        if (_model != null)
        {
            _logger.LogInformation("Speech transcription model unloaded: {ModelId}", _model.ModelId);
            _model.Dispose();
            _model = null;
        }
    }

    public Task<bool> StartAsync()
    {
        ObjectDisposedException.ThrowIf(_disposed, nameof(SpeechTranscriptionService));

        if (_model is null)
        {
            _logger.LogWarning("Cannot start speech transcription: no model loaded");
            return Task.FromResult(false);
        }

        // Returning early avoids a second subscription, which would transcribe each buffer twice.
        if (_isRunning)
            return Task.FromResult(true);

        // The buffer handler is attached before frames start arriving, so the first ready buffer
        // is not missed.
        _audioBuffer.BufferReady += OnBufferReady;
        _audioCaptureService.FrameAvailable += OnFrameAvailable;
        _isRunning = true;

        _logger.LogInformation("Speech transcription started with model {ModelId}", _model.ModelId);
        return Task.FromResult(true);
    }

    public Task StopAsync()
    {
        // StopAsync does not check _disposed, so Dispose can call it.
        if (!_isRunning)
            return Task.CompletedTask;

        _audioCaptureService.FrameAvailable -= OnFrameAvailable;
        _audioBuffer.BufferReady -= OnBufferReady;
        // Drops partly collected audio so the next start does not transcribe stale samples.
        _audioBuffer.Clear();
        _isRunning = false;

        _logger.LogInformation("Speech transcription stopped (model: {ModelId})", _model?.ModelId);
        return Task.CompletedTask;
    }

    private void OnFrameAvailable(object? sender, AudioFrameEventArgs e)
    {
        _audioBuffer.Append(e.AudioData, e.CaptureSettings);
    }

    private async void OnBufferReady(object? sender, ReadOnlyMemory<float> samples)
    {
        // The model may have been unloaded after this buffer was raised.
        if (_model is null)
            return;

        // Errors are caught here because nothing awaits this async void handler.
        try
        {
            var text = await _model.TranscribeAsync(samples);
            if (!string.IsNullOrWhiteSpace(text))
                TranscriptionAvailable?.Invoke(this, text);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Transcription failed");
        }
    }

    public void Dispose()
    {
        if (_disposed)
            return;

        // Set first so a repeated Dispose returns at once.
        _disposed = true;

        StopAsync();
        _model?.Dispose();
        _model = null;
    }

    public void SoftClear()
    {
        _audioBuffer.SoftClear();
    }
}
