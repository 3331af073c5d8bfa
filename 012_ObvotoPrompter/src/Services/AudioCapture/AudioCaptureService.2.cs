using Microsoft.Extensions.Logging;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Media;
using Windows.Media.Audio;
using Windows.Media.Capture;
using Windows.Media.Devices;
using Windows.Media.MediaProperties;
using Windows.Media.Render;

namespace Obvoto.Prompter.Services.AudioCapture;

/// <summary>
/// WinRT AudioGraph-based audio capture service that provides real-time microphone input.
/// Uses native Windows APIs for low-latency audio capture optimized for speech recognition.
/// </summary>
internal sealed class AudioCaptureService : IAudioCaptureService
{
    private readonly ILogger<AudioCaptureService> _logger;

    private AudioGraph? _audioGraph;
    private AudioDeviceInputNode? _inputNode;
    private AudioFrameOutputNode? _outputNode;
    private AudioCaptureSettings _currentSettings;
    private readonly Lock _lifecycleGate = new();
    private bool _disposed;

    public AudioCaptureService(ILogger<AudioCaptureService> logger)
    {
        _logger = logger;
        _currentSettings = AudioCaptureSettings.Default;
    }

    /// <summary>
    /// Gets whether the capture service is currently running.
    /// </summary>
    public bool IsCapturing
    {
        get
        {
            lock (_lifecycleGate)
            {
                // The graph is published before Start, so this is briefly true before audio flows.
                return _audioGraph is not null;
            }
        }
    }

    /// <summary>
    /// Event fired when audio frames are available.
    /// </summary>
    public event EventHandler<AudioFrameEventArgs>? FrameAvailable;

    /// <summary>
    /// Event fired when an error occurs.
    /// </summary>
    public event EventHandler<string>? CaptureError;

    /// <summary>
    /// Starts audio capture from the specified device.
    /// </summary>
    /// <param name="deviceId">The device ID to capture from.</param>
    /// <param name="settings">The capture settings including sample rate and format.</param>
    /// <returns>True if capture started successfully.</returns>
    public async Task<bool> StartCaptureAsync(string? deviceId, AudioCaptureSettings? settings = null)
    {
        lock (_lifecycleGate)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(nameof(AudioCaptureService));
            }
        }

        // A running capture is always torn down first, so a call with new settings or a new device
        // restarts the capture instead of stacking a second graph.
        if (IsCapturing)
        {
            _logger.LogInformation("Stopping existing capture before starting new one");
            await StopCaptureAsync();
        }

        AudioCaptureSettings effectiveSettings;
        lock (_lifecycleGate)
        {
            effectiveSettings = settings ?? AudioCaptureSettings.Default;
            // Frames read these settings under the same gate, so each frame reports the format of
            // the graph that produced it.
            _currentSettings = effectiveSettings;
        }

        AudioGraph? localAudioGraph = null;
        AudioDeviceInputNode? localInputNode = null;
        AudioFrameOutputNode? localOutputNode = null;

        try
        {
            // Get the audio input device
            DeviceInformation? deviceInfo = await DeviceInformation.CreateFromIdAsync(
                deviceId ?? MediaDevice.GetDefaultAudioCaptureId(AudioDeviceRole.Default));

            // Create audio graph with low-latency settings optimized for speech
            AudioEncodingProperties encodingProperties = AudioEncodingProperties.CreatePcm(
                effectiveSettings.SampleRate,
                effectiveSettings.ChannelCount,
                effectiveSettings.BitsPerSample);

            CreateAudioGraphResult graphResult = await AudioGraph.CreateAsync(new AudioGraphSettings(AudioRenderCategory.Speech)
            {
                EncodingProperties = encodingProperties
            });

            if (graphResult.Status != AudioGraphCreationStatus.Success)
            {
                _logger.LogError("Failed to create AudioGraph: {Status} - {Error}",
                    graphResult.Status, graphResult.ExtendedError?.Message);
                return false;
            }

            AudioGraph audioGraph = graphResult.Graph;
            localAudioGraph = audioGraph;

            // Create input node for the selected device
            CreateAudioDeviceInputNodeResult inputResult = await audioGraph.CreateDeviceInputNodeAsync(
                MediaCategory.Speech,
                encodingProperties,
                deviceInfo);

            if (inputResult.Status != AudioDeviceNodeCreationStatus.Success)
            {
                _logger.LogError("Failed to create audio input node: {Status} - {Error}",
                    inputResult.Status, inputResult.ExtendedError?.Message);
                // This path returns without reaching the catch, so the partial graph is disposed
                // here.
                DisposeCreatedResource(audioGraph, "audio graph");
                localAudioGraph = null;
                return false;
            }

            localInputNode = inputResult.DeviceInputNode;

            // Create frame output node to capture processed audio
            localOutputNode = audioGraph.CreateFrameOutputNode(encodingProperties);
            localInputNode.AddOutgoingConnection(localOutputNode);

            // Dispose may have run during the awaits above. Rechecking under the gate means a
            // disposed service never publishes a new graph. The throw lands in the outer catch,
            // which disposes the still-local objects.
            lock (_lifecycleGate)
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException(nameof(AudioCaptureService));
                }

                _audioGraph = audioGraph;
                _inputNode = localInputNode;
                _outputNode = localOutputNode;

                // Subscribe to frame events
                audioGraph.QuantumStarted += OnQuantumStarted;
                audioGraph.UnrecoverableErrorOccurred += OnUnrecoverableError;

                // Ownership has passed to the fields, so clearing the locals keeps the outer catch
                // from disposing objects that StopCaptureCore will also release.
                localAudioGraph = null;
                localInputNode = null;
                localOutputNode = null;
            }

            try
            {
                audioGraph.Start();
            }
            catch (Exception startEx)
            {
                // The fields already hold the graph and nodes, so stopping releases them. The
                // rethrow then reaches the outer catch, where the locals are null and the second
                // stop finds nothing left to release.
                await StopCaptureAsync();
                // Preserve original stack trace when rethrowing
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(startEx).Throw();
            }

            _logger.LogInformation("Audio capture started for device {DeviceId} ({SampleRate} Hz, {Channels} ch, {Bits}-bit)",
                deviceId, effectiveSettings.SampleRate, effectiveSettings.ChannelCount, effectiveSettings.BitsPerSample);

            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to start audio capture for device {DeviceId}", deviceId);
            DisposeCreatedResource(localOutputNode, "audio output node");
            DisposeCreatedResource(localInputNode, "audio input node");
            DisposeCreatedResource(localAudioGraph, "audio graph");
            // Releases anything already published to the fields. When nothing was published, the
            // stop returns early.
            await StopCaptureAsync();
            return false;
        }
    }

    /// <summary>
    /// Failures are logged and swallowed so the remaining cleanup steps still run.
    /// </summary>
    private void DisposeCreatedResource(IDisposable? resource, string resourceName)
    {
        try
        {
            resource?.Dispose();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to dispose partially created {ResourceName}", resourceName);
        }
    }

    /// <summary>
    /// Stops the current audio capture session.
    /// </summary>
    public Task StopCaptureAsync()
    {
        StopCaptureCore();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Handles frame processing when a quantum (processing interval) starts.
    /// </summary>
    private unsafe void OnQuantumStarted(AudioGraph sender, object args)
    {
        AudioFrameEventArgs? eventArgs = null;
        string? errorMessage = null;

        // The read happens under the gate so StopCaptureCore cannot clear and dispose the output
        // node mid-read. Listeners are invoked after the gate is released.
        lock (_lifecycleGate)
        {
            if (_outputNode is null)
            {
                return;
            }

            try
            {
                using AudioFrame audioFrame = _outputNode.GetFrame();
                using AudioBuffer buffer = audioFrame.LockBuffer(AudioBufferAccessMode.Read);
                using var bufferReference = buffer.CreateReference();

                if (!WindowsRuntimeMarshal.TryGetDataUnsafe(bufferReference, out nint sourceBuffer, out uint sourceCapacity))
                {
                    throw new InvalidCastException("Could not get audio buffer data");
                }

                // Never reads past either the reported length or the actual capacity of the
                // buffer.
                uint sourceLength = Math.Min(buffer.Length, sourceCapacity);

                // An empty quantum raises neither a frame nor an error.
                if (sourceLength == 0)
                {
                    return;
                }

                // The span constructor takes an int length.
                if (sourceLength > int.MaxValue)
                {
                    throw new IndexOutOfRangeException($"Audio buffer length is invalid: {sourceLength} bytes");
                }

                var sourceSpan = new ReadOnlySpan<byte>((void*)sourceBuffer, (int)sourceLength);
                // The native buffer is released when the using scope ends, so listeners get a
                // managed copy that outlives the frame. At the default 16 kHz, mono, 16-bit
                // settings this is 32,000 bytes per second, so a 10 ms block is 320 bytes.
                var audioData = sourceSpan.ToArray();

                eventArgs = new AudioFrameEventArgs(
                    audioData,
                    _currentSettings,
                    audioFrame.RelativeTime ?? TimeSpan.Zero);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to read audio frame in QuantumStarted");
                errorMessage = $"Audio capture frame read error: {ex.Message}";
            }
        }

        if (eventArgs is not null)
        {
            // At most one of the two events fires per quantum.
            FrameAvailable?.Invoke(this, eventArgs);
        }
        else if (errorMessage is not null)
        {
            CaptureError?.Invoke(this, errorMessage);
        }
    }

    /// <summary>
    /// Handles unrecoverable errors from the audio graph.
    /// </summary>
    private void OnUnrecoverableError(AudioGraph sender, AudioGraphUnrecoverableErrorOccurredEventArgs args)
    {
        _logger.LogError("AudioGraph unrecoverable error: {Error}", args.Error);
        CaptureError?.Invoke(this, $"Audio capture error: {args.Error}");
        // StopCaptureAsync completes synchronously, so discarding its task loses no exception.
        _ = StopCaptureAsync();
    }

    /// <summary>
    /// Disposes the capture service resources.
    /// </summary>
    public void Dispose()
    {
        lock (_lifecycleGate)
        {
            if (_disposed)
            {
                return;
            }

            // The flag is set under the gate so StartCaptureAsync's recheck before publishing sees
            // it.
            _disposed = true;
        }

        StopCaptureCore();
    }

    /// <summary>
    /// Fields are swapped out and cleared under the gate, so only one caller gets a non-null graph.
    /// Stopping and disposing happen outside the gate, and a repeated call is a no-op.
    /// </summary>
    private void StopCaptureCore()
    {
        AudioGraph? graphToStop;
        AudioDeviceInputNode? inputNodeToDispose;
        AudioFrameOutputNode? outputNodeToDispose;

        lock (_lifecycleGate)
        {
            graphToStop = _audioGraph;
            inputNodeToDispose = _inputNode;
            outputNodeToDispose = _outputNode;

            _audioGraph = null;
            _inputNode = null;
            _outputNode = null;
        }

        if (graphToStop is null)
        {
            return;
        }

        try
        {
            // Handlers are detached before Stop so no further quanta read from nodes that are
            // about to be disposed. Nodes are released before the graph that created them.
            graphToStop.QuantumStarted -= OnQuantumStarted;
            graphToStop.UnrecoverableErrorOccurred -= OnUnrecoverableError;
            graphToStop.Stop();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to stop audio graph cleanly");
        }

        DisposeCreatedResource(inputNodeToDispose, "audio input node");
        DisposeCreatedResource(outputNodeToDispose, "audio output node");
        DisposeCreatedResource(graphToStop, "audio graph");

        _logger.LogInformation("Audio capture stopped");
    }
}

/// <summary>
/// Event arguments for audio frame availability.
/// </summary>
internal sealed class AudioFrameEventArgs : EventArgs
{
    public AudioFrameEventArgs(ReadOnlyMemory<byte> audioData, AudioCaptureSettings captureSettings, TimeSpan timestamp)
    {
        AudioData = audioData;
        CaptureSettings = captureSettings;
        Timestamp = timestamp;
    }

    /// <summary>
    /// Gets the audio data as a read-only memory buffer.
    /// </summary>
    public ReadOnlyMemory<byte> AudioData { get; }

    /// <summary>
    /// Gets the capture settings used for this audio frame.
    /// </summary>
    public AudioCaptureSettings CaptureSettings { get; }

    /// <summary>
    /// Gets the timestamp of the audio frame.
    /// </summary>
    public TimeSpan Timestamp { get; }
}

/// <summary>
/// Configuration settings for audio capture.
/// </summary>
internal sealed record AudioCaptureSettings
{
    /// <summary>
    /// Gets the default audio capture settings optimized for speech recognition.
    /// </summary>
    public static AudioCaptureSettings Default { get; } = new();

    /// <summary>
    /// Gets or sets the sample rate in Hz (default: 16kHz for speech recognition).
    /// </summary>
    public uint SampleRate { get; init; } = 16000;

    /// <summary>
    /// Gets or sets the number of audio channels (default: 1 for mono).
    /// </summary>
    public uint ChannelCount { get; init; } = 1;

    /// <summary>
    /// Gets or sets the number of bits per sample (default: 16-bit).
    /// </summary>
    public uint BitsPerSample { get; init; } = 16;
}
