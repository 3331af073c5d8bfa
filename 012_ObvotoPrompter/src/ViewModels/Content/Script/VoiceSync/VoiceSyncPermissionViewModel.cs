using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// Encapsulates the microphone permission state and interactions on the VoiceSync settings page.
/// </summary>
public partial class VoiceSyncPermissionViewModel : ObservableObject, IDisposable
{
	private readonly IAppCapabilityWrapper _appCapabilityWrapper;

	private readonly IDispatcherQueueWrapper _dispatcher;

	/// <summary>
	/// Raised when the microphone permission state changes.
	/// </summary>
	internal event EventHandler? PermissionStatusChanged;

	/// <summary>
	/// Raised when the user chooses to fall back to the constant script highlight method.
	/// </summary>
	internal event EventHandler? SwitchToConstantRequested;

	[ObservableProperty]
	internal partial bool HasPermission { get; set; }

	public VoiceSyncPermissionViewModel(
		IAppCapabilityWrapperFactory appCapabilityWrapperFactory,
		IDispatcherQueueWrapper dispatcher,
		ILoggerFactory loggerFactory
	)
	{
		_appCapabilityWrapper = appCapabilityWrapperFactory.Create("Microphone");
		_dispatcher = dispatcher;
		_appCapabilityWrapper.PermissionStatusChanged += OnPermissionStatusChanged;
		// Seeds the state from the current capability so the page is correct before any change
		// event fires.
		HasPermission = _appCapabilityWrapper.Granted;
	}

	private void OnPermissionStatusChanged(object? sender, EventArgs e)
	{
		// The capability event may arrive off the UI thread, so the bound property is set through
		// the dispatcher. The public event is raised at once, so handlers can run before
		// HasPermission has changed.
		_dispatcher.TryEnqueue(() => HasPermission = _appCapabilityWrapper.Granted);
		PermissionStatusChanged?.Invoke(this, EventArgs.Empty);
	}

	[RelayCommand]
	internal async Task RequestPermission()
	{
		await _appCapabilityWrapper.RequestAccessOrOpenSettingsAsync();
	}

	[RelayCommand]
	internal void SwitchToConstant()
	{
		SwitchToConstantRequested?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>
	/// Requests microphone access if the app-specific permission set has not been granted yet.
	/// </summary>
	internal async Task RequestPermissionIfRequired()
	{
		// Prompts or opens settings only when the app-specific permission set is missing, so a
		// user who already granted access is not asked again.
		if (!await _appCapabilityWrapper.GetApplicationSpecificPermissionSetAsync())
		{
			await _appCapabilityWrapper.RequestAccessOrOpenSettingsAsync();
		}
	}

	public void Dispose()
	{
		// Unsubscribing releases the handler so the capability wrapper no longer keeps this view
		// model alive.
		_appCapabilityWrapper.PermissionStatusChanged -= OnPermissionStatusChanged;
	}
}
