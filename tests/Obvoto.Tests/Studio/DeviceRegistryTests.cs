/*
 * The tests drive the registry through FakeSource instances that raise their events synchronously,
 * so each assertion right after a call sees the registry's reaction. Devices reported while
 * sources enumerate are stored at once, and GetDevices returns them. DeviceAdded, however, waits
 * until the last source reports Watching. Events from all sources feed one registry status and one
 * set of registry events.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Enumeration;
using Xunit;

namespace Obvoto.Tests.Studio;

// The registry starts every device source; devices reported during the initial enumeration are
// announced together once every source is watching, in category order, and later ones at once.
public class DeviceRegistryTests
{
	[Fact]
	public async Task InitialDevices_AreAnnouncedAsOneBatchOnceAllSourcesWatch()
	{
		var egavds = new FakeSource();
		var audio = new FakeSource();
		var registry = new DeviceRegistry([egavds, audio], new TaskWrapper(), NullLogger<DeviceRegistry>.Instance);
		var added = new List<string>();
		var statuses = new List<DeviceWatcherServiceStatus>();
		registry.DeviceAdded += (_, device) => added.Add(device.Id);
		registry.StatusChanged += (_, status) => statuses.Add(status);

		await registry.InitializeAsync();
		Assert.True(egavds.Started && audio.Started);

		egavds.SetStatus(DeviceWatcherServiceStatus.Enumerating);
		audio.SetStatus(DeviceWatcherServiceStatus.Enumerating);
		egavds.Add("prompter-1", DeviceCategory.Prompter);
		egavds.Add("camera-1", DeviceCategory.Camera);
		audio.Add("mic-1", DeviceCategory.Audio);
		egavds.SetStatus(DeviceWatcherServiceStatus.Watching);
		// One source still enumerating holds back every announcement, yet all three devices are
		// already stored.
		Assert.Empty(added);
		Assert.Equal(3, registry.GetDevices().Count);

		audio.SetStatus(DeviceWatcherServiceStatus.Watching);
		// The flush runs in category order (audio, camera, prompter), not in report order, and the
		// registry's status changed once to each value even though both sources reported both.
		Assert.Equal(["mic-1", "camera-1", "prompter-1"], added);
		Assert.Equal([DeviceWatcherServiceStatus.Enumerating, DeviceWatcherServiceStatus.Watching], statuses);

		egavds.Add("capture-1", DeviceCategory.Capture);
		// After the flush, a new device is announced immediately.
		Assert.Equal("capture-1", added[^1]);
		Assert.Single(registry.GetDevices(DeviceCategory.Capture));
	}

	[Fact]
	public async Task RepeatedAdd_IsAChange_AndARemovalBeforeTheFlush_IsNeverAnnounced()
	{
		var source = new FakeSource();
		var registry = new DeviceRegistry([source], new TaskWrapper(), NullLogger<DeviceRegistry>.Instance);
		var added = new List<string>();
		var changed = new List<string>();
		registry.DeviceAdded += (_, device) => added.Add(device.Id);
		registry.DeviceChanged += (_, device) => changed.Add(device.Id);
		await registry.InitializeAsync();

		source.SetStatus(DeviceWatcherServiceStatus.Enumerating);
		source.Add("camera-1", DeviceCategory.Camera);
		source.Add("camera-2", DeviceCategory.Camera);
		// camera-2 leaves before the flush, so it is never announced.
		source.Remove("camera-2", DeviceCategory.Camera);
		// A second add of a known id comes out as a change, not as another add.
		source.Add("camera-1", DeviceCategory.Camera);
		source.SetStatus(DeviceWatcherServiceStatus.Watching);

		Assert.Equal(["camera-1"], added);
		Assert.Equal(["camera-1"], changed);

		// Shutdown drops every device and leaves the status Stopped.
		await registry.ShutdownAsync();
		Assert.Empty(registry.GetDevices());
		Assert.Equal(DeviceWatcherServiceStatus.Stopped, registry.Status);
	}

	private sealed class FakeSource : IDeviceSource
	{
		public bool Started { get; private set; }

		public DeviceCategory[] Categories { get; } = [DeviceCategory.Capture, DeviceCategory.Camera, DeviceCategory.Prompter, DeviceCategory.Audio];

		public DeviceWatcherServiceStatus Status { get; private set; }

		/// <summary>
		/// Always empty, so devices reach the registry only through the events.
		/// </summary>
		public IReadOnlyList<DeviceDescriptor> Devices => [];

		public event EventHandler<DeviceDescriptor>? DeviceAdded;

		public event EventHandler<DeviceDescriptor>? DeviceRemoved;

		public event EventHandler<DeviceDescriptor>? DeviceChanged;

		public event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;

		public Task StartAsync()
		{
			Started = true;
			return Task.CompletedTask;
		}

		public Task StopAsync() => Task.CompletedTask;

		public void Add(string id, DeviceCategory category) => DeviceAdded?.Invoke(this, Descriptor(id, category));

		public void Remove(string id, DeviceCategory category) => DeviceRemoved?.Invoke(this, Descriptor(id, category));

		/// <summary>
		/// Status is stored before the event is raised, so a handler that reads it sees the new
		/// value.
		/// </summary>
		public void SetStatus(DeviceWatcherServiceStatus status)
		{
			Status = status;
			StatusChanged?.Invoke(this, status);
		}

		private static DeviceDescriptor Descriptor(string id, DeviceCategory category) => new() { Id = id, Category = category, Name = id };
	}
}
