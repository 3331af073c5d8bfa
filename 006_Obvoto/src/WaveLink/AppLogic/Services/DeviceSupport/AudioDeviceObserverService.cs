/*
 * Wraps the Windows Core Audio device enumerator in two ways: it relays endpoint notifications as
 * .NET events, and it looks up endpoints by endpoint id, hardware-id substring, serial key plus
 * internal id, or default role. Start registers this object as the notification callback and then
 * raises DeviceAdded for every active or disabled endpoint, so subscribers should attach before
 * calling it; Stop unregisters. Every lookup enumerates endpoints through one shared enumerator
 * and reads hardware IDs from each device's property store. COM failures are logged and become
 * null or an empty or partial list instead of propagating.
 */
#pragma warning disable IDE0059
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Media.Audio;
using Windows.Win32.UI.Shell.PropertiesSystem;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Utility;


namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

/// <summary>
/// The class is its own IMMNotificationClient, so the same instance is passed to both register and
/// unregister.
/// </summary>
internal class AudioDeviceObserverService : IAudioDeviceObserverService, IMMNotificationClient
{

	#region Private Fields 

	/// <summary>
	/// Used only by the serial-key lookup, to ask which serial key the engine associates with a
	/// container id.
	/// </summary>
	private readonly IAudioEngine _audioEngine;

	private readonly ILogger<AudioDeviceObserverService> _log;

	// ReSharper disable once InconsistentNaming
	private readonly IMMDeviceEnumerator _enumerator = (IMMDeviceEnumerator)new MMDeviceEnumerator();

	#endregion

	#region Public Events 

	/// <summary>
	/// Raised by the initial sweep in Start and by OnDeviceAdded, with the endpoint id string as
	/// the argument.
	/// </summary>
	public event EventHandler<string>? DeviceAdded;

	/// <summary>
	/// Also raised when a device's state changes to disabled, not present or unplugged, not only on
	/// real removal.
	/// </summary>
	public event EventHandler<string>? DeviceRemoved;

	/// <summary>
	/// Raised only for states that OnDeviceStateChanged does not treat as removal, for example
	/// active.
	/// </summary>
	public event EventHandler<(string DeviceId, DEVICE_STATE NewState)>? DeviceStateUpdated;

	public event EventHandler<(string DeviceId, PROPERTYKEY Key)>? DevicePropertyChanged;

	/// <summary>
	/// Only the data flow is forwarded; the role from the notification is dropped.
	/// </summary>
	public event EventHandler<(string DeviceId, EDataFlow Flow)>? DefaultDeviceChanged;

	#endregion

	public AudioDeviceObserverService(IAudioEngine audioEngine, ILogger<AudioDeviceObserverService> log)
	{
		_audioEngine = audioEngine;
		_log = log;
	}

	public void Start()
	{
		try
		{
			// Registration happens before the sweep, so a device arriving during enumeration is
			// still reported through the callback, though it may then be reported twice.
			_enumerator.RegisterEndpointNotificationCallback(this);
			// get a list of all active and disabled audio devices (eAll)
			var devices = _enumerator.EnumAudioEndpoints(EDataFlow.eAll, DEVICE_STATE.DEVICE_STATE_ACTIVE | DEVICE_STATE.DEVICE_STATE_DISABLED);
			// Unlike the notification path, DeviceAdded handlers run synchronously on the caller's
			// thread here.
			for (uint i = 0; i < devices.GetCount(); i++)
			{
				// get the ID of the device
				var device = devices.Item(i);

				var id = device.GetId();

				DeviceAdded?.Invoke(this, id);
			}
		}
		catch (COMException e)
		{
			// A COM failure at any point, including registration, ends the sweep early; non-COM
			// exceptions from handlers are not caught.
			_log.LogError(e, "Failed to start AudioDeviceObserverService");
		}
	}

	public void Stop()
	{
		try
		{
			// One specific Win32 error, wrapped as an HRESULT, is swallowed without logging; all
			// other COM errors are logged.
			_enumerator.UnregisterEndpointNotificationCallback(this);
		}
		catch (COMException e) when (e.HResult == (int)PInvoke.HRESULT_FROM_WIN32((WIN32_ERROR)1168))
		{
			// ignore
		}
		catch (COMException e)
		{
			_log.LogError(e, "Failed to stop AudioDeviceObserverService");
		}
	}

	public IMMDevice? GetIMMDeviceFromEndpointId(string endpointId)
	{
		try
		{
			return _enumerator.GetDevice(endpointId);
		}
		catch (COMException e)
		{
			_log.LogError(e, "Failed to get device from endpoint ID: {DeviceId}", endpointId);
			return null;
		}
	}

	/// <summary>
	/// Matches on case-insensitive substring containment in the hardware ID across all flows; the
	/// first endpoint in enumeration order wins.
	/// </summary>
	public IMMDevice? GetIMMDeviceFromInternalID(string inHardwarIdShort)
	{
		try
		{
			return GetIMMDeviceFromIMMDeviceCollection(inHardwarIdShort, DEVICE_STATE.DEVICE_STATE_ACTIVE | DEVICE_STATE.DEVICE_STATE_DISABLED);
		}
		catch (COMException e)
		{
			_log.LogWarning(e, "Failed to get IMMDevice from internal ID: {HardwareIdShort}", inHardwarIdShort);
			return null;
		}
	}

	public IMMDevice? GetIMMDeviceFromSerialKeyAndInternalId(string serialKey, string internalId)
	{
		try
		{
			return GetIMMDeviceBySerialKeyAndInternalIdAndState(serialKey, internalId, DEVICE_STATE.DEVICE_STATE_ACTIVE | DEVICE_STATE.DEVICE_STATE_DISABLED);
		}
		catch (COMException e)
		{
			_log.LogError(e, "Failed to get IMMDevice from serial key: {SerialKey} and internal ID: {InternalId}", serialKey, internalId);
			return null;
		}
	}

	private IMMDevice? GetIMMDeviceBySerialKeyAndInternalIdAndState(string serialKey, string internalId, DEVICE_STATE deviceState)
	{
		var devices = _enumerator.EnumAudioEndpoints(EDataFlow.eAll, deviceState);
		for (uint i = 0; i < devices.GetCount(); i++)
		{
			var device = devices.Item(i);

			var propertyStore = device.OpenPropertyStore(0);

			var hardwareId = propertyStore.GetValue<string>(PropertyKeys.PKEY_Device_HardwareID);
			if (hardwareId == null)
			{
				continue;
			}

			var containerId = propertyStore.GetValue<string>(PInvoke.PKEY_Device_ContainerId);
			if (containerId == null)
			{
				continue;
			}

			// Resolve the hardware ID of offloaded audio endpoints with the help of their container ID.
			hardwareId = OffloadedAudioEndpointResolver.ResolveHardwareId(hardwareId, containerId, _log);

			// SingleOrDefault throws InvalidOperationException if two definitions match the same
			// short ID, and only COMException is caught by the caller.
			WaveLinkDeviceId? inputDevice = WaveDeviceIdDefinitions.WaveLinkDeviceIds
				.SingleOrDefault(id => Definitions.WaveDeviceDefinitions.GetShortHardwareIdFromHardwareId(hardwareId).Equals(id.Id, StringComparison.OrdinalIgnoreCase));

			// This comparison is exact and case-sensitive, unlike the case-insensitive definition
			// lookup above.
			if (inputDevice is null || internalId != inputDevice.Id)
			{
				continue;
			}

			var engineSerialKey = _audioEngine.GetSerialKeyFromContainerId(containerId);

			// A device is returned only after passing four checks in order: it has a hardware ID,
			// it has a container ID, its definition matches internalId, and its serial key
			// matches.
			if (!MatchesSerialKey(serialKey, engineSerialKey, containerId, hardwareId))
			{
				continue;
			}

			return device;
		}

		return null;
	}

	// A serial key matches when the audio engine reports it for the container, or else when it equals
	// the container id (if usable) or the resolved hardware id.
	internal static bool MatchesSerialKey(string serialKey, string engineSerialKey, string containerId, string resolvedHardwareId)
	{
		if (engineSerialKey == serialKey)
		{
			return true;
		}

		// Example: serialKey "ABC", engine key "XYZ", usable container "abc" gives true, because
		// only this fallback comparison ignores case.
		var physicalKeySource = PnpContainerId.IsUsable(containerId) ? containerId : resolvedHardwareId;

		return string.Equals(physicalKeySource, serialKey, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Only render endpoints are searched, so a capture endpoint id always yields null.
	/// </summary>
	public IMMDevice? GetIMMDeviceFromDeviceID(string deviceId)
	{
		try
		{
			var deviceCollection = _enumerator.EnumAudioEndpoints(EDataFlow.eRender, DEVICE_STATE.DEVICE_STATE_ACTIVE | DEVICE_STATE.DEVICE_STATE_DISABLED);

			for (uint i = 0; i < deviceCollection.GetCount(); i++)
			{
				var dev = deviceCollection.Item(i);
				var id = dev.GetId();

				if (id == deviceId)
				{
					return dev;
				}
			}
		}
		catch (COMException e)
		{
			_log.LogError(e, "Failed to get IMMDevice from device ID: {DeviceId}", deviceId);
		}

		return null;
	}

	public IMMDevice? GetUnusedWavePipelineDevice(AudioDeviceType typeOfReturningDevice, bool reversed)
	{
		try
		{
			// Here "unused" means a disabled render endpoint; active ones are never returned.
			var deviceCollection = _enumerator.EnumAudioEndpoints(EDataFlow.eRender, DEVICE_STATE.DEVICE_STATE_DISABLED);
			var devices = WaveDeviceDefinitions.Mapping
				.Where(obj => obj.Value.Item2 == typeOfReturningDevice)
				.ToList();

			if (reversed)
			{
				devices.Reverse();
			}

			// The outer loop runs over the definitions, so definition order, reversed when
			// requested, decides priority over enumeration order.
			foreach (var deviceDefinition in devices)
			{
				for (uint i = 0; i < deviceCollection.GetCount(); i++)
				{
					var device = deviceCollection.Item(i);

					// OpenPropertyStore sits outside the inner try, so a failure there ends the
					// whole search at the outer catch and returns null.
					var propertyStore = device.OpenPropertyStore(0);

					try
					{
						var hardwareId = propertyStore.GetValue<string>(PropertyKeys.PKEY_Device_HardwareID);
						if (hardwareId == null)
						{
							continue;
						}

						if (!hardwareId.Contains(deviceDefinition.Key, StringComparison.OrdinalIgnoreCase))
						{
							continue;
						}

						return device;
					}
					catch (COMException e)
					{
						// A failed property read skips only this endpoint for this definition; the
						// scan continues with the next endpoint.
						_log.LogWarning(e, "Failed to get property value for device with ID: {DeviceId}", deviceDefinition.Key);
					}
				}
			}
		}
		catch (COMException e)
		{
			_log.LogError(e, "Failed to get unused Wave Pipeline device of type: {TypeOfReturningDevice}", typeOfReturningDevice);
		}

		return null;
	}

	public IMMDevice? GetDefaultOutputDevice()
	{
		try
		{
			// Get the default render device
			_enumerator.GetDefaultAudioEndpoint(EDataFlow.eRender, ERole.eMultimedia, out var defaultDevice);
			// Only the multimedia role is queried; the console and communications defaults may
			// differ.
			return defaultDevice;
		}
		catch (COMException e)
		{
			_log.LogError(e, "Failed to get default output device");
			return null;
		}
	}

	public IMMDevice? GetDefaultInputDevice()
	{
		try
		{
			// Get the default capture device
			_enumerator.GetDefaultAudioEndpoint(EDataFlow.eCapture, ERole.eMultimedia, out var defaultDevice);
			return defaultDevice;
		}
		catch (COMException e)
		{
			_log.LogError(e, "Failed to get default input device");
			return null;
		}
	}

	private IMMDevice? GetIMMDeviceFromIMMDeviceCollection(string inHardwareIDShort, DEVICE_STATE deviceState)
	{
		var deviceCollection = _enumerator.EnumAudioEndpoints(EDataFlow.eAll, deviceState);

		for (uint i = 0; i < deviceCollection.GetCount(); i++)
		{
			var device = deviceCollection.Item(i);
			// A failure here propagates to GetIMMDeviceFromInternalID, which logs a warning and
			// returns null.
			var propertyStore = device.OpenPropertyStore(0);

			try
			{
				var hardwareId = propertyStore.GetValue<string>(PropertyKeys.PKEY_Device_HardwareID);
				if (hardwareId == null)
				{
					continue;
				}

				if (!hardwareId.Contains(inHardwareIDShort, StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}

				return device;
			}
			catch (COMException e)
			{
				_log.LogWarning(e, "Failed to get property value for device with ID: {HardwareIdShort}", inHardwareIDShort);
			}
		}

		return null;
	}

	public IEnumerable<(string EndpointId, string HardwareId, string DeviceDesc, string FriendlyName, EDataFlow DataFlow)> GetDisabledEndpoints()
	{
		var results = new List<(string, string, string, string, EDataFlow)>();

		try
		{
			// The list is built in place, so a mid-enumeration failure still returns the endpoints
			// collected so far.
			var deviceCollection = _enumerator.EnumAudioEndpoints(EDataFlow.eAll, DEVICE_STATE.DEVICE_STATE_DISABLED);

			for (uint i = 0; i < deviceCollection.GetCount(); i++)
			{
				var device = deviceCollection.Item(i);
				try
				{
					var id = device.GetId();
					var propertyStore = device.OpenPropertyStore(0);
					var hardwareId = propertyStore.GetValue<string>(PropertyKeys.PKEY_Device_HardwareID);
					// Endpoints without a hardware ID are left out; a missing description or
					// friendly name becomes an empty string.
					if (hardwareId == null)
					{
						continue;
					}

					var deviceDesc = propertyStore.GetValue<string>(PInvoke.PKEY_Device_DeviceDesc) ?? string.Empty;
					var friendlyName = propertyStore.GetValue<string>(PInvoke.PKEY_Device_FriendlyName) ?? string.Empty;
					var dataFlow = ((IMMEndpoint)device).GetDataFlow();
					results.Add((id, hardwareId, deviceDesc, friendlyName, dataFlow));
				}
				catch (COMException e)
				{
					_log.LogWarning(e, "Failed to read properties for a disabled audio endpoint");
				}
			}
		}
		catch (COMException e)
		{
			_log.LogError(e, "Failed to enumerate disabled audio endpoints");
		}

		return results;
	}

	#region Implementation of IMMNotificationClient

	void IMMNotificationClient.OnDeviceStateChanged(PCWSTR pcwstrDeviceId, DEVICE_STATE dwNewState)
	{
		// The native string is converted before the callback returns, so the queued work holds a
		// managed string rather than the pointer.
		var deviceId = pcwstrDeviceId.ToString();
		// The callback returns at once and handlers run on the thread pool, so the order of events
		// across notifications is not guaranteed.
		_ = Task.Run(() =>
		{
			try
			{
				// Example: a device going from active to unplugged produces DeviceRemoved; going
				// back to active produces DeviceStateUpdated.
				if (dwNewState == DEVICE_STATE.DEVICE_STATE_DISABLED
					|| dwNewState == DEVICE_STATE.DEVICE_STATE_NOTPRESENT
					|| dwNewState == DEVICE_STATE.DEVICE_STATE_UNPLUGGED)
				{
					DeviceRemoved?.Invoke(this, deviceId);
					return;
				}

				DeviceStateUpdated?.Invoke(this, (deviceId, dwNewState));
			}
			catch (Exception ex)
			{
				// Handler exceptions are logged here so they do not go unobserved in the discarded
				// task.
				_log.LogError(ex, "Unhandled exception in OnDeviceStateChanged handler for device {DeviceId}", deviceId);
			}
		});
	}

	void IMMNotificationClient.OnDeviceAdded(PCWSTR pcwstrDeviceId)
	{
		var deviceId = pcwstrDeviceId.ToString();
		Task.Run(() => // WIn32 event appears to be handled in a thread that can't be async, hence the `Task.Run` warmth
		{
			try
			{
				// This can repeat an id already announced by the sweep in Start.
				DeviceAdded?.Invoke(this, deviceId);
			}
			catch (Exception ex)
			{
				_log.LogError(ex, "Unhandled exception in OnDeviceAdded handler for device {DeviceId}", deviceId);
			}
		});
	}

	void IMMNotificationClient.OnDeviceRemoved(PCWSTR pcwstrDeviceId)
	{
		var deviceId = pcwstrDeviceId.ToString();
		Task.Run(() => // WIn32 event appears to be handled in a thread that can't be async, hence the `Task.Run` warmth
		{
			try
			{
				DeviceRemoved?.Invoke(this, deviceId);
			}
			catch (Exception ex)
			{
				_log.LogError(ex, "Unhandled exception in OnDeviceRemoved handler for device {DeviceId}", deviceId);
			}
		});
	}

	void IMMNotificationClient.OnDefaultDeviceChanged(EDataFlow flow, ERole role, PCWSTR pcwstrDefaultDeviceId)
	{
		var deviceId = pcwstrDefaultDeviceId.ToString();
		Task.Run(() => // WIn32 event appears to be handled in a thread that can't be async, hence the `Task.Run` warmth
		{
			try
			{
				// Subscribers cannot tell which role changed, and one switch of the default device
				// can raise several events.
				DefaultDeviceChanged?.Invoke(this, (deviceId, flow));
			}
			catch (Exception ex)
			{
				_log.LogError(ex, "Unhandled exception in OnDefaultDeviceChanged handler for device {DeviceId}", deviceId);
			}
		});
	}

	void IMMNotificationClient.OnPropertyValueChanged(PCWSTR pwstrDeviceId, PROPERTYKEY key)
	{
		var deviceId = pwstrDeviceId.ToString();
		Task.Run(() => // WIn32 event appears to be handled in a thread that can't be async, hence the `Task.Run` warmth
		{
			try
			{
				// The raw PROPERTYKEY is passed on; subscribers decide which keys matter.
				DevicePropertyChanged?.Invoke(this, (deviceId, key));
			}
			catch (Exception ex)
			{
				_log.LogError(ex, "Unhandled exception in OnPropertyValueChanged handler for device {DeviceId}", deviceId);
			}
		});
	}

	#endregion

}
