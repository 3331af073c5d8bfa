/*
 * Holds the virtual state of a fake hardware input. Mute, volume, name and presence live in
 * observable properties that raise change notifications through SetProperty, while the identity
 * values are read through to the wrapped audio device model. Presence starts true and only Unplug
 * changes it, to false; nothing here sets it back. Container, instance-path and stable IDs are
 * empty, and the device always reports itself enabled.
 */
using System;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// The hardware input device of a Presentation Mode fake input, with virtual mute, volume, and presence state.
/// </summary>
internal sealed class PresentationFakeInputDevice : CommunityToolkit.Mvvm.ComponentModel.ObservableObject, IInputDevice
{
	private bool _isMuted;

	private bool _isPresent = true;

	private string _name = string.Empty;

	public PresentationFakeInputDevice(PresentationFakeAudioDeviceModel audioDeviceModel)
	{
		AudioDeviceModel = audioDeviceModel;
		// Name is copied from the model once; setting Name later changes only this object and does
		// not write back to the model.
		Name = audioDeviceModel.Name;
	}

	public IMMAudioDeviceModel AudioDeviceModel { get; }

	public bool IsPresent
	{
		get => _isPresent;
		private set => SetProperty(ref _isPresent, value);
	}

	/// <summary>
	/// Reports the hardware device as unplugged.
	/// </summary>
	internal void Unplug() => IsPresent = false;

	#region IIOAudioDevice

	public string DeviceId => AudioDeviceModel.EndpointId;

	public string Name
	{
		get => _name;
		set => SetProperty(ref _name, value);
	}

	public string FriendlyName => AudioDeviceModel.FriendlyName;

	public string DeviceSerialKey => AudioDeviceModel.SerialKey;

	public string EndpointContainerId => string.Empty;

	public string EndpointInstancePath => string.Empty;

	public string EndpointStableId => string.Empty;

	/// <summary>
	/// Volume starts at full scale, 1.0, and uses the field keyword so that SetProperty can notify
	/// on the auto-property's backing field.
	/// </summary>
	public float Volume { get; set => SetProperty(ref field, value); } = 1.0f;

	public bool IsMuted { get => _isMuted; set => SetProperty(ref _isMuted, value); }

	public bool IgnoreWDMChanges { get; set; }

	/// <summary>
	/// Always reports enabled, and any assignment is ignored.
	/// </summary>
	public bool IsEnabled { get => true; set { } }

	#endregion

	#region IDevice

	public string WaveLinkDeviceId => AudioDeviceModel.WaveLinkDeviceId.Id;

	public AudioDeviceType DeviceType => AudioDeviceType.WaveHardwareInputDevice;

	/// <summary>
	/// Each read builds a new info object, so two reads never return the same instance.
	/// </summary>
	public IAudioDeviceInfo AudioDeviceInfo => new AudioDeviceInfo(DeviceId, Name, DeviceType, AudioDeviceModel.WaveDeviceType);

	public IOAudioDeviceSetting ToIOAudioDeviceSetting()
	{
		return new IOAudioDeviceSetting
		{
			Id = DeviceId,
			Name = Name,
			FriendlyName = FriendlyName,
			Volume = Volume,
			IsMuted = IsMuted,
			AudioDeviceInfo = new AudioDeviceSetting { Id = AudioDeviceInfo.Id, Name = AudioDeviceInfo.Name },
			DeviceType = DeviceType
		};
	}

	#endregion

	#region INotifyDeviceUpdate

	/// <summary>
	/// Returns false for every model and action.
	/// </summary>
	public bool BindsTo(IMMAudioDeviceModel audioDeviceModel, Datatypes.Enums.DeviceAction action) => false;

	#endregion

	#region Records & Equals

	/// <summary>
	/// Compares with case-sensitive ordinal rules; a null argument gives false.
	/// </summary>
	public bool Equals(string other) => DeviceId.Equals(other, StringComparison.Ordinal);

	#endregion
}
