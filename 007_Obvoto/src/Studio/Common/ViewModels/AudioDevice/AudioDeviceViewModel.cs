/*
 * Exposes an audio device model as bindable state. Status, peak-volume and mute events from the
 * model are queued through the dispatcher before they update the observable properties. A change
 * to IsMuted made from the UI is written back to the model. A flag stops the model's own mute
 * notifications from echoing back to it. The constructor subscribes to the model's events and
 * Dispose removes those handlers.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Models.AudioDevice;
using Microsoft.UI.Dispatching;

namespace Obvoto.Studio.Common.ViewModels.AudioDevice;

public partial class AudioDeviceViewModel : ObservableObject, IDisposable
{
	private readonly IDispatcherQueueWrapper _dispatcher;

	[ObservableProperty]
	private string _id;

	[ObservableProperty]
	private string _name;

	[ObservableProperty]
	private AudioVolumeData _peakVolume;

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(IsInitialized))]
	private AudioDeviceStatus _status;

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(IsNotMuted))]
	private bool _isMuted;

	[ObservableProperty]
	private bool _isDefault;

	/// <summary>
	/// Has no backing field; it is raised again only when Status changes, through
	/// NotifyPropertyChangedFor.
	/// </summary>
	public bool IsInitialized => Model.IsInitialized;
	public bool IsNotMuted => !IsMuted;
	public IAudioDeviceModel Model { get; }

	public AudioDeviceViewModel(IAudioDeviceModel model, IDispatcherQueueWrapper dispatcher)
	{
		Model = model;
		_dispatcher = dispatcher;

		// Hook the events
		Model.StatusChanged += OnStatusChanged;
		Model.PeakVolumeChanged += OnPeakVolumeChanged;
		Model.MuteChanged += OnModelMuteChanged;

		// Initialize
		_id = model.Info.Id;
		_name = model.Info.Name;
	}

	public async Task InitializeAsync()
	{
		await Model.InitializeAsync();
	}

	public async Task UninitializeAsync()
	{
		await Model.UninitializeAsync();
	}

	/// <summary>
	/// True only while a model mute notification is being applied, so OnIsMutedChanged does not
	/// write the same value back to Model.
	/// </summary>
	private bool _suppressMuteSync;

	private void OnModelMuteChanged(object sender, bool muted)
	{
		_dispatcher.TryEnqueue(() =>
		{
			// Temporarily suppress syncing back to the audio endpoint
			_suppressMuteSync = true;
			try
			{
				IsMuted = muted;
			}
			finally
			{
				_suppressMuteSync = false;
			}
		});
	}

	partial void OnIsMutedChanged(bool value)
	{
		if (_suppressMuteSync)
		{
			return;
		}

		Model.IsMuted = value;
	}

	private void OnStatusChanged(object sender, AudioDeviceStatus e)
	{
		_dispatcher.TryEnqueue(() => Status = e);
	}

	private void OnPeakVolumeChanged(object sender, EventArgs e)
	{
		// The lambda reads Model.PeakVolume when it runs, not when the event fires, so a queued
		// update uses the latest value.
		_dispatcher.TryEnqueue(DispatcherQueuePriority.Low, () => PeakVolume = Model.PeakVolume);
	}

	public void Dispose()
	{
		Model.StatusChanged -= OnStatusChanged;
		Model.PeakVolumeChanged -= OnPeakVolumeChanged;
		Model.MuteChanged -= OnModelMuteChanged;
	}
}
