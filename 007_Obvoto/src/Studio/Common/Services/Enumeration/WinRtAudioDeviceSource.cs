
/*
 * Adapts an audio device watcher to the device-source interface. It forwards the watcher's status,
 * added, removed and status-changed events, converting each Device into an Audio descriptor. Start
 * and stop pass straight through, with a configuration whose filter accepts every device.
 */
namespace Obvoto.Studio.Common.Services.Enumeration;

/// <summary>
/// Wraps <see cref="IAudioDeviceWatcherService"/> as an <see cref="IDeviceSource"/> so audio devices
/// participate in the unified device registry.
/// </summary>
public sealed class WinRtAudioDeviceSource : IDeviceSource
{
    private readonly IAudioDeviceWatcherService _audioWatcher;

    public DeviceWatcherServiceStatus Status => _audioWatcher.Status;

    /// <summary>
    /// Builds new descriptors on every read rather than caching them.
    /// </summary>
    public IReadOnlyList<DeviceDescriptor> Devices =>
        _audioWatcher.Devices.Select(ToDescriptor).ToArray();

    public event EventHandler<DeviceDescriptor>?       DeviceAdded;
    public event EventHandler<DeviceDescriptor>?       DeviceRemoved;
    /// <summary>
    /// The empty accessors discard subscriptions, so DeviceChanged never fires.
    /// </summary>
    public event EventHandler<DeviceDescriptor>?       DeviceChanged { add { } remove { } }
    public event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;

    public DeviceCategory[] Categories { get; } = [DeviceCategory.Audio];

    public WinRtAudioDeviceSource(IAudioDeviceWatcherService audioWatcher)
    {
        _audioWatcher = audioWatcher;
        // Subscriptions are made in the constructor, so events are forwarded even before
        // StartAsync.
        _audioWatcher.DeviceAdded  += OnDeviceAdded;
        _audioWatcher.DeviceRemoved += OnDeviceRemoved;
        _audioWatcher.StatusChanged += OnStatusChanged;
    }

    public Task StartAsync()
    {
        return _audioWatcher.StartAsync(new DeviceWatcherConfiguration(_ => true));
    }

    public Task StopAsync()
    {
        _audioWatcher.Stop();
        return Task.CompletedTask;
    }

    private void OnDeviceAdded(object? sender, Device e) => DeviceAdded?.Invoke(this, ToDescriptor(e));
    private void OnDeviceRemoved(object? sender, Device e) => DeviceRemoved?.Invoke(this, ToDescriptor(e));
    private void OnStatusChanged(object? sender, DeviceWatcherServiceStatus e) => StatusChanged?.Invoke(this, e);

    /// <summary>
    /// The device Id serves as both Id and DevicePath.
    /// </summary>
    private static DeviceDescriptor ToDescriptor(Device device) => new()
    {
        Id = device.Id,
        Category = DeviceCategory.Audio,
        Name = device.Name,
        DevicePath = device.Id,
        WinRtDevice = device
    };
}
