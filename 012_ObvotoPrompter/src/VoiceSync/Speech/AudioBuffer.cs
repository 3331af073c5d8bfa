/*
 * Turns a stream of raw little-endian 32-bit float audio bytes into fixed-size sample windows. It
 * raises BufferReady with a fresh copy of the window each time a step's worth of samples has been
 * appended, and the first time only after an initial delay. The constructor converts the
 * millisecond settings to sample counts once. Append, EmitWindow, Clear and SoftClear share the
 * buffer, the fill position and the countdown to the next emit. Clear restarts the initial delay,
 * while SoftClear keeps only the newest overlap samples and waits one step.
 */
using Obvoto.Prompter.Services.AudioCapture;

using Microsoft.Extensions.Logging;

using System.Buffers.Binary;

namespace Obvoto.Prompter.VoiceSync.Speech;

internal sealed partial class AudioBuffer : IAudioBuffer
{
    private readonly ILogger<AudioBuffer> _logger;

    private readonly int _windowSizeSamples;
    private readonly int _overlapSamples;
    private readonly int _stepSizeSamples;
    private readonly int _initialDelaySamples;

    private float[] _buffer;
    private int _position;
    private int _samplesUntilNextEmit;

    public AudioBuffer(Obvoto.BaseClasses.Core.Settings.ISettingsService settings, ILogger<AudioBuffer> logger)
    {
        _logger = logger;

        int windowMs = settings.Get<int>(Configuration.Settings.VoiceSync.AudioBufferWindowMs);
        double overlapRatio = settings.Get<double>(Configuration.Settings.VoiceSync.AudioBufferOverlapRatio);
        uint sampleRate = settings.Get<uint>(Configuration.Settings.VoiceSync.AudioBufferSampleRate);
        int stepMs = settings.Get<int>(Configuration.Settings.VoiceSync.AudioBufferStepMs);
        int initialDelayMs = settings.Get<int>(Configuration.Settings.VoiceSync.AudioBufferInitialDelayMs);

        // Milliseconds become samples and truncate toward zero: 1000 ms at 16000 Hz gives 16000
        // samples, and 25 ms gives 400.
        _windowSizeSamples = (int)(windowMs / 1000.0 * sampleRate);
        // Overlap is a fraction of the window's sample count, so 16000 samples at a ratio of 0.25
        // gives 4000.
        _overlapSamples = (int)(_windowSizeSamples * overlapRatio);
        _stepSizeSamples = (int)(stepMs / 1000.0 * sampleRate);
        _initialDelaySamples = (int)(initialDelayMs / 1000.0 * sampleRate);

        _buffer = new float[_windowSizeSamples];
        _samplesUntilNextEmit = _initialDelaySamples;

        LogInitialized(windowMs, stepMs, initialDelayMs, overlapRatio, sampleRate,
            _windowSizeSamples, _stepSizeSamples, _initialDelaySamples, _overlapSamples);
    }

    public event EventHandler<ReadOnlyMemory<float>>? BufferReady;

    public void Append(ReadOnlyMemory<byte> audioData, AudioCaptureSettings settings)
    {
        ReadOnlySpan<byte> span = audioData.Span;
        // Trailing bytes that do not make a whole float are dropped, so 10 bytes yield two
        // samples.
        int float32Count = span.Length / sizeof(float);

        for (int i = 0; i < float32Count; i++)
        {
            // get sample for current frame
            float sample = BinaryPrimitives.ReadSingleLittleEndian(span.Slice(i * sizeof(float)));

            // add it to the buffer
            if (_position < _windowSizeSamples)
            {
                _buffer[_position++] = sample;
            }
            else
            {
                // Once the window is full, each new sample shifts the whole window left by one,
                // dropping the oldest sample and putting the newest at the end.
                Array.Copy(_buffer, 1, _buffer, 0, _windowSizeSamples - 1);
                _buffer[_windowSizeSamples - 1] = sample;
            }

            _samplesUntilNextEmit--;
            // With a step of zero or less, a window is emitted after every sample once the first
            // emit has happened.
            if (_samplesUntilNextEmit <= 0)
            {
                EmitWindow();
                _samplesUntilNextEmit = _stepSizeSamples;
            }
        }
    }

    public void Clear()
    {
        _position = 0;
        _samplesUntilNextEmit = _initialDelaySamples;
        Array.Clear(_buffer, 0, _buffer.Length);
    }

    public void SoftClear()
    {
        // Shift overlap samples to the front, clear the rest
        int framesToMove = Math.Min(_position, _overlapSamples);
        // For example, with position 10000 and overlap 4000, samples 6000 to 9999 move to the
        // front and the position becomes 4000; if fewer samples than the overlap are held, all of
        // them are kept.
        int sourceStart = _position - framesToMove;

        Array.Copy(_buffer, sourceStart, _buffer, 0, framesToMove);
        Array.Clear(_buffer, framesToMove, _buffer.Length - framesToMove);

        _position = framesToMove;
        // Unlike Clear, the next emit comes one step later rather than after the initial delay.
        _samplesUntilNextEmit = _stepSizeSamples;
    }

    private void EmitWindow()
    {
        // Allocate exactly windowSizeSamples — always full
        float[] emitBuffer = new float[_windowSizeSamples];

        if (_position < _windowSizeSamples)
        {
            // Start window: buffer is not yet full
            // Data lives at the END of the emit buffer, so it starts with silence
            int silencePad = _windowSizeSamples - _position;
            // For example, 4000 samples in a 16000-sample window give 12000 zeros followed by the
            // data.
            Array.Copy(_buffer, 0, emitBuffer, silencePad, _position);
        }
        else
        {
            // steady state amount of data exactly matches window size
            Array.Copy(_buffer, emitBuffer, _windowSizeSamples);
        }

        // Handlers run synchronously inside Append and get their own array, so later appends do
        // not change what they hold.
        BufferReady?.Invoke(this, emitBuffer);
    }

    public void Dispose()
    {
        Clear();
    }

    [LoggerMessage(Level = LogLevel.Information,
        Message = "AudioBuffer initialized: windowMs={WindowMs}, stepMs={StepMs}, initialDelayMs={InitialDelayMs}, overlapRatio={OverlapRatio}, sampleRate={SampleRate} — windowSamples={WindowSamples}, stepSamples={StepSamples}, initialDelaySamples={InitialDelaySamples}, overlapSamples={OverlapSamples}")]
    private partial void LogInitialized(int windowMs, int stepMs, int initialDelayMs, double overlapRatio, uint sampleRate, int windowSamples, int stepSamples, int initialDelaySamples, int overlapSamples);
}
