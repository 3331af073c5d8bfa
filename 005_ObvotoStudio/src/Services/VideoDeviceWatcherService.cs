using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;
using Windows.Devices.Enumeration;

namespace Obvoto.Studio.Services;

/// <summary>
/// This service watches for changes in video devices, such as cameras and microphones. It extends <see cref="DeviceWatcherServiceBase"/>
/// and adds or updates video devices as they are discovered on 2 group container IDs, one for webcams and one for microphones.
/// </summary>
internal class VideoDeviceWatcherService(ILogger<VideoDeviceWatcherService> log, IDispatcherQueueWrapper dispatcherQueue)
    : DeviceWatcherServiceBase(DeviceClass.VideoCapture, log, dispatcherQueue), IVideoDeviceWatcherService;
