using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.VideoDevice;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// Base provider for device types derived from VideoDeviceViewModel. Keeps one device
/// instance per <see cref="VideoDeviceViewModel"/> and notifies subscribers when the set
/// of controllable devices changes.
/// </summary>
internal abstract class VideoDeviceWebSocketProvider<TDevice> : IDeviceControlSurfaceProvider, IDisposable where TDevice : class, IWebSocketDevice
{
	#region Private Fields

	private readonly MainViewModel _mainViewModel;
	private readonly IDeviceSessionRegistry _deviceSessionRegistry;
	/// <summary>
	/// Keyed by VideoDeviceViewModel.Id and guarded by locking on this dictionary; the unsubscriber
	/// map uses the same keys and lock.
	/// </summary>
	private readonly Dictionary<string, TDevice> _devices = new();
	private readonly Dictionary<string, Action> _nameChangedUnsubscribers = new();
	private bool _isInitialized;
	private bool _isDisposed;

	#endregion

	#region Construction

	protected VideoDeviceWebSocketProvider(
		MainViewModel mainViewModel,
		IDeviceSessionRegistry deviceSessionRegistry)
	{
		_mainViewModel = mainViewModel;
		_deviceSessionRegistry = deviceSessionRegistry;
	}

	#endregion

	#region IDeviceControlSurfaceProvider

	public abstract string DeviceClass { get; }

	public event EventHandler? SurfacesChanged;
	/// <summary>
	/// This provider never raises permanent removal, so subscriptions are ignored.
	/// </summary>
	public event EventHandler<DeviceRemovedEventArgs>? SurfacePermanentlyRemoved { add { } remove { } }

	/// <summary>
	/// Gets the video device enumeration backing this provider.
	/// </summary>
	protected MainViewModel MainViewModel => _mainViewModel;

	/// <summary>
	/// Gets the shared per-device controller registry.
	/// </summary>
	protected IDeviceSessionRegistry DeviceSessionRegistry => _deviceSessionRegistry;

	public IReadOnlyList<IDeviceControlSurface> GetSurfaces()
	{
		lock (_devices)
		{
			return _devices.Values.ToList<IDeviceControlSurface>();
		}
	}

	#endregion

	#region Protected methods

	protected IReadOnlyList<TDevice> GetAllDevices()
	{
		lock (_devices)
		{
			return _devices.Values.ToList();
		}
	}

	/// <summary>
	/// Subscribes to video device enumeration changes and builds the initial device set.
	/// Call this at the end of a derived constructor, once its own dependencies are ready.
	/// </summary>
	protected void Initialize()
	{
		// Guards against double subscription, which would make every change be handled twice.
		if (_isInitialized)
		{
			return;
		}
		_isInitialized = true;
		_mainViewModel.VideoDevices.CollectionChanged += OnVideoDevicesChanged;
		_deviceSessionRegistry.PropertyChanged += OnDeviceSessionRegistryChanged;
		RefreshDevices();
	}

	#endregion

	#region IDisposable

	public void Dispose()
	{
		if (_isDisposed)
		{
			return;
		}
		_isDisposed = true;
		// Handlers were only attached by Initialize, so there is nothing to detach otherwise.
		if (_isInitialized)
		{
			_mainViewModel.VideoDevices.CollectionChanged -= OnVideoDevicesChanged;
			_deviceSessionRegistry.PropertyChanged -= OnDeviceSessionRegistryChanged;
		}
		lock (_devices)
		{
			foreach (var device in _devices.Values)
			{
				device.Dispose();
			}
			_devices.Clear();
			foreach (var unsubscribe in _nameChangedUnsubscribers.Values)
			{
				unsubscribe();
			}
			_nameChangedUnsubscribers.Clear();
		}
	}

	#endregion

	#region Device membership

	/// <summary>
	/// Returns whether the video device is backed by the device type this provider serves.
	/// </summary>
	protected abstract bool IsSupported(VideoDeviceViewModel videoDevice);

	/// <summary>
	/// Creates the device instance for a newly discovered video device.
	/// </summary>
	protected abstract TDevice CreateDevice(VideoDeviceViewModel videoDevice);

	/// <summary>
	/// Runs for each device after every membership refresh — refresh properties bound
	/// to shared state.
	/// </summary>
	protected virtual void RefreshDevice(TDevice device)
	{
	}

	/// <summary>
	/// Derived providers override this to receive device session state changes.
	/// </summary>
	protected virtual void OnDeviceSessionRegistryChanged(PropertyChangedEventArgs e)
	{
	}

	/// <summary>
	/// Recalculates the active device set. Returns true when the set changed.
	/// </summary>
	protected bool RefreshDevices()
	{
		lock (_devices)
		{
			var currentIds = new HashSet<string>();
			var hasChanges = false;
			foreach (var videoDevice in _mainViewModel.VideoDevices.Where(IsSupported))
			{
				var id = videoDevice.Id;
				currentIds.Add(id);
				if (!_devices.ContainsKey(id))
				{
					hasChanges = true;
					var device = CreateDevice(videoDevice);
					_devices[id] = device;
					// The unsubscribe action captures the view model, so the handler can be
					// removed once the device is gone from the enumeration.
					videoDevice.NameChanged += OnVideoDeviceNameChanged;
					_nameChangedUnsubscribers[id] = () => videoDevice.NameChanged -= OnVideoDeviceNameChanged;
				}
			}
			// The keys are copied with ToList because entries are removed from the dictionary
			// during this loop.
			foreach (var id in _devices.Keys.Where(id => !currentIds.Contains(id)).ToList())
			{
				if (_devices.Remove(id, out var device))
				{
					hasChanges = true;
					if (_nameChangedUnsubscribers.Remove(id, out var unsubscribe))
					{
						unsubscribe();
					}
					device.Dispose();
				}
			}
			// Refresh controller-bound state for every remaining device before
			// signaling any change.
			foreach (var device in _devices.Values)
			{
				RefreshDevice(device);
			}
			return hasChanges;
		}
	}

	#endregion

	#region Private members

	private void OnVideoDevicesChanged(object? sender, NotifyCollectionChangedEventArgs e)
	{
		// Collection events can still arrive after Dispose; this flag stops a refresh from
		// rebuilding devices that were just cleared.
		if (_isDisposed)
		{
			return;
		}
		if (RefreshDevices())
		{
			// Unlike the prompter provider, subscribers are only notified when membership actually
			// changed.
			SurfacesChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	private void OnDeviceSessionRegistryChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (_isDisposed)
		{
			return;
		}
		OnDeviceSessionRegistryChanged(e);
	}

	protected void RaiseSurfacesChanged()
	{
		SurfacesChanged?.Invoke(this, EventArgs.Empty);
	}

	private void OnVideoDeviceNameChanged(object? sender, EventArgs e)
	{
		// Names are part of the surface list, so a rename is reported as a surfaces change without
		// refreshing membership.
		RaiseSurfacesChanged();
	}

	#endregion
}
