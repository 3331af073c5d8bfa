using System;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Counts recordings and accumulates recording seconds. Recording is the signal with the
/// highest priority; understanding actual usage behavior is a key objective of this set of counters.
/// </summary>
internal interface IRecordingUsageCounter
{
    /// <summary>
    /// Counts a recording that was successfully created.
    /// </summary>
    /// <param name="duration">The recorded duration, e.g. <see cref="IMediaCaptureService.RecordingDuration"/>.</param>
    void CountSuccessfulRecording(TimeSpan duration);

    /// <summary>
    /// Counts a recording attempt that did not produce a file. Only attempts that actually
    /// ran capture logic are counted — a failing pre-condition (no device, not initialized)
    /// already returns before this point.
    /// </summary>
    void CountFailedRecording();
}
