/*
 * Coordinates VoiceSync: it loads the selected speech model, runs microphone capture and
 * transcription, and matches each transcribed text against the prompter script to move the
 * prompter's current word or character position. Load, unload, start, stop and model replacement
 * each hold _lifecycleLock, and script refreshes hold _refreshLock, so lifecycle changes don't
 * interleave and script data reaches the matching service one batch at a time. Events from child
 * view models and services mostly do their work through the dispatcher queue. Starting needs a
 * selected microphone and an installed selected model that is already loaded; unloading a model
 * also stops a running session.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.BririVel;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.AudioCapture;
using Obvoto.Prompter.VoiceSync.Matching;
using Obvoto.Prompter.VoiceSync.Speech;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
///     View model for the VoiceSync view, managing audio capture and speech transcription.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S3459:Unassigned members should be removed", Justification = "XAML binding implementation.")]
public partial class VoiceSyncViewModel : ObservableObject, System.IDisposable
{
    private readonly ILogger _logger;

    private readonly IAudioCaptureService _audioCaptureService;
    private readonly ISpeechTranscriptionService _speechTranscriptionService;
    private readonly IVoiceSyncMatchingService _voiceSyncMatchingService;
    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Scope key under which the sensitivity setting is read in the constructor and written on
    /// every change.
    /// </summary>
    private readonly string _deviceScopeKey;
    /// <summary>
    /// Single-slot gate shared by LoadScriptAsync and UpdateScriptValuesAsync, so word lists,
    /// visible text and word indexes are pushed into the matching service one refresh at a time.
    /// </summary>
    private readonly SemaphoreSlim _refreshLock = new(1, 1);

    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly PrompterContentController _prompterContentController;
    /// <summary>
    /// Cancelled only in Dispose; it ends pending refresh waits and the blocking wait in
    /// OnTranscriptionAvailable.
    /// </summary>
    private readonly CancellationTokenSource _cancellationTokenSource;
    /// <summary>
    /// Held by LoadModelAsync, UnloadModelAsync, StartAsync, StopAsync and
    /// PrepareModelReplacementAsync; the *Internal methods don't take it and are called only from
    /// code that already holds it.
    /// </summary>
    private readonly AsyncMutex _lifecycleLock = new();
    /// <summary>
    /// 0 or 1 flag, set when the selected microphone disappears and cleared atomically by the next
    /// SelectedMicrophone change, so that change leads to a stop rather than a restart.
    /// </summary>
    private int _microphoneRemovalPending;
    /// <summary>
    /// Device and model of the current session, set only after capture and transcription both start
    /// and cleared on every stop; HasActiveConfiguration compares against them.
    /// </summary>
    private string? _activeCaptureDeviceId;
    private string? _activeSpeechModelId;

    /// <summary>
    /// Set only by UpdateSetupState; any change also raises PropertyChanged for IsSetup.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsSetup))]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("", "IDE0079", Justification = "Suppression is needed as this false positive probably due to MVVM toolkit")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S3459:Unassigned members should be removed", Justification = "XAML binding implementation.")]
    public partial VoiceSyncSetupState SetupState { get; set; }

    /// <summary>
    ///     Gets a value indicating whether the component needs setup.
    /// </summary>
    public bool IsSetup => SetupState != VoiceSyncSetupState.Installed;

    /// <summary>
    ///     Gets a value indicating whether the component is currently running.
    /// </summary>
    [ObservableProperty]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("", "IDE0079", Justification = "Suppression is needed as this false positive probably due to MVVM toolkit")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S3459:Unassigned members should be removed", Justification = "XAML binding implementation.")]
    public partial bool IsRunning { get; private set; }

    /// <summary>
    ///     Gets the language used by the currently running runtime.
    /// </summary>
    public string? RunningLanguage { get; private set; }

    /// <summary>
    ///     Gets a value indicating whether the model is loaded.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(LoadModelCommand))]
    [NotifyCanExecuteChangedFor(nameof(UnloadModelCommand))]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("", "IDE0079", Justification = "Suppression is needed as this false positive probably due to MVVM toolkit")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S3459:Unassigned members should be removed", Justification = "XAML binding implementation.")]
    public partial bool IsModelLoaded { get; set; }

    /// <summary>
    ///     Gets the microphone selection view model.
    /// </summary>
    internal MicrophoneSelectionViewModel MicrophoneSelection { get; }

    /// <summary>
    ///     Gets the speech model view model.
    /// </summary>
    internal SpeechModelViewModel SpeechModel { get; }

    /// <summary>
    ///     Gets the VoiceSync permission view model.
    /// </summary>
    internal VoiceSyncPermissionViewModel VoiceSyncPermission { get; }

    /// <summary>
    ///     Gets the sensitivity value for voice matching.
    /// </summary>
    public RangeValue<double> Sensitivity { get; }

    /// <summary>
    ///     Occurs when VoiceSync should be switched to constant (tap) mode.
    /// </summary>
    internal event System.EventHandler? RequestConstantMode;

    /// <summary>
    /// Raised after VoiceSync was stopped on its own initiative (capture error, removed microphone
    /// or failed restart), so the owner can show the stopped state.
    /// </summary>
    internal event System.EventHandler? RequestStop;

    /// <summary>
    /// Sensitivity offsets run from -20 to 10 in steps of 5, giving seven positions;
    /// RestoreDefaults sets 0.
    /// </summary>
    private const int _sensitivityMinOffset = -20;
    private const int _sensitivityMaxOffset = 10;
    private const int _sensitivityStep = 5;

    /// <summary>
    /// Callback handed to the Sensitivity RangeValue: applies the value to the matching service and
    /// persists it under the device scope.
    /// </summary>
    private void OnSensitivityChanged(double newValue)
    {
        _voiceSyncMatchingService.Sensitivity = newValue;
        _settingsService.Set(global::Obvoto.Prompter.Configuration.Settings.Scrolling.Sensitivity.WithScope(_deviceScopeKey), newValue);
    }

    /// <summary>
    ///     Resets VoiceSync settings to their default values.
    /// </summary>
    internal void RestoreDefaults()
    {
        // Resets the sensitivity offset to 0 within the -20 to 10 range, then lets each child
        // restore its own default.
        Sensitivity.Value = 0d;
        MicrophoneSelection.RestoreDefault();
        SpeechModel.RestoreDefault();
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="VoiceSyncViewModel" /> class.
    /// </summary>
    internal VoiceSyncViewModel(
        IAudioCaptureService audioCaptureService,
        ISpeechTranscriptionService speechTranscriptionService,
        IVoiceSyncMatchingService voiceSyncMatchingService,
        MicrophoneSelectionViewModel microphoneSelection,
        SpeechModelViewModel speechModel,
        VoiceSyncPermissionViewModel voiceSyncPermission,
        PrompterContentController prompterContentController,
        string deviceScopeKey,
        ISettingsService settingsService,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        ILoggerFactory loggerFactory
        )
    {
        _audioCaptureService = audioCaptureService;
        _speechTranscriptionService = speechTranscriptionService;
        _voiceSyncMatchingService = voiceSyncMatchingService;
        _prompterContentController = prompterContentController;
        _dispatcher = dispatcherQueueWrapper;
        _settingsService = settingsService;
        _deviceScopeKey = deviceScopeKey;
        _logger = loggerFactory.CreateLogger<VoiceSyncViewModel>();


        // One source for the instance's lifetime; nothing resets it after Dispose cancels it.
        _cancellationTokenSource = new CancellationTokenSource();

        // Sensitivity

        double sensitivity = settingsService.Get(global::Obvoto.Prompter.Configuration.Settings.Scrolling.Sensitivity.WithScope(deviceScopeKey));
        // Starts from the stored per-scope value, with the offset bounds, step and change callback
        // defined above.
        Sensitivity = new RangeValue<double>(sensitivity, _sensitivityMinOffset, _sensitivityMaxOffset, _sensitivityStep, OnSensitivityChanged);


        // Microphone

        MicrophoneSelection = microphoneSelection;

        // Speech Transcription

        SpeechModel = speechModel;

        // VoiceSync Permission

        VoiceSyncPermission = voiceSyncPermission;
        // Permission and model events feed setup state and constant-mode requests; Dispose removes
        // every one of these subscriptions.
        VoiceSyncPermission.PermissionStatusChanged += OnVoiceSyncPermissionChanged;
        VoiceSyncPermission.SwitchToConstantRequested += OnSwitchToConstantRequested;

        SpeechModel.SwitchToConstantRequested += OnSwitchToConstantRequested;
        SpeechModel.ModelInstallationStateChanged += OnModelInstallationStateChanged;
        SpeechModel.ErrorStateChanged += OnModelInstallationStateChanged;
        SpeechModel.PropertyChanged += OnSpeechModelPropertyChanged;
        // SpeechModel calls this before replacing a model, so a loaded copy of that model can be
        // released first under the lifecycle lock.
        SpeechModel.PrepareModelReplacementAsync = PrepareModelReplacementAsync;
        // Computes the first setup state synchronously, from current permission and model data.
        UpdateSetupState();

        // react on a transcription event

        _speechTranscriptionService.TranscriptionAvailable += OnTranscriptionAvailable;
        _audioCaptureService.CaptureError += OnCaptureError;
        MicrophoneSelection.SelectedMicrophoneRemoved += OnSelectedMicrophoneRemoved;
        MicrophoneSelection.PropertyChanged += OnMicrophoneSelectionPropertyChanged;

        // A newly ready script triggers a refresh of visible text and word index.
        _prompterContentController.ScriptReady += OnScriptReady;
    }

    /// <summary>
    /// Permission and speech model requests both surface as RequestConstantMode, passing the
    /// original event args along.
    /// </summary>
    private void OnSwitchToConstantRequested(object? sender, System.EventArgs e)
    {
        RequestConstantMode?.Invoke(this, e);
    }

    /// <summary>
    /// Recomputes SetupState on the dispatcher queue rather than on the raising thread.
    /// </summary>
    private void OnVoiceSyncPermissionChanged(object? sender, System.EventArgs e)
    {
        _dispatcher.TryEnqueue(UpdateSetupState);
    }

    /// <summary>
    /// Reacts only to SelectedModel changes: it refreshes LoadModelCommand's CanExecute and unloads
    /// a loaded model that no longer matches the selection, which also stops a running session.
    /// Example: model A loaded, user selects B, LoadedModelId A differs from B, so A is unloaded,
    /// IsModelLoaded turns false and Load becomes enabled for B.
    /// </summary>
    private void OnSpeechModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(SpeechModelViewModel.SelectedModel))
        {
            return;
        }

        _dispatcher.TryEnqueue(async () =>
        {
            LoadModelCommand.NotifyCanExecuteChanged();
            if (IsModelLoaded && _speechTranscriptionService.LoadedModelId != SpeechModel.SelectedModel?.ModelId)
            {
                await UnloadModelAsync();
            }
        });
    }

    /// <summary>
    /// The flag is set before the stop is queued, so the SelectedMicrophone change that follows a
    /// removal is treated as part of the stop, not as a switch to restart on.
    /// </summary>
    private void OnSelectedMicrophoneRemoved(object? sender, System.EventArgs e)
    {
        Interlocked.Exchange(ref _microphoneRemovalPending, 1);
        _dispatcher.TryEnqueue(() => StopAfterCaptureFailureAsync("The selected microphone was removed"));
    }

    private void OnMicrophoneSelectionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Short-circuit means the flag is read and cleared only for SelectedMicrophone changes; a
        // pending removal consumes it and returns without restarting.
        if (e.PropertyName != nameof(MicrophoneSelectionViewModel.SelectedMicrophone)
            || Interlocked.Exchange(ref _microphoneRemovalPending, 0) != 0)
        {
            return;
        }

        _dispatcher.TryEnqueue(() => RestartAfterMicrophoneChangeAsync());
    }

    /// <summary>
    /// Runs only while a session is active; StartAsync sees the new device id, fails the
    /// HasActiveConfiguration check and restarts capture on the new device. If no microphone
    /// remains, StartAsync fails or it throws, VoiceSync is stopped and RequestStop raised.
    /// </summary>
    private async Task RestartAfterMicrophoneChangeAsync()
    {
        if (!IsRunning)
        {
            return;
        }

        try
        {
            // A null microphone skips StartAsync and counts as a failed restart.
            bool restarted = MicrophoneSelection.SelectedMicrophone != null && await StartAsync();
            if (!restarted)
            {
                await StopAsync();
                RequestStop?.Invoke(this, System.EventArgs.Empty);
            }
        }
        catch (System.Exception exception)
        {
            _logger.LogError(exception, "Failed to restart VoiceSync after microphone selection changed");
            await StopAsync();
            RequestStop?.Invoke(this, System.EventArgs.Empty);
        }
    }

    /// <summary>
    /// Logs the service's error text, then queues the stop on the dispatcher.
    /// </summary>
    private void OnCaptureError(object? sender, string error)
    {
        _logger.LogError("VoiceSync audio capture failed: {Error}", error);
        _dispatcher.TryEnqueue(() => StopAfterCaptureFailureAsync(error));
    }

    /// <summary>
    /// The finally block raises RequestStop even when stopping throws, so the owner always learns
    /// that VoiceSync ended.
    /// </summary>
    private async Task StopAfterCaptureFailureAsync(string reason)
    {
        try
        {
            await StopAsync();
            _logger.LogInformation("VoiceSync stopped after audio capture failure: {Reason}", reason);
        }
        catch (System.Exception exception)
        {
            _logger.LogError(exception, "Failed to stop VoiceSync after audio capture failure: {Reason}", reason);
        }
        finally
        {
            RequestStop?.Invoke(this, System.EventArgs.Empty);
        }
    }

    /// <summary>
    /// Unloads only when the entry being replaced is the loaded model (ordinal id comparison);
    /// unloading also stops any running session.
    /// </summary>
    private async Task PrepareModelReplacementAsync(ModelEntryViewModel entry)
    {
        using LockGuard lifecycleGuard = await LockGuard.LockAsync(_lifecycleLock);
        if (IsModelLoaded && string.Equals(_speechTranscriptionService.LoadedModelId, entry.ModelId, System.StringComparison.Ordinal))
        {
            await UnloadModelInternalAsync();
        }
    }

    /// <summary>
    /// Checks run in priority order: missing permission first, then model error, then no installed
    /// model at all. Example: permission granted, no error, three models none installed gives
    /// Setup.
    /// </summary>
    private void UpdateSetupState()
    {
        if (!VoiceSyncPermission.HasPermission)
        {
            SetupState = VoiceSyncSetupState.Permission;
        }
        else if (SpeechModel.HasError)
        {
            SetupState = VoiceSyncSetupState.Error;
        }
        else if (!SpeechModel.AvailableModels.Any(entry => entry.IsInstalled))
        {
            SetupState = VoiceSyncSetupState.Setup;
        }
        else
        {
            SetupState = VoiceSyncSetupState.Installed;
        }
    }

    /// <summary>
    /// Disabled while a model is loaded; otherwise needs a selected model that is installed and not
    /// downloading.
    /// </summary>
    private bool CanLoadModel()
    {
        if (!IsModelLoaded)
        {
            ModelEntryViewModel? selectedModel = SpeechModel.SelectedModel;
            return selectedModel is { IsInstalled: true, IsDownloading: false };
        }
        return false;
    }

    [RelayCommand(CanExecute = nameof(CanLoadModel))]
    public async Task LoadModelAsync()
    {
        using LockGuard lifecycleGuard = await LockGuard.LockAsync(_lifecycleLock);

        var selectedModel = SpeechModel.SelectedModel;

        // Repeats the CanLoadModel conditions inside the lock, since the selection may change
        // between CanExecute and execution.
        if (selectedModel == null || !selectedModel.IsInstalled || selectedModel.IsDownloading)
        {
            _logger.LogWarning("Cannot load VoiceSync model: no installed, idle model selected");
            return;
        }

        // On failure IsModelLoaded stays false; changing IsModelLoaded re-evaluates both Load and
        // Unload commands.
        if (!await _speechTranscriptionService.LoadModelAsync(selectedModel.ModelId))
        {
            _logger.LogError("Failed to load speech transcription model {ModelId}", selectedModel.ModelId);
            IsModelLoaded = false;
            return;
        }

        IsModelLoaded = true;
    }

    private bool CanUnloadModel()
    {
        return IsModelLoaded;
    }

    [RelayCommand(CanExecute = nameof(CanUnloadModel))]
    public async Task UnloadModelAsync()
    {
        using LockGuard lifecycleGuard = await LockGuard.LockAsync(_lifecycleLock);
        await UnloadModelInternalAsync();
    }

    /// <summary>
    /// Stops the session before releasing the model, so transcription never runs after its model is
    /// unloaded; the caller must hold _lifecycleLock.
    /// </summary>
    private async Task UnloadModelInternalAsync()
    {
        await StopInternalAsync();
        await _speechTranscriptionService.UnloadModelAsync();
        IsModelLoaded = false;
    }

    /// <summary>
    ///     Starts the VoiceSync.
    /// </summary>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public async Task<bool> StartAsync()
    {
        using LockGuard lifecycleGuard = await LockGuard.LockAsync(_lifecycleLock);
        // Script words, visible text and word index are refreshed before any checks, so the
        // matching service is current even if start is refused.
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

        // StartAsync never loads a model itself; the loaded model must be exactly the selected
        // one, compared by ordinal id.
        if (!IsModelLoaded || !string.Equals(_speechTranscriptionService.LoadedModelId, selectedModel.ModelId, System.StringComparison.Ordinal))
        {
            _logger.LogWarning("Cannot start VoiceSync: model is not loaded");
            return false;
        }

        string deviceId = selectedMic.Model.Info.Id;
        // Already running with the same device and model returns true without touching capture;
        // any other difference stops the session and starts it afresh.
        if (IsRunning)
        {
            if (HasActiveConfiguration(deviceId, selectedModel.ModelId))
            {
                _logger.LogInformation("VoiceSync start requested while already active for device {DeviceName} ({DeviceId})",
                    selectedMic.Name, deviceId);
                return true;
            }

            _logger.LogInformation("Restarting VoiceSync with updated configuration");
            await StopInternalAsync();
        }

        _logger.LogInformation("Starting VoiceSync with device {DeviceName} ({DeviceId})",
            selectedMic.Name, deviceId);

        // Capture starts first; if transcription fails, capture is stopped again so neither runs
        // alone.
        if (!await _audioCaptureService.StartCaptureAsync(deviceId))
        {
            _logger.LogError("Failed to start audio capture for VoiceSync");
            return false;
        }

        if (!await _speechTranscriptionService.StartAsync())
        {
            await _audioCaptureService.StopCaptureAsync();
            _logger.LogError("Failed to start speech transcription for VoiceSync");
            return false;
        }

        // Active configuration is recorded only after both services started, so
        // HasActiveConfiguration never matches a half-started session.
        _activeCaptureDeviceId = deviceId;
        _activeSpeechModelId = selectedModel.ModelId;
        RunningLanguage = selectedModel.TrackingLanguage;
        IsRunning = true;
        return true;
    }

    /// <summary>
    /// Ordinal match on both ids; after a stop both fields are null and never equal a device id.
    /// </summary>
    private bool HasActiveConfiguration(string deviceId, string modelId)
    {
        return string.Equals(_activeCaptureDeviceId, deviceId, System.StringComparison.Ordinal)
               && string.Equals(_activeSpeechModelId, modelId, System.StringComparison.Ordinal);
    }

    /// <summary>
    /// Pushes visible text and current word index to the matching service; each value is applied
    /// only when the controller returns one.
    /// </summary>
    private async Task UpdateScriptValuesAsync()
    {
        await _refreshLock.WaitAsync(_cancellationTokenSource.Token);
        try
        {
            // Checked again after acquiring the gate; cancellation by Dispose ends the refresh
            // quietly and finally still releases the gate.
            _cancellationTokenSource.Token.ThrowIfCancellationRequested();

            Optional<PrompterVisibleText> visibleText = await _prompterContentController.GetValue<PrompterVisibleText>(PrompterScriptCommand.VisibleText);
            if (visibleText is { HasValue: true, Value: { } value })
            {
                await _voiceSyncMatchingService.SetVisibleTextAsync(value);
            }

            Optional<int> currentWordIndex = await _prompterContentController.GetValue<int>(PrompterScriptCommand.CurrentWordIndex);
            if (currentWordIndex.HasValue)
            {
                await _voiceSyncMatchingService.SetCurrentWordIndexAsync(currentWordIndex.Value);
            }
        }
        catch (System.OperationCanceledException)
        {
            return;
        }
        finally
        {
            _refreshLock.Release();
        }
    }

    /// <summary>
    /// Pushes the script's word list to the matching service, under the same gate and cancellation
    /// rules as UpdateScriptValuesAsync.
    /// </summary>
    private async Task LoadScriptAsync()
    {
        await _refreshLock.WaitAsync(_cancellationTokenSource.Token);
        try
        {
            _cancellationTokenSource.Token.ThrowIfCancellationRequested();

            Optional<IList<string>> words = await _prompterContentController.GetValue<IList<string>>(PrompterScriptCommand.Words);
            if (words is { HasValue: true, Value: { } value })
            {
                await _voiceSyncMatchingService.SetWordsAsync(value);
            }
        }
        catch (System.OperationCanceledException)
        {
            return;
        }
        finally
        {
            _refreshLock.Release();
        }
    }

    /// <summary>
    ///     Stops the VoiceSync.
    /// </summary>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public async Task StopAsync()
    {
        using LockGuard lifecycleGuard = await LockGuard.LockAsync(_lifecycleLock);
        await StopInternalAsync();
    }

    /// <summary>
    /// Returns early only when nothing runs, still clearing the active ids. Because it also checks
    /// both services, a capture or transcription left running without IsRunning set still gets
    /// stopped. Transcription stops before capture.
    /// </summary>
    private async Task StopInternalAsync()
    {
        if (!IsRunning && !_audioCaptureService.IsCapturing && !_speechTranscriptionService.IsRunning)
        {
            _activeCaptureDeviceId = null;
            _activeSpeechModelId = null;
            return;
        }

        _logger.LogInformation("Stopping VoiceSync");
        await _speechTranscriptionService.StopAsync();
        await _audioCaptureService.StopCaptureAsync();
        RunningLanguage = null;
        IsRunning = false;
        _activeCaptureDeviceId = null;
        _activeSpeechModelId = null;
    }

    /// <summary>
    /// Queues a refresh of visible text and word index on the dispatcher.
    /// </summary>
    private void OnScriptReady(object? sender, ScriptReadyNotification e)
    {
        _dispatcher.TryEnqueue(() => UpdateScriptValuesAsync());
    }
    /// <summary>
    /// Resets the internal position of VoiceSync.
    /// </summary>
    public void ResetMatching()
    {
        _voiceSyncMatchingService.Reset();
    }

    /// <summary>
    /// Runs the script refresh on the dispatcher and blocks until it completes, so Match sees
    /// current visible text and index. On a match it calls SoftClear and queues the position
    /// update; non-matches change nothing.
    /// </summary>
    private void OnTranscriptionAvailable(object? sender, string text)
    {
        // Task.Wait with the token throws OperationCanceledException if Dispose cancels while
        // waiting.
        _dispatcher.EnqueueAsync(UpdateScriptValuesAsync).Wait(_cancellationTokenSource.Token);
        VoiceSyncMatchResult result = _voiceSyncMatchingService.Match(text);

        if (result != null && result.IsMatch)
        {
            _speechTranscriptionService.SoftClear();

            _logger.LogInformation("Match found: score={Score}, index={Index}",
                result.Score, result.MatchIndex);

            _dispatcher.TryEnqueue(async () =>
            {
                // Token matches move the word index, other types move the character index, one
                // past the match. Example: Token match at MatchIndex 41 sets CurrentWordIndex to
                // 42.
                PrompterScriptCommand command = result.MatchingType == tallarex_matching_type.Token
                    ? PrompterScriptCommand.CurrentWordIndex
                    : PrompterScriptCommand.CurrentCharacterIndex;
                await _prompterContentController.SetValue<uint>(command, (uint)(result.MatchIndex + 1));
            });
        }
    }

    /// <summary>
    /// Unhooks service and child events first so no new work is queued, cancels pending waits, then
    /// disposes locks, children and services.
    /// </summary>
    public void Dispose()
    {
        _speechTranscriptionService.TranscriptionAvailable -= OnTranscriptionAvailable;
        _audioCaptureService.CaptureError -= OnCaptureError;
        MicrophoneSelection.SelectedMicrophoneRemoved -= OnSelectedMicrophoneRemoved;
        MicrophoneSelection.PropertyChanged -= OnMicrophoneSelectionPropertyChanged;
        _prompterContentController.ScriptReady -= OnScriptReady;
        // Cancels before disposing the locks, so pending refresh waits end with cancellation.
        _cancellationTokenSource.Cancel();
        _cancellationTokenSource.Dispose();
        _lifecycleLock.Dispose();
        _refreshLock.Dispose();

        MicrophoneSelection.Dispose();

        VoiceSyncPermission.SwitchToConstantRequested -= OnSwitchToConstantRequested;
        VoiceSyncPermission.PermissionStatusChanged -= OnVoiceSyncPermissionChanged;

        SpeechModel.SwitchToConstantRequested -= OnSwitchToConstantRequested;
        SpeechModel.ModelInstallationStateChanged -= OnModelInstallationStateChanged;
        SpeechModel.ErrorStateChanged -= OnModelInstallationStateChanged;
        SpeechModel.PropertyChanged -= OnSpeechModelPropertyChanged;
        SpeechModel.PrepareModelReplacementAsync = null;
        SpeechModel.Dispose();

        VoiceSyncPermission.Dispose();
        _speechTranscriptionService.Dispose();
        _audioCaptureService.Dispose();
    }
}
