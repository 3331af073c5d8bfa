using Obvoto.EGAVDeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Counts camera property events in ten-second windows and logs the volume of each window
/// together with its peak rate and most frequent properties.
/// </summary>
internal sealed class CameraEventStats
{
    /// <summary>
    /// Stripped for shorter logs: CAMERA_UVC_PROP_EXPOSURE_TIME_ABSOLUTE is counted as
    /// EXPOSURE_TIME_ABSOLUTE.
    /// </summary>
    private const string PropertyPrefix = "CAMERA_UVC_PROP_";
    private static readonly TimeSpan Window = TimeSpan.FromSeconds(10);
    private static readonly TimeSpan RateBucket = TimeSpan.FromSeconds(1);

    private readonly ILogger _log;
    private readonly Func<string> _deviceName;
    private readonly TimeProvider _time;
    private readonly Lock _lock = new();
    private readonly Dictionary<string, int> _counts = new();

    private long _windowStart;
    private int _total;

    // For the per-second rate; without the peak a burst averages out into the ten-second window
    // and looks the same as a steady feed.
    private long _bucketStart;
    private int _bucketCount;
    private int _peakPerSecond;

    /// <param name="timeProvider">The clock used for windowing, injectable for tests.</param>
    public CameraEventStats(ILogger log, Func<string> deviceName, TimeProvider timeProvider)
    {
        _log = log;
        _deviceName = deviceName;
        _time = timeProvider;
        _windowStart = _time.GetTimestamp();
        _bucketStart = _windowStart;
    }

    /// <summary>
    /// Windows close only when an event arrives. After a quiet spell the reported elapsed time can
    /// exceed ten seconds, for example 37000 ms.
    /// </summary>
    public void Record(CAMERA_UVC_PROPERTY_ID propertyId)
    {
        (int count, long elapsedMs, int peakPerSecond, string tops)? window = default;
        lock (_lock)
        {
            long now = _time.GetTimestamp();

            // Buckets restart at the event that closes them rather than on whole-second marks. The
            // peak only takes a bucket's count once it closes.
            if (_time.GetElapsedTime(_bucketStart, now) >= RateBucket)
            {
                _peakPerSecond = Math.Max(_peakPerSecond, _bucketCount);
                _bucketCount = 0;
                _bucketStart = now;
            }

            var elapsed = _time.GetElapsedTime(_windowStart, now);
            if (elapsed >= Window)
            {
                // A window with no events is reset without being logged.
                if (_total > 0)
                {
                    // The current bucket may still hold the busiest second, so fold it in.
                    window = (_total, (long)elapsed.TotalMilliseconds, Math.Max(_peakPerSecond, _bucketCount), FormatTop());
                }

                _counts.Clear();
                _total = 0;
                _peakPerSecond = 0;
                _bucketCount = 0;
                _bucketStart = now;
                _windowStart = now;
            }

            // This runs after any reset, so the event that closes a window is counted in the next
            // one.
            string name = propertyId.ToString().Replace(PropertyPrefix, "");
            _counts[name] = _counts.GetValueOrDefault(name) + 1;
            _total++;
            _bucketCount++;
        }

        if (window is { } stats)
        {
            _log.LogDebug(
                "Camera {Device}: {Count} property events in {ElapsedMs} ms, peak {PeakPerSecond}/s ({Top})",
                _deviceName(),
                stats.count,
                stats.elapsedMs,
                stats.peakPerSecond,
                stats.tops);
        }
    }

    /// <summary>
    /// At most the five most counted properties, for example "EXPOSURE_TIME_ABSOLUTE x12,
    /// BACKLIGHT_COMPENSATION x3".
    /// </summary>
    private string FormatTop() =>
        string.Join(
            ", ",
            _counts.OrderByDescending(c => c.Value)
                .Take(5)
                .Select(c => $"{c.Key} x{c.Value}"));
}
