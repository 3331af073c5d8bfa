namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// A completed recording.
/// </summary>
public sealed record RecordingStatistics(TimeSpan Duration, long Bytes, string Format, bool IsHdr, StatisticsDevice? Device, CaptureSource? Source);
