/*
 * Builds a new capture engine for each video and audio device pair and reuses one set of shared
 * services for all of them. The constructor takes those services once and stores them. Create adds
 * only the two devices and passes everything to the MediaCaptureEngineService constructor.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.Services;

internal class MediaCaptureServiceFactory : IMediaCaptureServiceFactory
{
    private readonly TimeProvider _timeProvider;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly IFileSystemEx _fileSystem;
    private readonly ISettingsService _settings;
    private readonly IKeepScreenActiveService _keepScreenActiveService;
    private readonly IDisplayColorChangeMonitor _displayColorMonitor;
    private readonly Microsoft.Extensions.Logging.ILogger<MediaCaptureEngineService> _log;

    /// <summary>
    /// The logger is typed to MediaCaptureEngineService rather than to this factory, so the engines
    /// it creates write under the engine's log category.
    /// </summary>
    public MediaCaptureServiceFactory(TimeProvider timeProvider, IDispatcherQueueWrapper dispatcherQueue, IFileSystemEx fileSystem, ISettingsService settingsService, IKeepScreenActiveService keepScreenActiveService, IDisplayColorChangeMonitor displayColorMonitor, Microsoft.Extensions.Logging.ILogger<MediaCaptureEngineService> log)
    {
        _timeProvider = timeProvider;
        _dispatcherQueue = dispatcherQueue;
        _fileSystem = fileSystem;
        _settings = settingsService;
        _keepScreenActiveService = keepScreenActiveService;
        _displayColorMonitor = displayColorMonitor;
        _log = log;
    }

    public IMediaCaptureService Create(IVideoDeviceModel videoDevice, IAudioDeviceModel audioDevice)
    {
        // Each call returns a new instance and the factory keeps no reference to it, so the caller
        // manages its lifetime.
        return new MediaCaptureEngineService(videoDevice, audioDevice, _timeProvider, _dispatcherQueue, _fileSystem, _settings, _keepScreenActiveService, _displayColorMonitor, _log);
    }
}
