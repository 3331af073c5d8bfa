using Obvoto.Studio.Common.Services;

namespace Obvoto.Studio.Services;

/// <summary>
/// Watches video capture devices.
/// </summary>
internal interface IVideoDeviceWatcherService : IDeviceWatcherService
{
}
