/*
 * Extends the shared device watcher to audio capture devices and adds a notification when the
 * system's default capture device changes. The default-device subscription is attached before the
 * base watcher starts and removed before it stops, so it follows the watcher's lifetime.
 * DefaultDeviceId asks the system on every read rather than caching the ID.
 */
namespace Obvoto.Studio.Common.Services;

using System;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;
using Windows.Devices.Enumeration;
using Windows.Media.Devices;

public class AudioDeviceWatcherService : DeviceWatcherServiceBase, IAudioDeviceWatcherService
{
    public event EventHandler<string>? DefaultDeviceChanged;

    public string DefaultDeviceId => MediaDevice.GetDefaultAudioCaptureId(AudioDeviceRole.Default);

    public AudioDeviceWatcherService(ILogger<AudioDeviceWatcherService> log, IDispatcherQueueWrapper dispatcherQueue)
        : base(DeviceClass.AudioCapture, log, dispatcherQueue)
    {
    }

    public override async Task<bool> StartAsync(DeviceWatcherConfiguration configuration)
    {
        MediaDevice.DefaultAudioCaptureDeviceChanged += OnDefaultAudioCaptureDeviceChanged;
        return await base.StartAsync(configuration);
    }

    public override void Stop()
    {
        MediaDevice.DefaultAudioCaptureDeviceChanged -= OnDefaultAudioCaptureDeviceChanged;
        base.Stop();
    }

    private void OnDefaultAudioCaptureDeviceChanged(object _, DefaultAudioCaptureDeviceChangedEventArgs args)
    {
        // Changes for other roles, such as Communications, are ignored, so subscribers hear only
        // about the Default role's device.
        if (args.Role != AudioDeviceRole.Default)
        {
            return;
        }

        _log.LogDebug("Default audio capture device changed: {DeviceId}", args.Id);
        DefaultDeviceChanged?.Invoke(this, args.Id);
    }
}
