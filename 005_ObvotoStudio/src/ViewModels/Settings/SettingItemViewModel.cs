using Obvoto.BaseClasses;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;

namespace Obvoto.Studio.ViewModels.Settings;

/// <summary>
/// Shared base class for individual setting item view models that encapsulate common properties
/// and provides lifecycle management for camera property change subscriptions.
/// </summary>
internal abstract partial class SettingItemViewModel : ObservableObject, IDisposable
{
	protected readonly IDispatcherQueueWrapper _dispatcher;
	private bool _isRefreshing;
	private bool _refreshRequested;

	protected SettingItemViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState = null)
	{
		Model = model;
		_dispatcher = dispatcher;
		AudioVideoState = audioVideoState;

		// Only camera devices subscribe; Dispose checks the same flag so the unsubscribe matches.
		if (Model.IsCameraDevice)
			Model.CameraPropertyChanged += OnCameraPropertyChanged;
	}

	protected IVideoDeviceModel Model { get; }

	public IAudioVideoState? AudioVideoState { get; }

	[ObservableProperty]
	public partial bool IsEnabled { get; set; } = true;

	[ObservableProperty]
	public partial bool IsShown { get; set; } = true;

	[ObservableProperty]
	public partial bool ShowDivider { get; set; } = true;

	protected bool IsApplyingFromModel { get; private set; }

	protected void ApplyFromModel(Action apply)
	{
		IsApplyingFromModel = true;
		try
		{
			apply();
		}
		finally
		{
			IsApplyingFromModel = false;
		}
	}

	/// <summary>
	/// Refreshes the view model from its backing device model when camera state changes externally.
	/// </summary>
	protected virtual Task RefreshFromDeviceAsync() => Task.CompletedTask;

	protected virtual CAMERA_UVC_PROPERTY_ID? RefreshPropertyId => null;

	private void OnCameraPropertyChanged(object? sender, CameraPropertyChangedEventArgs e)
	{
		// Items without a RefreshPropertyId never refresh, and events for other properties are
		// ignored.
		if (RefreshPropertyId is not { } propertyId || e.PropertyId != propertyId)
			return;

		// The event may arrive off the UI thread, so the refresh is queued onto the dispatcher
		// where the flags are read and written.
		_ = _dispatcher.TryEnqueue(RequestRefresh);
	}

	private void RequestRefresh()
	{
		// RefreshFromDeviceAsync applies the external state. ApplyFromModel must suppress
		// event notifications while writing it back into the UI controls. Any changed
		// event emitted during that write-back, or any notification that arrived while
		// refreshing, schedules one more refresh after the current one finishes.
		if (_isRefreshing)
		{
			_refreshRequested = true;
			return;
		}

		_ = RefreshLoopAsync();
	}

	private async Task RefreshLoopAsync()
	{
		// The flags are only touched on the dispatcher thread, so they need no locking.
		_isRefreshing = true;
		try
		{
			do
			{
				// Cleared before each pass so a request arriving during the await causes exactly
				// one more pass, however many requests arrived.
				_refreshRequested = false;
				await RefreshFromDeviceAsync();
			}
			while (_refreshRequested);
		}
#pragma warning disable CA1031
		catch (Exception)
#pragma warning restore CA1031
		{
		}
		finally
		{
			// Reset even after a failure, so later notifications can start a new refresh loop.
			_isRefreshing = false;
		}
	}

	#region IDisposable

	/// <summary>
	/// Subclasses that override must call this so the camera event subscription is released.
	/// </summary>
	public virtual void Dispose()
	{
		if (Model.IsCameraDevice)
			Model.CameraPropertyChanged -= OnCameraPropertyChanged;
	}

	#endregion

	#region Restore Defaults

	/// <summary>
	/// Restores the setting to its device default and updates the UI.
	/// </summary>
	[RelayCommand]
	private Task RestoreDefaults() => RestoreDefaultsAsync();

	internal virtual Task RestoreDefaultsAsync() => Task.CompletedTask;

	#endregion
}
