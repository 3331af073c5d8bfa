/*
 * Immutable record payloads for soundboard pad, preview and blocked-trigger changes, most keyed by
 * a sound Guid.
 */
using System;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard
{
    public record SoundboardPadStateChanged(Guid SoundId, bool IsPlaying);
    public record SoundboardPadProgressChanged(Guid SoundId, double Progress, TimeSpan Remaining);
    public record SoundboardPadPlaybackFinished(Guid SoundId);
    /// <summary>
    /// Unlike the pad records, SoundId here may be null.
    /// </summary>
    public record SoundboardPreviewStateChanged(Guid? SoundId, bool IsPlaying, double Progress);
    public record SoundboardTriggerBlocked(Guid SoundId, Models.Soundboard.SoundboardTriggerBlockReason Reason);
}
