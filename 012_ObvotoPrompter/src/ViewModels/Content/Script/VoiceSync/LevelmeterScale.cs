using System;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// The scale of the microphone level meter (the base classes' Levelmeter, Value 0 to 1): linear in
/// decibels from <see cref="MinimumDecibels"/> (empty) to 0 dBFS (full), so its orange (0.7) and red
/// (0.9) zones start at -18 dB and -6 dB.
/// </summary>
internal static class LevelmeterScale
{
    public const float MinimumDecibels = -60f;

    /// <summary>A level in dBFS on the meter scale, clamped to 0..1.</summary>
    public static float FromDecibels(float decibels)
        => Math.Clamp((decibels - MinimumDecibels) / -MinimumDecibels, 0f, 1f);

    /// <summary>A linear sample peak (1 = full scale) on the meter scale; silence gives 0.</summary>
    public static float FromLinearPeak(float peak)
        => peak <= 0f ? 0f : FromDecibels(20f * MathF.Log10(peak));
}
