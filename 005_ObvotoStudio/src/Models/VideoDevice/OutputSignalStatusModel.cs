namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Status of one passthrough monitor output.
/// </summary>
internal readonly record struct OutputSignalStatusModel(PassthroughMonitorStatus PassthroughMonitorConnection);
