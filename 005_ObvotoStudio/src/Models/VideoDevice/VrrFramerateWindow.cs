namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Positive framerate samples with timestamps from the TimeProvider. Has no locking of its own.
/// </summary>
internal sealed class VrrFramerateWindow
{
    public VrrFramerateWindow(TimeProvider timeProvider)
    {
        _timeProvider = timeProvider;
        _samples = [];
    }

    public static readonly TimeSpan WindowLength = TimeSpan.FromSeconds(5);

    /// <summary>
    /// Adds a framerate sample to the window, pruning old samples from the head — keeping at least
    /// one sample so the window never starves.
    /// </summary>
    public void Add(int fps)
    {
        // skip obviously incorrect loads
        if (fps <= 0)
            return;

        var now = _timeProvider.GetTimestamp();
        Prune(now);
        _samples.Add((now, fps));
    }

    internal int Count => _samples.Count;

    /// <summary>
    /// Gets the framerate range tracked by the window,
    /// if it exists.
    /// </summary>
    public VrrFramerateRange? GetRange()
    {
        // Prune always keeps the tail, so this is null only until the first sample after
        // construction or Reset.
        Prune(_timeProvider.GetTimestamp());
        if (_samples.Count is 0)
            return null;

        // preserve the highest framerate (FPS) and calculate
        // the range, keeping track of the average.
        int currentMinimum = _samples.Min(s => s.Fps);
        int currentMaximum = _samples.Max(s => s.Fps);
        double averageFramerate = _samples.Average(s => s.Fps);
        return new VrrFramerateRange(currentMinimum, currentMaximum, averageFramerate);
    }

    /// <summary>
    /// Clears any sample data from the window.
    /// </summary>
    public void Reset() => _samples.Clear();

    /// <summary>
    /// The head goes only once the next sample is 5 s old, so one sample from before the window
    /// start stays. Samples at 0 s, 3 s, 7 s: at 7 s all stay; at 8.5 s the 0 s one goes.
    /// </summary>
    private void Prune(long now)
    {
        // always keep the tail, and the minimum required samples.
        while (_samples.Count > 1 && _timeProvider.GetElapsedTime(_samples[1].Timestamp, now) >= WindowLength)
            _samples.RemoveAt(0);
    }

    private readonly TimeProvider _timeProvider;
    private readonly List<(long Timestamp, int Fps)> _samples;
}
