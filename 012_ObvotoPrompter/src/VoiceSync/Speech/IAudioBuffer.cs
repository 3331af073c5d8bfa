/*
 * Takes PCM bytes together with their capture settings and hands out float samples through
 * BufferReady; supports both full and soft clearing.
 */
using Obvoto.Prompter.Services.AudioCapture;
using System;

namespace Obvoto.Prompter.VoiceSync.Speech;

internal interface IAudioBuffer : IDisposable
{
    event EventHandler<ReadOnlyMemory<float>> BufferReady;

    void Append(ReadOnlyMemory<byte> pcmData, AudioCaptureSettings settings);

    void Clear();

    void SoftClear();
}
