/*
 * Bridges an AudioVideoControllerViewModel to the web-socket property pipeline for one video
 * device. The controller class finds the session whose VideoDevice matches its device and
 * subscribes to that session's PropertyChanged. It translates view-model property names into the
 * web-socket ids that the owner's callback refreshes, and it hands audio peak changes to a
 * separate queueing callback instead. The static factory builds five preview properties whose
 * getters read the currently tracked controller and fall back to 0 or false when none is tracked.
 * Their setters enqueue the write on the dispatcher and throw if no controller is tracked at that
 * moment.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.UI.Dispatching;
using System.Collections.Frozen;
using System.ComponentModel;

namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// Tracks the <see cref="AudioVideoControllerViewModel"/> associated with a
/// <see cref="VideoDeviceViewModel"/> and re-surfaces its changes as
/// <c>PropertyChanged</c> events so the surrounding
/// <see cref="VideoDeviceWebSocketProvider{TDevice}"/> can forward them through the
/// standard property-refresh pipeline. Disposing it unsubscribes from the current controller.
/// </summary>
internal sealed class VideoDeviceWebSocketController : IDisposable
{
	/// <summary>
	/// Refreshed on every controller switch; each id matches a case in OnControllerPropertyChanged.
	/// </summary>
	private static readonly string[] sCommonPropertyIds =
	[
		"isRecording",
		"isRecordingAllowed",
		"isStreaming",
		"recordDurationSec",
		"recordingSizeBytes",
		"usedDiskPercentage",
	];

	/// <summary>
	/// Refreshed after the caller's additional properties, so preview ids always come last in a
	/// switch.
	/// </summary>
	private static readonly string[] sPreviewPropertyIds =
	[
		"previewVolumePercentage",
		"previewIsMuted",
		"previewIsFullscreen",
		"previewAudioLevelLeftPercentage",
		"previewAudioLevelRightPercentage",
	];

	#region Private Fields

	private readonly VideoDeviceViewModel _videoDevice;
	private readonly IDeviceSessionRegistry _deviceSessionRegistry;
	private readonly Action<string> _raisePropertyChanged;
	private readonly Action _queueAudioLevelNotifications;
	/// <summary>
	/// Null when no session for this device exists; only Refresh and Unsubscribe change it.
	/// </summary>
	private AudioVideoControllerViewModel? _controller;

	#endregion

	#region Construction

	public VideoDeviceWebSocketController(
		VideoDeviceViewModel videoDevice,
		IDeviceSessionRegistry deviceSessionRegistry,
		Action<string> raisePropertyChanged,
		Action queueAudioLevelNotifications)
	{
		_videoDevice = videoDevice;
		_deviceSessionRegistry = deviceSessionRegistry;
		_raisePropertyChanged = raisePropertyChanged;
		_queueAudioLevelNotifications = queueAudioLevelNotifications;
	}

	#endregion

	#region Properties

	/// <summary>
	/// Gets the current controller, or null when none is tracked.
	/// </summary>
	public AudioVideoControllerViewModel? Controller => _controller;

	/// <summary>
	/// Gets the current controller, throwing with the supplied message when none is tracked.
	/// </summary>
	public AudioVideoControllerViewModel GetControllerOrThrow(string message)
	{
		return _controller ?? throw new DeviceInvalidStateException(message);
	}

	#endregion

	#region Public members

	/// <summary>
	/// Re-resolves the controller for this device, requeries the exposed properties,
	/// and notifies the provider to send property value events. Returns true when the
	/// controller instance changed.
	/// </summary>
	public bool Refresh(Action? raiseAdditionalProperties = null)
	{
		// Matches the device view model by reference. With no matching session this yields null,
		// which detaches any previous controller and still refreshes all ids, so clients see the
		// fallback values.
		var controller = _deviceSessionRegistry.Sessions.FirstOrDefault(c => c.VideoDevice == _videoDevice);
		// Both null or the same instance: nothing to rebind, and no events are raised.
		if (ReferenceEquals(controller, _controller))
		{
			return false;
		}

		// Detaching first keeps at most one subscription, so changes from the old controller are
		// no longer forwarded.
		Unsubscribe();
		_controller = controller;
		if (_controller is not null)
		{
			_controller.PropertyChanged += OnControllerPropertyChanged;
		}

		foreach (var id in sCommonPropertyIds)
		{
			_raisePropertyChanged(id);
		}
		// Lets the caller refresh its own device-specific ids between the common and preview
		// groups.
		raiseAdditionalProperties?.Invoke();
		foreach (var id in sPreviewPropertyIds)
		{
			_raisePropertyChanged(id);
		}
		return true;
	}

	#endregion

	#region IDisposable

	public void Dispose()
	{
		Unsubscribe();
	}

	#endregion

	#region Private members

	private void Unsubscribe()
	{
		if (_controller is null)
		{
			return;
		}
		_controller.PropertyChanged -= OnControllerPropertyChanged;
		// Clearing the field means that after Dispose the getters return their defaults and the
		// setters throw.
		_controller = null;
	}

	private void OnControllerPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		switch (e.PropertyName)
		{
			case nameof(AudioVideoControllerViewModel.IsRecording):
				_raisePropertyChanged("isRecording");
				break;
			case nameof(AudioVideoControllerViewModel.IsRecordingAllowedForCurrentMediaCaptureMode):
				_raisePropertyChanged("isRecordingAllowed");
				break;
			case nameof(AudioVideoControllerViewModel.IsStreaming):
				_raisePropertyChanged("isStreaming");
				break;
			case nameof(AudioVideoControllerViewModel.RecordDuration):
				_raisePropertyChanged("recordDurationSec");
				break;
			case nameof(AudioVideoControllerViewModel.RecordSizeBytes):
				_raisePropertyChanged("recordingSizeBytes");
				break;
			case nameof(AudioVideoControllerViewModel.DiskSpace):
				_raisePropertyChanged("usedDiskPercentage");
				break;
			// The displayed levels change too, because GetPreviewAudioLevel scales the peak by
			// AudioVolume; muting below forces them to 0.
			case nameof(AudioVideoControllerViewModel.AudioVolume):
				_raisePropertyChanged("previewVolumePercentage");
				_raisePropertyChanged("previewAudioLevelLeftPercentage");
				_raisePropertyChanged("previewAudioLevelRightPercentage");
				break;
			case nameof(AudioVideoControllerViewModel.IsAudioMuted):
				_raisePropertyChanged("previewIsMuted");
				_raisePropertyChanged("previewAudioLevelLeftPercentage");
				_raisePropertyChanged("previewAudioLevelRightPercentage");
				break;
			case nameof(AudioVideoControllerViewModel.IsFullscreen):
				_raisePropertyChanged("previewIsFullscreen");
				break;
			// Peak updates go to the owner's queue callback rather than raising the two level ids
			// directly.
			case nameof(AudioVideoControllerViewModel.AudioPeakVolume):
				_queueAudioLevelNotifications();
				break;
		}
	}

	#endregion
}

/// <summary>
/// Builds the property set shared by video device types: the standard
/// preview-control properties routed through the device's tracked controller.
/// </summary>
internal static class VideoDeviceWebSocketPreviewProperties
{
	/// <summary>
	/// Creates the preview property set. Each property resolves the device's
	/// tracked controller lazily.
	/// </summary>
	public static FrozenDictionary<string, IWebSocketProperty> Create(
		VideoDeviceWebSocketController controller,
		IDispatcherQueueWrapper dispatcher,
		ILocalizationManager localization,
		Func<AudioVideoControllerViewModel> getControllerOrThrow)
	{
		// Getters read controller.Controller on each call, so they follow switches made by
		// Refresh. Setters call getControllerOrThrow inside the dispatched action, so a missing
		// controller is detected when that action runs.
		var properties = new Dictionary<string, IWebSocketProperty>
		{
			["previewVolumePercentage"] = new WebSocketProperty<int>(
				"previewVolumePercentage",
				localization.Get("Device_Property_PreviewVolume"),
				() => ToIntPercentage(controller.Controller?.AudioVolume ?? 0),
				value => dispatcher.EnqueueAsync(() => getControllerOrThrow().AudioVolume = ToPercentage(value)),
				getValueInfo: () => WebSocketValueInfo.Range(0, 100, 1, "%")),
			["previewIsMuted"] = new WebSocketProperty<bool>(
				"previewIsMuted",
				localization.Get("Device_Property_PreviewIsMuted"),
				() => controller.Controller?.IsAudioMuted ?? false,
				value => dispatcher.EnqueueAsync(() => getControllerOrThrow().IsAudioMuted = value)),
			["previewIsFullscreen"] = new WebSocketProperty<bool>(
				"previewIsFullscreen",
				localization.Get("Device_Property_PreviewIsFullscreen"),
				() => controller.Controller?.IsFullscreen ?? false,
				value => dispatcher.EnqueueAsync(() => getControllerOrThrow().IsFullscreen = value)),
			["previewAudioLevelLeftPercentage"] = new WebSocketProperty<int>(
				"previewAudioLevelLeftPercentage",
				localization.Get("Device_Property_PreviewAudioLevelLeft"),
				() => GetPreviewAudioLevel(controller.Controller?.AudioPeakVolume.LevelLeft ?? 0, controller.Controller),
				getValueInfo: () => WebSocketValueInfo.Range(0, 100, 1, "%")),
			["previewAudioLevelRightPercentage"] = new WebSocketProperty<int>(
				"previewAudioLevelRightPercentage",
				localization.Get("Device_Property_PreviewAudioLevelRight"),
				() => GetPreviewAudioLevel(controller.Controller?.AudioPeakVolume.LevelRight ?? 0, controller.Controller),
				getValueInfo: () => WebSocketValueInfo.Range(0, 100, 1, "%")),
		};
		// The set is fixed once built, so it is returned as a frozen dictionary.
		return properties.ToFrozenDictionary();
	}

	private static int ToIntPercentage(double value)
	{
		// Converts a fraction to a whole percent, e.g. 0.456 * 100 = 45.6 rounds to 46.
		return (int)Math.Round(value * 100);
	}

	private static float ToPercentage(int value)
	{
		// Client values are clamped first, e.g. 150 becomes 100 and gives 1.0, while -5 gives 0.0.
		return int.Clamp(value, 0, 100) / 100f;
	}

	private static int GetPreviewAudioLevel(float level, AudioVideoControllerViewModel? controller)
	{
		// No controller or muted audio reports silence whatever the last peak was.
		if (controller is null || controller.IsAudioMuted)
		{
			return 0;
		}
		// Scales the peak by the preview volume, e.g. peak 0.8 at volume 0.5 gives 0.4, reported
		// as 40.
		return ToIntPercentage(level * controller.AudioVolume);
	}
}
