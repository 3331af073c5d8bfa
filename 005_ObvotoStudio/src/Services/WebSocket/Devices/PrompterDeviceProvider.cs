/*
 * Mirrors the prompter registry's devices as control surfaces, keyed by serial number, with each
 * registry entry wrapped in a PrompterDevice. The constructor subscribes to the registry and
 * builds the initial set. Each DevicesChanged rebuilds the map and then raises SurfacesChanged. A
 * permanent removal is forwarded with this provider's device class attached. Every access to the
 * map locks the dictionary itself, and Dispose unsubscribes before disposing each wrapper.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Services.Devices;
using Obvoto.Studio.Common.Services.Devices;

namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// Provides the Prompter devices ("prompter" DeviceClass) from the IPrompterDeviceRegistry.
/// </summary>
internal sealed class PrompterDeviceProvider : IDeviceControlSurfaceProvider, IDisposable
{
	#region Private Fields

	private readonly IPrompterDeviceRegistry _registry;
	private readonly IDispatcherQueueWrapper _dispatcher;
	private readonly ILocalizationManager _localization;
	/// <summary>
	/// Keyed by serial number; GetSurfaces, Dispose and RefreshDevices all lock this dictionary
	/// before touching it.
	/// </summary>
	private readonly Dictionary<string, PrompterDevice> _devices = new();

	#endregion

	#region Construction

	public PrompterDeviceProvider(
		IPrompterDeviceRegistry registry,
		IDispatcherQueueWrapper dispatcher,
		ILocalizationManager localization)
	{
		_registry = registry;
		_dispatcher = dispatcher;
		_localization = localization;
		_registry.DevicesChanged += OnRegistryDevicesChanged;
		_registry.DevicePermanentlyRemoved += OnRegistryDevicePermanentlyRemoved;
		// Builds the initial set without raising SurfacesChanged.
		RefreshDevices();
	}

	#endregion

	#region IDeviceControlSurfaceProvider

	public string DeviceClass => "prompter";

	public IReadOnlyList<IDeviceControlSurface> GetSurfaces()
	{
		lock (_devices)
		{
			// Returns a copy, so callers can enumerate it while a refresh changes the map.
			return _devices.Values.ToList<IDeviceControlSurface>();
		}
	}

	public event EventHandler? SurfacesChanged;
	public event EventHandler<DeviceRemovedEventArgs>? SurfacePermanentlyRemoved;

	#endregion

	#region IDisposable

	public void Dispose()
	{
		_registry.DevicesChanged -= OnRegistryDevicesChanged;
		_registry.DevicePermanentlyRemoved -= OnRegistryDevicePermanentlyRemoved;
		lock (_devices)
		{
			foreach (var device in _devices.Values)
			{
				device.Dispose();
			}
			_devices.Clear();
		}
	}

	#endregion

	#region Private members

	private void OnRegistryDevicesChanged(object? sender, EventArgs e)
	{
		RefreshDevices();
		SurfacesChanged?.Invoke(this, EventArgs.Empty);
	}

	private void OnRegistryDevicePermanentlyRemoved(object? sender, PrompterDeviceRemovedEventArgs e)
	{
		SurfacePermanentlyRemoved?.Invoke(this, new DeviceRemovedEventArgs(DeviceClass, e.SerialNumber));
	}

	private void RefreshDevices()
	{
		lock (_devices)
		{
			var currentIds = new HashSet<string>();
			foreach (var device in _registry.Devices)
			{
				var id = device.SerialNumber;
				currentIds.Add(id);
				// Existing wrappers are kept, so a serial already present is not wrapped again.
				if (!_devices.ContainsKey(id))
				{
					_devices[id] = new PrompterDevice(device, DeviceClass, _dispatcher, _localization);
				}
			}
			// ToList takes a snapshot of the stale keys, because removing entries while
			// enumerating Keys would throw.
			foreach (var id in _devices.Keys.Where(id => !currentIds.Contains(id)).ToList())
			{
				if (_devices.Remove(id, out var device))
				{
					device.Dispose();
				}
			}
		}
	}

	#endregion
}
