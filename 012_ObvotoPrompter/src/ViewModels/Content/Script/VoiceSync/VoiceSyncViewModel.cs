using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.AudioCapture;
using Obvoto.Prompter.VoiceSync.Matching;
using Obvoto.Prompter.VoiceSync.Speech;
using Obvoto.Studio.Common.ViewModels.AudioDevice;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

public partial class VoiceSyncViewModel : ObservableObject, IDisposable
{
	#region Variables

	// Bounds and step of the sensitivity range.
	private const int _sensitivityMinOffset = -20;
	private const int _sensitivityMaxOffset = 10;
	private const int _sensitivityStep = 5;

	// Serializes the script refreshes that feed the matching service; other model accesses take only the lifecycle lock.
	private readonly SemaphoreSlim _refreshLock = new(1, 1);

	// Guards the VoiceSync lifecycle: the start, stop, model load and microphone check stages.
	private readonly AsyncMutex _lifecycleLock = new();

	private readonly ILogger _logger;
	private readonly IAudioCaptureService _audioCaptureService;
	private readonly ISpeechTranscriptionService _speechTranscriptionService;
	private readonly IVoiceSyncMatchingService _voiceSyncMatchingService;
	private readonly ISettingsService _settingsService;
	private readonly string _deviceScopeKey;
	private readonly IDispatcherQueueWrapper _dispatcher;
	private readonly PrompterContentController _prompterContentController;
	private readonly CancellationTokenSource _cancellationTokenSource;
	private int _microphoneRemovalPending;
	private string? _activeCaptureDeviceId;
	private string? _activeMicrophoneName;
	private string? _activeSpeechModelId;
	private bool _formatRestartTried;

	// The microphone the mic check is capturing (null when no mic check runs).
	private string? _micCheckDeviceId;

	// The mic check microphone whose capture last failed; retrying is paused until the request changes (cleared on any request or microphone change).
	private string? _micCheckFailedDeviceId;

	// Whether the visual interface wants the mic check (the toolbar Voice Sync icon is shown); only the mutable half of IsMicCheckRequested.
	private bool _isMicrophoneShown;
	private bool _micCheckFormatRestartTried;

	// The script language, used to match speech when the speech model reports no language; it may not be known yet.
	private string? _scriptLanguage;

	#endregion

	#region Properties

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(IsSetup))]
	public partial VoiceSyncSetupState SetupState { get; set; }

	public bool IsSetup => SetupState != VoiceSyncSetupState.Installed;

	[ObservableProperty]
	public partial bool IsRunning { get; private set; }

	partial void OnIsRunningChanged(bool value) => UpdateMicrophoneLevelActivity();

	// The speech model language selected when the active session started; drives language-specific display, null when that model reports none.
	public string? RunningLanguage { get; private set; }

	/// <summary>Set when the running session stopped on its own (for example after a microphone was unplugged) or a start attempt failed.</summary>
	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(HasFailure))]
	internal partial VoiceSyncFailure? Failure { get; private set; }

	internal bool HasFailure => Failure != null;

	[ObservableProperty]
	[NotifyCanExecuteChangedFor(nameof(LoadModelCommand))]
	[NotifyCanExecuteChangedFor(nameof(UnloadModelCommand))]
	public partial bool IsModelLoaded { get; set; }

	#endregion

	#region Business Logic

	internal MicrophoneSelectionViewModel MicrophoneSelection { get; }

	internal MicrophoneLevelViewModel MicrophoneLevel { get; }

	internal SpeechModelViewModel SpeechModel { get; }

	/// <summary>Whether the visual interface wants the mic check (the toolbar Voice Sync icon is shown); UpdateMicCheck applies it.</summary>
	internal bool IsMicrophoneShown
	{
		get => _isMicrophoneShown;
		set
		{
			// Setting the same value does nothing, so it neither clears a failed mic check device
			// nor retries the capture.
			if (_isMicrophoneShown == value)
			{
				return;
			}
			_isMicrophoneShown = value;
			OnMicCheckRequestChanged();
		}
	}

	/// <summary>
	/// All three must hold: the icon shown, the level display shown, and Voice Sync permission
	/// granted.
	/// </summary>
	private bool IsMicCheckRequested => _isMicrophoneShown && MicrophoneLevel.IsShown && VoiceSyncPermission.HasPermission;

	internal VoiceSyncPermissionViewModel VoiceSyncPermission { get; }

	/// <summary>Raised when the running session should stop on its own (for example after a microphone was unplugged).</summary>
	internal event EventHandler? RequestStop;

	/// <summary>Raised when the setup or permission view asks to leave voice sync for constant scrolling.</summary>
	internal event EventHandler? RequestConstantMode;

	public RangeValue<double> Sensitivity { get; }

	// Writes the applied value through to the shared device setting.
	private void OnSensitivityChanged(double newValue)
	{
		_voiceSyncMatchingService.Sensitivity = newValue;
		_settingsService.Set(Obvoto.Prompter.Configuration.Settings.Scrolling.Sensitivity.WithScope(_deviceScopeKey), newValue);
	}

	internal void RestoreDefaults()
	{
		// Zero lies within the -20 to 10 range and is a multiple of the step of 5.
		Sensitivity.Value = 0d;
		MicrophoneSelection.RestoreDefault();
		SpeechModel.RestoreDefault();
	}

	#endregion

	#region Lifecycle Handling

	internal VoiceSyncViewModel(
		IAudioCaptureService audioCaptureService,
		ISpeechTranscriptionService speechTranscriptionService,
		IVoiceSyncMatchingService voiceSyncMatchingService,
		MicrophoneSelectionViewModel microphoneSelection,
		MicrophoneLevelViewModel microphoneLevel,
		SpeechModelViewModel speechModel,
		VoiceSyncPermissionViewModel voiceSyncPermission,
		PrompterContentController prompterContentController,
		string deviceScopeKey,
		ISettingsService settingsService,
		IDispatcherQueueWrapper dispatcherQueueWrapper,
		ILoggerFactory loggerFactory)
	{
		_audioCaptureService = audioCaptureService;
		_speechTranscriptionService = speechTranscriptionService;
		_voiceSyncMatchingService = voiceSyncMatchingService;
		_prompterContentController = prompterContentController;
		_dispatcher = dispatcherQueueWrapper;
		_settingsService = settingsService;
		_deviceScopeKey = deviceScopeKey;
		_logger = loggerFactory.CreateLogger<VoiceSyncViewModel>();

		// Restore the persisted sensitivity.
		var restoredSensitivity = settingsService.Get(Obvoto.Prompter.Configuration.Settings.Scrolling.Sensitivity.WithScope(deviceScopeKey));
		// The persisted value is also passed straight to the matching service below;
		// OnSensitivityChanged writes later changes back to the per-device setting.
		Sensitivity = new RangeValue<double>(
			restoredSensitivity,
			minimum: _sensitivityMinOffset,
			maximum: _sensitivityMaxOffset,
			step: _sensitivityStep,
			OnSensitivityChanged);

		// Apply the persisted sensitivity to the matching service.
		_voiceSyncMatchingService.Sensitivity = restoredSensitivity;

		MicrophoneSelection = microphoneSelection;
		MicrophoneLevel = microphoneLevel;
		SpeechModel = speechModel;
		VoiceSyncPermission = voiceSyncPermission;
		VoiceSyncPermission.PermissionStatusChanged += OnVoiceSyncPermissionChanged;
		VoiceSyncPermission.SwitchToConstantRequested += OnSwitchToConstantRequested;
		SpeechModel.SwitchToConstantRequested += OnSwitchToConstantRequested;
		SpeechModel.ModelInstallationStateChanged += OnModelInstallationStateChanged;
		SpeechModel.ErrorStateChanged += OnModelInstallationStateChanged;
		SpeechModel.PropertyChanged += OnSpeechModelPropertyChanged;
		SpeechModel.PrepareModelReplacementAsync = PrepareModelReplacementAsync;
		UpdateSetupState();
		_cancellationTokenSource = new CancellationTokenSource();

		_speechTranscriptionService.TranscriptionAvailable += OnTranscriptionAvailable;
		_audioCaptureService.CaptureError += OnCaptureError;
		MicrophoneSelection.SelectedMicrophoneRemoved += OnSelectedMicrophoneRemoved;
		MicrophoneSelection.PropertyChanged += OnMicrophoneSelectionPropertyChanged;
		MicrophoneLevel.ShownChanged += OnMicrophoneLevelShownChanged;
		_prompterContentController.ScriptReady += OnScriptReady;
		_prompterContentController.ApiReady += OnApiReady;
	}

	private void OnMicrophoneLevelShownChanged(object? sender, EventArgs e) => OnMicCheckRequestChanged();

	// Installation and error changes of the speech model both feed into the setup state.
	private void OnModelInstallationStateChanged(object? sender, EventArgs e) => _dispatcher.TryEnqueue(UpdateSetupState);

	private void OnSwitchToConstantRequested(object? sender, EventArgs e) => RequestConstantMode?.Invoke(this, e);

	private void OnVoiceSyncPermissionChanged(object? sender, EventArgs e)
	{
		// The two queued steps run in order: the setup state first, then the mic check, which also
		// needs the permission.
		_dispatcher.TryEnqueue(UpdateSetupState);
		_dispatcher.TryEnqueue(OnMicCheckRequestChanged);
	}

	// Reacts to a model selection change by unloading a loaded model (LoadModel then loads the selected one).
	private void OnSpeechModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		if (e.PropertyName != nameof(SpeechModelViewModel.SelectedModel))
		{
			return;
		}
		// Refresh the load command first: it may still be disabled with no model selected when the selection lands, and the load bar's enabled state should track the selection.
		_dispatcher.TryEnqueue(async () =>
		{
			LoadModelCommand.NotifyCanExecuteChanged();
			// Uses an ordinal id comparison, and a null selection also differs from the loaded id.
			// Unloading also stops a running session.
			if (IsModelLoaded && !string.Equals(_speechTranscriptionService.LoadedModelId, SpeechModel.SelectedModel?.ModelId, StringComparison.Ordinal))
			{
				await UnloadModelAsync();
			}
		});
	}

	// The selected microphone was removed from the device list; remember it so that moving to the next microphone only updates the mic check.
	private void OnSelectedMicrophoneRemoved(object? sender, EventArgs e)
	{
		// Set before the selection moves on, so the next SelectedMicrophone change is taken as the
		// follow-up of this removal and does not restart a session. Only that one change consumes
		// the flag.
		Interlocked.Exchange(ref _microphoneRemovalPending, 1);
		var micCheckDeviceId = _micCheckDeviceId;
		// The mic check device is read when the event arrives, so the queued stop applies to the
		// mic check running then. It is ignored if that mic check has since been replaced.
		_dispatcher.TryEnqueue(() =>
		{
			// A failed start attempt is superseded by the disconnection; failures of a running session stay visible.
			if (Failure is { IsRuntime: false })
			{
				DismissFailure();
			}
			_ = StopAfterMicrophoneLostAsync(VoiceSyncFailureReason.Disconnected, micCheckDeviceId);
		});
	}

	private void OnMicrophoneSelectionPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		if (e.PropertyName != nameof(MicrophoneSelectionViewModel.SelectedMicrophone))
		{
			return;
		}
		// Cleared on both paths, so the new microphone gets a fresh mic check attempt.
		_micCheckFailedDeviceId = null;
		if (Interlocked.Exchange(ref _microphoneRemovalPending, 0) != 0)
		{
			// The removal has already stopped any running session, so only the mic check follows
			// the new selection.
			_dispatcher.TryEnqueue(() => _ = UpdateMicCheckAsync());
			return;
		}
		_dispatcher.TryEnqueue(() =>
		{
			DismissFailure();
			_ = RestartAfterMicrophoneChangeAsync();
		});
	}

	/// <summary>Restarts the running session on the new microphone after a selection change; a failed restart stops the session and requests a stop.</summary>
	private async Task RestartAfterMicrophoneChangeAsync()
	{
		// No session is running; only the mic check follows the new selection.
		if (!IsRunning)
		{
			await UpdateMicCheckAsync();
			return;
		}

		try
		{
			// A selection change that leaves no microphone ends the session like a failed restart.
			if (MicrophoneSelection.SelectedMicrophone == null || !await StartAsync())
			{
				await StopAsync();
				RequestStop?.Invoke(this, EventArgs.Empty);
			}
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Failed to restart VoiceSync after microphone selection changed");
			await StopAsync();
			RequestStop?.Invoke(this, EventArgs.Empty);
		}
	}

	private void OnCaptureError(object? sender, AudioCaptureErrorEventArgs e)
	{
		_logger.LogError("VoiceSync audio capture failed: {Reason} (0x{HResult:X8})", e.Reason, e.HResult);
		var micCheckDeviceId = _micCheckDeviceId;
		// The mic check device is captured here as it is for a removal, so a queued failure for an
		// earlier mic check cannot stop a newer one.
		_dispatcher.TryEnqueue(() =>
		{
			switch (e.Reason)
			{
				case AudioCaptureFailureReason.FormatChanged:
					_ = RestartAfterFormatChangeAsync(micCheckDeviceId);
					break;
				case AudioCaptureFailureReason.TakenOver:
					_ = StopAfterMicrophoneLostAsync(VoiceSyncFailureReason.TakenOver, micCheckDeviceId);
					break;
				case AudioCaptureFailureReason.Disconnected:
					_ = StopAfterMicrophoneLostAsync(VoiceSyncFailureReason.Disconnected, micCheckDeviceId);
					break;
				default:
					_ = StopAfterMicrophoneLostAsync(VoiceSyncFailureReason.Failed, micCheckDeviceId);
					break;
			}
		});
	}

	/// <summary>Restarts the session capture once on a format change; a failed restart stops the whole session or mic check and reports why the reopen failed.</summary>
	private async Task RestartAfterFormatChangeAsync(string? micCheckDeviceId)
	{
		var failureReason = VoiceSyncFailureReason.Failed;
		try
		{
			using (await _lifecycleLock.LockAsync())
			{

				// Reopen the session microphone once; a second change means the device is unusable, and the stream of change events a misbehaving device can produce must not reopen it repeatedly.
				if (micCheckDeviceId == null && IsRunning && _activeCaptureDeviceId is { } activeDevice && !_formatRestartTried)
				{
					// Set before awaiting and under the lifecycle lock, so another FormatChanged
					// queued meanwhile finds it set and stops the session instead of reopening
					// again. StartAsync resets it for each new session.
					_formatRestartTried = true;
					_logger.LogInformation("Reopening the microphone after its format changed");
					var restart = await _audioCaptureService.StartCaptureAsync(activeDevice);
					// A successful reopen skips the stop below, and the session continues with no
					// Failure.
					if (restart == AudioCaptureStartResult.Started)
					{
						return;
					}
					_logger.LogError("Failed to reopen the microphone after its format changed: {Result}", restart);
					// For a session that was already running, a busy device counts as taken over
					// and a missing one as disconnected, the same reasons OnCaptureError reports.
					// Failed start attempts use DeviceInUse and DeviceNotFound instead.
					failureReason = restart switch
					{
						AudioCaptureStartResult.DeviceInUse => VoiceSyncFailureReason.TakenOver,
						AudioCaptureStartResult.DeviceNotFound => VoiceSyncFailureReason.Disconnected,
						AudioCaptureStartResult.AccessDenied => VoiceSyncFailureReason.AccessDenied,
						_ => VoiceSyncFailureReason.Failed
					};
				}
				else if (!IsRunning && micCheckDeviceId != null && _micCheckDeviceId == micCheckDeviceId && !_micCheckFormatRestartTried)
				{
					// Only the mic check captured when the event arrived is reopened. If it has
					// since moved to another device, the event is stale and falls through to the
					// stop, which then ignores it too.
					_micCheckFormatRestartTried = true;
					_logger.LogInformation("Reopening the mic check after the microphone's format changed");
					var restart = await _audioCaptureService.StartCaptureAsync(micCheckDeviceId);
					if (restart == AudioCaptureStartResult.Started)
					{
						return;
					}
					// A failed mic check reopen records no Failure; the stop below only pauses
					// retries for that device.
					_logger.LogWarning("Failed to reopen the mic check after the microphone's format changed: {Result}", restart);
				}
			}
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Failed to reopen the microphone after its format changed");
		}

		// Reached on every path but a successful reopen: a second format change, a failed reopen,
		// an exception, or an event that no longer matches the current capture.
		await StopAfterMicrophoneLostAsync(failureReason, micCheckDeviceId);
	}

	/// <summary>Stops the capture after it ends on its own, recording the reason when a running session was affected; stopping a running session fires RequestStop.</summary>
	private async Task StopAfterMicrophoneLostAsync(VoiceSyncFailureReason reason, string? micCheckDeviceId)
	{
		// RequestStop fires only after a running session was really stopped. It fires from the
		// finally block, after the lifecycle lock is released, and still fires if the stop throws
		// midway.
		var stopping = false;
		try
		{
			await StopMicCheckAfterCaptureFailureAsync(micCheckDeviceId);
			// A non-null device means the event concerned the mic check, which the call above has
			// already handled; the session is left alone.
			if (micCheckDeviceId != null)
			{
				return;
			}
			using (await _lifecycleLock.LockAsync())
			{

				// A queued event can outlive a stop that already removed the microphone; there is no source to stop.
				if (!HasActiveSession)
				{
					return;
				}

				// Keep the stopped session's microphone name in the failure until a new session starts or the failure is dismissed.
				stopping = true;
				var microphoneName = _activeMicrophoneName ?? MicrophoneSelection.SelectedMicrophone?.Name ?? string.Empty;
				await StopInternalAsync();
				// IsRuntime true marks a failure of a running session, which a later disconnection
				// does not dismiss.
				Failure = new VoiceSyncFailure(reason, microphoneName, true);
				_logger.LogInformation("VoiceSync stopped after losing the microphone: {Reason}", reason);
			}
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Failed to stop VoiceSync after losing the microphone: {Reason}", reason);
		}
		finally
		{
			if (stopping)
			{
				RequestStop?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	// Unloads only the model being replaced; the new selection loads after the model store finishes the replacement.
	private async Task PrepareModelReplacementAsync(ModelEntryViewModel entry)
	{
		using (await _lifecycleLock.LockAsync())
		{
			// Only the model being replaced is unloaded; with any other model loaded, the session
			// keeps running.
			if (IsModelLoaded && string.Equals(_speechTranscriptionService.LoadedModelId, entry.ModelId, StringComparison.Ordinal))
			{
				await UnloadModelInternalAsync();
			}
		}
	}

	private void UpdateSetupState()
	{
		// Precedence is missing permission, then a model error, then no installed model. IsSetup
		// is true for every state but Installed.
		if (!VoiceSyncPermission.HasPermission)
		{
			SetupState = VoiceSyncSetupState.Permission;
		}
		else if (SpeechModel.HasError)
		{
			SetupState = VoiceSyncSetupState.Error;
		}
		else if (!SpeechModel.AvailableModels.Any(model => model.IsInstalled))
		{
			SetupState = VoiceSyncSetupState.Setup;
		}
		else
		{
			SetupState = VoiceSyncSetupState.Installed;
		}
	}

	/// <summary>
	/// Mirrors the checks LoadModelAsync repeats under the lock, where the selection may have
	/// changed since the command was enabled.
	/// </summary>
	private bool CanLoadModel() => !IsModelLoaded && SpeechModel.SelectedModel is { IsInstalled: true, IsDownloading: false };

	[RelayCommand(CanExecute = nameof(CanLoadModel))]
	public async Task LoadModelAsync()
	{
		using (await _lifecycleLock.LockAsync())
		{
			var selectedModel = SpeechModel.SelectedModel;
			if (selectedModel == null || !selectedModel.IsInstalled || selectedModel.IsDownloading)
			{
				_logger.LogWarning("Cannot load VoiceSync model: no installed, idle model selected");
				return;
			}

			var loaded = await _speechTranscriptionService.LoadModelAsync(selectedModel.ModelId);
			// Applied even when loading fails, so matching and the renderer follow whatever model
			// the service now reports as loaded, possibly none.
			await ApplyModelLanguageAsync();
			if (!loaded)
			{
				_logger.LogError("Failed to load speech transcription model {ModelId}", selectedModel.ModelId);
				IsModelLoaded = false;
				return;
			}
			IsModelLoaded = true;
		}
	}

	private bool CanUnloadModel() => IsModelLoaded;

	[RelayCommand(CanExecute = nameof(CanUnloadModel))]
	public async Task UnloadModelAsync()
	{
		using (await _lifecycleLock.LockAsync())
		{
			await UnloadModelInternalAsync();
		}
	}

	private async Task UnloadModelInternalAsync()
	{
		// Clears a failure left by an earlier session.
		DismissFailure();
		// The session is stopped before its model is unloaded.
		await StopInternalAsync();
		await _speechTranscriptionService.UnloadModelAsync();
		await ApplyModelLanguageAsync();
		IsModelLoaded = false;
	}

	// Matches speech in the speech model's language, falling back to the script's; tells the renderer the spoken language so it renders language-specific display.
	private async Task ApplyModelLanguageAsync()
	{
		var modelLanguage = _speechTranscriptionService.LoadedModelLanguage;
		// A model with no language falls back to the script language, which may itself be null.
		_voiceSyncMatchingService.Language = modelLanguage ?? _scriptLanguage;
		try
		{
			await _prompterContentController.SetValue(PrompterScriptCommand.ScriptLanguage, VoiceSyncLanguage.ToTag(modelLanguage));
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Failed to send the speech model language to the renderer");
		}
	}

	public async Task<bool> StartAsync()
	{
		using (await _lifecycleLock.LockAsync())
		{
			// Script words are sent before the visible text and word index. Both calls take the
			// refresh lock inside the lifecycle lock, the only order in which the two locks are
			// ever nested.
			await LoadScriptAsync();
			await UpdateScriptValuesAsync();
			var selectedMic = MicrophoneSelection.SelectedMicrophone;
			if (selectedMic == null)
			{
				_logger.LogWarning("Cannot start VoiceSync: no microphone selected");
				return false;
			}
			var selectedModel = SpeechModel.SelectedModel;
			if (selectedModel == null || !selectedModel.IsInstalled)
			{
				_logger.LogWarning("Cannot start VoiceSync: selected model is not installed");
				return false;
			}
			if (!IsModelLoaded || !string.Equals(_speechTranscriptionService.LoadedModelId, selectedModel.ModelId, StringComparison.Ordinal))
			{
				_logger.LogWarning("Cannot start VoiceSync: model is not loaded");
				return false;
			}

			var deviceId = selectedMic.Model.Info.Id;
			// With the same device and model, the running session is kept. Otherwise it is stopped
			// without resuming the mic check, which would otherwise reopen the selected microphone
			// just before the new capture starts.
			if (IsRunning)
			{
				if (HasActiveConfiguration(deviceId, selectedModel.ModelId))
				{
					_logger.LogInformation("VoiceSync start requested while already active for device {DeviceName} ({DeviceId})",
						selectedMic.Name, deviceId);
					return true;
				}
				_logger.LogInformation("Restarting VoiceSync with updated configuration");
				await StopInternalAsync(false);
			}

			_logger.LogInformation("Starting VoiceSync with device {DeviceName} ({DeviceId})", selectedMic.Name, deviceId);
			// Forgetting the mic check device makes HasActiveSession count the new capture as the
			// session's. It also keeps queued mic check failure events from stopping it.
			Failure = null;
			_micCheckDeviceId = null;
			var captureResult = await _audioCaptureService.StartCaptureAsync(deviceId);
			if (captureResult != AudioCaptureStartResult.Started)
			{
				_logger.LogError("Failed to start audio capture for VoiceSync: {Result}", captureResult);
				var reason = captureResult switch
				{
					AudioCaptureStartResult.DeviceInUse => VoiceSyncFailureReason.DeviceInUse,
					AudioCaptureStartResult.DeviceNotFound => VoiceSyncFailureReason.DeviceNotFound,
					AudioCaptureStartResult.AccessDenied => VoiceSyncFailureReason.AccessDenied,
					_ => VoiceSyncFailureReason.Failed
				};
				// Show which microphone the failed attempt used until a new start or a dismissal.
				Failure = new VoiceSyncFailure(reason, selectedMic.Name, false);
				// Backing out of a failed mic switch must resume the mic check level.
				await UpdateMicCheckInternalAsync();
				return false;
			}

			if (!await _speechTranscriptionService.StartAsync())
			{
				// The capture is released when transcription cannot start; no Failure is recorded
				// for this case.
				await _audioCaptureService.StopCaptureAsync();
				_logger.LogError("Failed to start speech transcription for VoiceSync");
				await UpdateMicCheckInternalAsync();
				return false;
			}

			// The active configuration is recorded only once capture and transcription both run.
			// Resetting _formatRestartTried allows one format-change reopen per session.
			_activeCaptureDeviceId = deviceId;
			_activeMicrophoneName = selectedMic.Name;
			_activeSpeechModelId = selectedModel.ModelId;
			_formatRestartTried = false;
			RunningLanguage = selectedModel.TrackingLanguage;
			IsRunning = true;
			return true;
		}
	}

	internal void DismissFailure() => Failure = null;

	private bool HasActiveConfiguration(string deviceId, string modelId) =>
		string.Equals(_activeCaptureDeviceId, deviceId, StringComparison.Ordinal)
		&& string.Equals(_activeSpeechModelId, modelId, StringComparison.Ordinal);

	private async Task UpdateScriptValuesAsync()
	{
		await _refreshLock.WaitAsync(_cancellationTokenSource.Token);
		try
		{
			_cancellationTokenSource.Token.ThrowIfCancellationRequested();
			var visibleTextOptional = await _prompterContentController.GetValue<PrompterVisibleText>(PrompterScriptCommand.VisibleText);
			// A missing value leaves the matcher with its previous visible text; the word index
			// below is handled the same way.
			if (visibleTextOptional is { HasValue: true, Value: { } visibleText })
			{
				await _voiceSyncMatchingService.SetVisibleTextAsync(visibleText);
			}

			var currentIndexOptional = await _prompterContentController.GetValue<int>(PrompterScriptCommand.CurrentWordIndex);
			if (currentIndexOptional.HasValue)
			{
				await _voiceSyncMatchingService.SetCurrentWordIndexAsync(currentIndexOptional.Value);
			}
		}
		catch (OperationCanceledException)
		{
			// Disposing cancels the refresh path.
		}
		finally
		{
			_refreshLock.Release();
		}
	}

	private async Task LoadScriptAsync()
	{
		await _refreshLock.WaitAsync(_cancellationTokenSource.Token);
		try
		{
			_cancellationTokenSource.Token.ThrowIfCancellationRequested();
			var wordsOptional = await _prompterContentController.GetValue<string[]>(PrompterScriptCommand.Words);
			if (wordsOptional is { HasValue: true, Value: { } scriptWords })
			{
				await _voiceSyncMatchingService.SetWordsAsync(scriptWords);
			}
		}
		catch (OperationCanceledException)
		{
			// Disposing cancels the refresh path.
		}
		finally
		{
			_refreshLock.Release();
		}
	}

	public async Task StopAsync()
	{
		using (await _lifecycleLock.LockAsync())
		{
			await StopInternalAsync();
		}
	}

	// Whether a session is running, or its capture (not the mic check's) or transcription is still active.
	private bool HasActiveSession => IsRunning || _audioCaptureService.IsCapturing && _micCheckDeviceId == null || _speechTranscriptionService.IsRunning;

	private async Task StopInternalAsync(bool resumeMicCheck = true)
	{
		// HasActiveSession reads as IsRunning, or a capture that is not the mic check's, or
		// running transcription, since && binds before ||. The active fields are cleared even when
		// nothing runs, so HasActiveConfiguration cannot match a stale session.
		if (!HasActiveSession)
		{
			_activeCaptureDeviceId = null;
			_activeMicrophoneName = null;
			_activeSpeechModelId = null;
			return;
		}

		_logger.LogInformation("Stopping VoiceSync");

		await _speechTranscriptionService.StopAsync();
		await _audioCaptureService.StopCaptureAsync();
		RunningLanguage = null;
		IsRunning = false;
		_activeCaptureDeviceId = null;
		_activeMicrophoneName = null;
		_activeSpeechModelId = null;

		// Session stops before a start attempt release the capture without taking over the toolbar level.
		if (resumeMicCheck)
		{
			await UpdateMicCheckInternalAsync();
		}
	}

	// The voice level shows for a session or a running mic check.
	private void UpdateMicrophoneLevelActivity() => MicrophoneLevel.IsActive = IsRunning || _micCheckDeviceId != null;

	private void OnMicCheckRequestChanged()
	{
		_micCheckFailedDeviceId = null; // A request change always retries the mic check.
		_ = UpdateMicCheckAsync();
	}

	private async Task UpdateMicCheckAsync()
	{
		try
		{
			using (await _lifecycleLock.LockAsync())
			{
				await UpdateMicCheckInternalAsync();
			}
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Failed to update the microphone check");
		}
	}

	private async Task UpdateMicCheckInternalAsync()
	{
		// The mic check follows the selected microphone while no session runs.
		var selectedMic = MicrophoneSelection.SelectedMicrophone;
		// With no request, or while a session runs, this yields null and so stops the mic check.
		var deviceId = IsMicCheckRequested && !IsRunning ? selectedMic?.Model.Info.Id : null;
		// After a failed capture, the same device is not retried until the request or the
		// selection changes.
		if (deviceId != null && deviceId == _micCheckFailedDeviceId)
		{
			deviceId = null;
		}
		// An unchanged device, including null to null, leaves the capture as it is.
		if (deviceId == _micCheckDeviceId)
		{
			return;
		}

		if (_micCheckDeviceId != null)
		{
			_micCheckDeviceId = null;
			await _audioCaptureService.StopCaptureAsync();
		}
		if (deviceId != null)
		{
			var result = await _audioCaptureService.StartCaptureAsync(deviceId);
			if (result == AudioCaptureStartResult.Started)
			{
				_micCheckDeviceId = deviceId;
				_micCheckFormatRestartTried = false;
			}
			else
			{
				_logger.LogWarning("Failed to start the microphone check capture: {Result}", result);
				_micCheckFailedDeviceId = deviceId;
			}
		}
		// Runs after every change, so the level display matches whether a mic check now runs.
		UpdateMicrophoneLevelActivity();
	}

	private async Task StopMicCheckAfterCaptureFailureAsync(string? micCheckDeviceId)
	{
		using (await _lifecycleLock.LockAsync())
		{
			// Ignores events for a mic check that has already ended or moved to another device.
			if (micCheckDeviceId == null || _micCheckDeviceId != micCheckDeviceId)
			{
				return;
			}

			// Marking the device failed stops UpdateMicCheckInternalAsync from reopening it at
			// once.
			_micCheckFailedDeviceId = micCheckDeviceId;
			_micCheckDeviceId = null;
			await _audioCaptureService.StopCaptureAsync();
			UpdateMicrophoneLevelActivity();
		}
	}

	private void OnScriptReady(object? sender, ScriptReadyNotification e)
	{
		_dispatcher.TryEnqueue(() =>
		{
			// A loaded speech model's language takes precedence over the script's.
			_scriptLanguage = string.IsNullOrEmpty(e.Language) ? null : e.Language;
			if (_speechTranscriptionService.LoadedModelLanguage == null)
			{
				_voiceSyncMatchingService.Language = _scriptLanguage;
			}
			_ = RefreshScriptAsync();
		});
	}

	private async Task RefreshScriptAsync()
	{
		await LoadScriptAsync();
		await UpdateScriptValuesAsync();
	}

	// The renderer accepts script values only after its API is ready; re-send the language then.
	private void OnApiReady(object? sender, EventArgs e) => _dispatcher.TryEnqueue(() => _ = ApplyModelLanguageAsync());

	/// <summary>
	/// Resets the matching instance.
	/// </summary>
	public void ResetMatching() => _voiceSyncMatchingService.Reset();

	#endregion

	#region Event Handling

	/// <summary>
	/// Runs on the thread that raises TranscriptionAvailable and blocks it until the UI thread has
	/// refreshed the visible text and word index, so Match sees the script as currently shown.
	/// Cancelling on dispose ends the wait with OperationCanceledException.
	/// </summary>
	private void OnTranscriptionAvailable(object? sender, string text)
	{
		// Refresh the script values on the UI thread before matching.
		_dispatcher.EnqueueAsync(UpdateScriptValuesAsync, DispatcherQueuePriority.Normal).Wait(_cancellationTokenSource.Token);
		var matchResult = _voiceSyncMatchingService.Match(text);
		if (matchResult is { IsMatch: true })
		{
			// Clear the transcribed text so the next match starts after this one.
			_speechTranscriptionService.SoftClear();
			_logger.LogInformation("Match found: score={Score}, index={Index}",
				matchResult.Score, matchResult.MatchIndex);

			_dispatcher.TryEnqueue(() => _ = MoveToMatch());

			async Task MoveToMatch()
			{
				// The checked cast throws OverflowException for an index above int.MaxValue, and
				// the catch logs it like a failed send. For example, MatchIndex 0 moves to unit 1.
				try
				{
					var command = matchResult.MatchingType == Obvoto.BririVel.tallarex_matching_type.Token
						? PrompterScriptCommand.MoveToTokenIndex
						: PrompterScriptCommand.MoveToWordIndex;
					// Matching indexes count from 0; the script command counts from 1.
					var unitIndex = checked((int)matchResult.MatchIndex) + 1;
					await _prompterContentController.SetValue(command, unitIndex);
				}
				catch (Exception ex)
				{
					_logger.LogError(ex, "Failed to move the script to the Voice Sync match");
				}
			}
		}
	}

	#endregion

	#region Teardown

	// Cancels the script refresh path, releases the lifecycle and refresh guards and model bar viewmodels, and disposes the speech and matching services.
	// Must run only once all lifecycle work has finished: each disposed primitive throws when it is still used.
	public void Dispose()
	{
		_speechTranscriptionService.TranscriptionAvailable -= OnTranscriptionAvailable;
		_audioCaptureService.CaptureError -= OnCaptureError;
		MicrophoneSelection.SelectedMicrophoneRemoved -= OnSelectedMicrophoneRemoved;
		MicrophoneSelection.PropertyChanged -= OnMicrophoneSelectionPropertyChanged;
		MicrophoneLevel.ShownChanged -= OnMicrophoneLevelShownChanged;
		_prompterContentController.ScriptReady -= OnScriptReady;
		_prompterContentController.ApiReady -= OnApiReady;

		// Cancelled before disposal, so a transcription handler blocked in its wait and any script
		// refresh end with OperationCanceledException.
		_cancellationTokenSource.Cancel();
		_cancellationTokenSource.Dispose();
		_lifecycleLock.Dispose();
		_refreshLock.Dispose();
		MicrophoneLevel.Dispose();
		MicrophoneSelection.Dispose();

		VoiceSyncPermission.PermissionStatusChanged -= OnVoiceSyncPermissionChanged;
		VoiceSyncPermission.SwitchToConstantRequested -= OnSwitchToConstantRequested;
		SpeechModel.SwitchToConstantRequested -= OnSwitchToConstantRequested;
		SpeechModel.ModelInstallationStateChanged -= OnModelInstallationStateChanged;
		SpeechModel.ErrorStateChanged -= OnModelInstallationStateChanged;
		SpeechModel.PropertyChanged -= OnSpeechModelPropertyChanged;
		SpeechModel.PrepareModelReplacementAsync = null;
		SpeechModel.Dispose();
		VoiceSyncPermission.Dispose();

		_speechTranscriptionService.Dispose();
		_audioCaptureService.Dispose();
		_voiceSyncMatchingService.Dispose();
	}

	#endregion
}
