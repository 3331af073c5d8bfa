/*
 * Mirrors one output device's name, mute state and volume as bindable properties and keeps them in
 * sync both ways. Device-side Volume and IsMuted changes come in through weak listeners and are
 * re-applied on the dispatcher queue. Any assignment to either property, whether from a binding or
 * from those callbacks, then writes the value back to the device through the generated change
 * hooks.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI.Helpers;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.ViewModels.AudioDevices;

public partial class OutputDeviceViewModel : ObservableObject
{
	private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
	public readonly IOutputDevice OutputDevice;

	public string Id => OutputDevice.DeviceId;

	[ObservableProperty]
	private string _name;

	[ObservableProperty]
	private bool _isMuted;

	[ObservableProperty]
	private float _volume;

	[ObservableProperty]
	private bool _canBeDeleted;

	public OutputDeviceViewModel(IOutputDevice outputDevice, IDispatcherQueueWrapper wrapper)
	{
		OutputDevice = outputDevice;
		_dispatcherQueueWrapper = wrapper;

		// Writing the backing fields rather than the properties skips the change hooks, so
		// creating the view model writes nothing back to the device.
		_volume = outputDevice.Volume;
		_isMuted = outputDevice.IsMuted;
		_name = outputDevice.FriendlyName;
		_canBeDeleted = true;

		// Weak listeners let this view model be collected while the device lives on. The static
		// handlers receive it as the instance argument instead of capturing this, and detaching
		// removes the handler from the device's event.
		var weakEventListenerVolume = new WeakEventListener<OutputDeviceViewModel, object, PropertyChangedEventArgs>(this)
		{
			OnEventAction = static (instance, _, eventArgs) =>
			{
				if (eventArgs.PropertyName == nameof(outputDevice.Volume))
				{
					instance.UpdateVolume();
				}
			},
			OnDetachAction = weakEventListenerVolume => outputDevice.PropertyChanged -= weakEventListenerVolume.OnEvent
		};
		var weakEventListenerMute = new WeakEventListener<OutputDeviceViewModel, object, PropertyChangedEventArgs>(this)
		{
			OnEventAction = static (instance, _, eventArgs) =>
			{
				if (eventArgs.PropertyName == nameof(outputDevice.IsMuted))
				{
					instance.UpdateIsMuted();
				}
			},
			OnDetachAction = weakEventListenerMute => outputDevice.PropertyChanged -= weakEventListenerMute.OnEvent
		};
		outputDevice.PropertyChanged += weakEventListenerVolume.OnEvent;
		outputDevice.PropertyChanged += weakEventListenerMute.OnEvent;
	}

	private void UpdateVolume()
	{
		// The bound property is set through the dispatcher queue rather than on whatever thread
		// raised the device event.
		_ = _dispatcherQueueWrapper.TryEnqueue(() => Volume = OutputDevice.Volume);
	}

	private void UpdateIsMuted()
	{
		_ = _dispatcherQueueWrapper.TryEnqueue(() => IsMuted = OutputDevice.IsMuted);
	}

	partial void OnIsMutedChanged(bool value) => OutputDevice.IsMuted = value;

	partial void OnVolumeChanged(float value) => OutputDevice.Volume = value;
}
