using Obvoto.Studio.ViewModels.VideoDevice;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// What one device session's scope is about. The session coordinator sets the video device
/// right after creating the scope, before anything else of the scope is resolved.
/// </summary>
internal sealed class AudioVideoInfoScopeContext
{
    public VideoDeviceViewModel? VideoDevice { get; set; }
}
