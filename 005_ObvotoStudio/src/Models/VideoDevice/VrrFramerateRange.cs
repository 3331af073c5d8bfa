namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Represents the observed minimum, maximum, and average framerate
/// for a video stream within a specific time window of variable frame timings.
/// </summary>
/// <param name="MinFps">
/// The minimum frames-per-second (FPS) observed during the measurement window.
/// </param>
/// <param name="MaxFps">
/// The maximum frames-per-second (FPS) observed during the measurement window.
/// </param>
/// <param name="AverageFps">
/// The average frames-per-second (FPS) calculated across the measurement window.
/// </param>
internal readonly record struct VrrFramerateRange(int MinFps, int MaxFps, double AverageFps);
