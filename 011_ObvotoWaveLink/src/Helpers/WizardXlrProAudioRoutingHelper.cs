/*
 * Temporarily points both headphone outputs at a software input channel so the wizard can capture
 * the headphone path, and afterwards undoes each change. SetupAsync runs four steps in order: find
 * or create the input, make it unmuted at full volume, bypass its active plugins, then switch the
 * two headphone source selections. Each step records the prior value together with a flag.
 * Teardown reverts only what those flags mark, in the reverse order, and clears the flags so a
 * second call does nothing. A static active-instance reference, guarded by a lock, lets a shutdown
 * path call Teardown on the helper that last completed setup.
 */
using System.Linq;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

// ReSharper disable once CheckNamespace


namespace Obvoto.WaveLink.Helpers;

/// <summary>
/// Establishes temporary hardware routing for the Wizard's hardware-driven phase:
/// backing up the user's HP1/HP2 source_selects, creating/unhiding a "System" software input,
/// clearing that input's configuration (unmute, full volume, plugins bypassed), and routing HP1/HP2
/// to the input's source_select so the wizard captures the headphone output path.
/// Tears everything down on Cancel / window close / sign-out / HydraDeath.
/// </summary>
internal sealed class WizardXlrProAudioRoutingHelper
{
    private readonly IAudioMixer _audioMixer;
    private readonly IAudioEngine _audioEngine;
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly ILogger<WizardXlrProAudioRoutingHelper> _logger = Log.LoggerFactory.CreateLogger<WizardXlrProAudioRoutingHelper>();

    // Static reference to the active instance, used by the app's SignOut/HydraDeath path
    // to tear down temporary routing without waiting for the window-closed event.
    private static readonly object _activeInstanceLock = new();
    /// <summary>
    /// Set only after a fully successful setup. Teardown clears it only if it still points to this
    /// instance, so an older helper tearing down does not wipe a newer helper's registration.
    /// </summary>
    private static WizardXlrProAudioRoutingHelper _activeInstance;

    /// <summary>
    /// Resolves the three services from the application's service container; GetRequiredService
    /// throws if any of them is not registered.
    /// </summary>
    public WizardXlrProAudioRoutingHelper()
    {
        _audioMixer = App.Current.Services.GetRequiredService<IAudioMixer>();
        _audioEngine = App.Current.Services.GetRequiredService<IAudioEngine>();
        _audioPluginHostService = App.Current.Services.GetRequiredService<IAudioPluginHostService>();
    }

    /// <summary>
    /// Takes the services directly, bypassing the global container.
    /// </summary>
    internal WizardXlrProAudioRoutingHelper(
        IAudioMixer audioMixer,
        IAudioEngine audioEngine,
        IAudioPluginHostService audioPluginHostService)
    {
        _audioMixer = audioMixer;
        _audioEngine = audioEngine;
        _audioPluginHostService = audioPluginHostService;
    }

    // Track state for teardown.
    private int _originalHeadphone1SourceSelect;
    private int _originalHeadphone2SourceSelect;
    /// <summary>
    /// Set only when the routing key resolved and the value was written. Restore checks these flags
    /// because the saved ints alone cannot show whether a write happened.
    /// </summary>
    private bool _modifiedHeadphone1Routing;
    private bool _modifiedHeadphone2Routing;

    private float _originalInputVolume;
    private bool _originalInputIsMuted;
    /// <summary>
    /// True only if volume or mute actually changed. An input already at full volume and unmuted is
    /// left alone and is not restored.
    /// </summary>
    private bool _modifiedInputVolumeOrMute;

    /// <summary>
    /// Holds only the IDs this helper switched to bypassed. Plugins that were bypassed beforehand
    /// are excluded, so teardown does not re-enable them.
    /// </summary>
    private List<string> _bypassedPluginConfigIds;

    /// <summary>
    /// A created input is removed on teardown. A reused input that was hidden is hidden again. A
    /// created input is never marked as unhidden, so it is never re-hidden.
    /// </summary>
    private bool _createdInput;
    private bool _unhidInput;

    /// <summary>
    /// Shared by every step. Teardown clears it so the next setup looks the input up again.
    /// </summary>
    private IAudioInputModel _inputModel;

    // Whether we have been successfully set up (for teardown).
    private bool _isSetUp;

    public async Task<Windows.Devices.Enumeration.DeviceInformation> SetupAsync()
    {
        // A repeated call skips the steps. Redoing them would overwrite the saved originals with
        // the already-modified values. The device is simply resolved again.
        if (_isSetUp)
        {
            _logger.LogWarning("XLR Pro audio routing helper: Already set up. Skipping.");
            return await GetInputDeviceInformationAsync();
        }

        try
        {
            // Order matters here. Later steps need _inputModel set by this call, and routing runs
            // last so the headphones switch only after the input is unmuted with its plugins
            // bypassed.
            await EnsureSoftwareInputChannelAsync();
            EnsureInputChannelUnmutedAtFullVolume();
            BypassAllPlugins();
            RouteHeadphonesToInput();

            _isSetUp = true;
            // Registered only on success, so the shutdown path never sees a half-built instance.
            lock (_activeInstanceLock)
            {
                _activeInstance = this;
            }

            _logger.LogInformation("XLR Pro audio routing helper: Temporary hardware routing set up successfully.");
            return await GetInputDeviceInformationAsync();
        }
        catch (Exception ex)
        {
            // Setup failed mid-way. Mark as set up so Teardown() will actually run.
            _logger.LogError(ex, "XLR Pro audio routing helper: Failed to set up temporary routing. Tearing down partial state.");
            // Teardown returns early unless _isSetUp is true, so the flag is forced here. The
            // per-step flags then limit rollback to the steps that completed. The caller gets null
            // instead of an exception.
            _isSetUp = true;
            Teardown();
            return null;
        }
    }

    public void Teardown()
    {
        // Makes Teardown idempotent: before any setup, or after one run, further calls return
        // here.
        if (!_isSetUp)
        {
            return;
        }

        _logger.LogInformation("XLR Pro audio routing helper: Tearing down temporary hardware routing.");

        // Headphones are moved back first, so they no longer point at the input before it is
        // restored, hidden or removed.
        RestoreHeadphoneRouting();
        RestorePluginBypassStates();
        RestoreInputChannelVolumeAndMute();
        RehideInputIfNeeded();
        RemoveTemporaryInput();

        _isSetUp = false;
        _inputModel = null;

        lock (_activeInstanceLock)
        {
            if (_activeInstance == this)
            {
                _activeInstance = null;
            }
        }

        _logger.LogInformation("XLR Pro audio routing helper: Temporary hardware routing torn down successfully.");
    }

    /// <summary>
    /// Ensures a "System" software input channel exists and is present on the mixer.
    /// If one already exists, reuses it (tracking state so we know the user's original state).
    /// If not, creates one and waits for the Unhide move to happen.
    /// </summary>
    private async Task EnsureSoftwareInputChannelAsync()
    {
        // Takes the first input whose type is a software input device. An existing one is reused
        // rather than a second one being created.
        _inputModel = _audioMixer.Inputs.FirstOrDefault(i => i.AudioDeviceType == AudioDeviceType.WaveSoftwareInputDevice);

        if (_inputModel != null)
        {
            _logger.LogInformation("XLR Pro audio routing helper: Reusing existing software input channel (Id={InputId}).", _inputModel.InputId.Id);
            _createdInput = false;

            if (_inputModel.IsHiddenFromMixes)
            {
                // The unhide is recorded so teardown hides the input again. An input that was
                // already visible stays visible.
                _audioMixer.UnhideAudioInput(_inputModel.InputId);
                _unhidInput = true;
                _logger.LogInformation("XLR Pro audio routing helper: Unhid software input channel from mixes.");
            }

            return;
        }

        // Create a new one and wait for the Unhide move to happen.
        var tcs = new TaskCompletionSource<IAudioInputModel>(TaskCreationOptions.RunContinuationsAsynchronously);
        AudioInputId inputId = null;

        void OnAudioMixChanged(object sender, IAudioMixCollectionChangedEventArgs e)
        {
            // The handler is attached before the input is added, so events can arrive before the
            // new id is known. Those events are ignored.
            if (inputId == null)
            {
                return;
            }

            // Completes only for an Unhide or Add batch that contains the new id and reports it
            // present. TrySetResult makes any later matching events harmless.
            if (e is AudioInputCollectionChangedEventArgs a
                && (a.Action is CollectionAction.Unhide or CollectionAction.Add))
            {
                var added = a.Items.FirstOrDefault(i => i.InputId.Id == inputId.Id);
                if (added != null && added.IsPresent)
                {
                    tcs.TrySetResult(added);
                }
            }
        }

        _audioMixer.AudioMixChanged += OnAudioMixChanged;

        try
        {
            // An invalid id becomes an exception, which SetupAsync catches before rolling back.
            inputId = _audioMixer.AddSoftwareInput("System");
            if (!inputId.IsValid)
            {
                throw new InvalidOperationException("Failed to add software input channel 'System' to the mixer.");
            }

            _logger.LogInformation("XLR Pro audio routing helper: Created software input channel (Id={InputId}). Waiting for Unhide event.", inputId.Id);

            // Waits at most five seconds. If the delay finishes first, the task is still pending
            // and setup fails.
            var completedTask = await Task.WhenAny(tcs.Task, Task.Delay(TimeSpan.FromSeconds(5)));

            if (completedTask != tcs.Task)
            {
                throw new InvalidOperationException($"Timed out waiting for Unhide event for software input channel (Id='{inputId.Id}').");
            }

            // The task has already completed, so this await returns at once.
            _inputModel = await tcs.Task;
            _createdInput = true;
            _logger.LogInformation("XLR Pro audio routing helper: Software input channel is now available (Id={InputId}).", _inputModel.InputId.Id);
        }
        finally
        {
            // Detached on every path (success, invalid id or timeout), so the local handler does
            // not outlive this call.
            _audioMixer.AudioMixChanged -= OnAudioMixChanged;
        }
    }

    /// <summary>
    /// If the input channel model is muted or at lower than full volume, set it unmuted at full volume.
    /// Track original values for restoration in teardown.
    /// </summary>
    private void EnsureInputChannelUnmutedAtFullVolume()
    {
        if (_inputModel == null)
        {
            return;
        }

        // Originals are captured before any change, even when nothing changes, but they are used
        // only if the modified flag is set.
        _originalInputVolume = _inputModel.Volume;
        _originalInputIsMuted = _inputModel.IsMuted;

        var needsSetup = false;

        // Only values below 1.0 are raised. For example, 0.4 becomes 1.0 and is restored to 0.4
        // later, while a value at or above 1.0 is left as it is.
        if (_inputModel.Volume < 1.0f)
        {
            _inputModel.Volume = 1.0f;
            needsSetup = true;
        }

        if (_inputModel.IsMuted)
        {
            _inputModel.IsMuted = false;
            needsSetup = true;
        }

        if (needsSetup)
        {
            _modifiedInputVolumeOrMute = true;
            _logger.LogInformation("XLR Pro audio routing helper: Set input channel to full volume/unmuted (was Volume={OrigVol}, IsMuted={OrigMute}).", _originalInputVolume, _originalInputIsMuted);
        }
    }

    /// <summary>
    /// Snapshots the bypass state of every plugin on the input, then bypasses all of them.
    /// </summary>
    private void BypassAllPlugins()
    {
        if (_inputModel == null)
        {
            return;
        }

        List<string> unbypassedIds;
        // The configuration list is read under its lock and copied into a list, so the bypass
        // calls below run without holding the lock.
        using (_inputModel.PluginConfigsLock.EnterScope())
        {
            unbypassedIds = _inputModel.AllAudioPluginConfigurations
                .Where(p => !p.GetBypassState())
                .Select(p => p.GetFilterConfigID())
                .ToList();
        }

        _bypassedPluginConfigIds = [];
        foreach (var pluginId in unbypassedIds)
        {
            // Only calls that report success are recorded. For example, with three plugins where
            // one is already bypassed and one call fails, a single ID is kept for restore.
            if (_audioPluginHostService.SetPluginBypassState(_inputModel, pluginId, true))
            {
                _bypassedPluginConfigIds.Add(pluginId);
            }
        }

        if (_bypassedPluginConfigIds.Count > 0)
        {
            _logger.LogInformation("XLR Pro audio routing helper: Bypassed {Count} plugin(s) on input channel.", _bypassedPluginConfigIds.Count);
        }
    }

    /// <summary>
    /// Snapshots the current HP1/HP2 source_selects, then routes them to the input channel's
    /// source_select. Does not save to profile; this is temporary wizard-time routing only.
    /// </summary>
    private void RouteHeadphonesToInput()
    {
        // The earlier steps quietly skip a null input, but routing throws so that SetupAsync fails
        // and rolls back.
        if (_inputModel == null)
        {
            throw new InvalidOperationException("Input model is null; cannot route headphones.");
        }

        var sourceSelect = AudioEngineCall.GetSourceSelectForSoftwareInput(_inputModel);
        // A lookup result of 35 is replaced by 14 before use. Both headphones receive the same
        // value.
        if (sourceSelect == 35)
        {
            sourceSelect = 14;
        }

        _logger.LogInformation("XLR Pro audio routing helper: Routing headphones to source_select={SourceSelect} for input '{InputId}'.", sourceSelect, _inputModel.InputId.Id);

        var hp1Key = AudioEngineCall.SetOutputRouting("PCM_OUT_01_C_00_SD1_Pro");
        // A null or empty key leaves that headphone untouched with its flag false, so teardown
        // skips it. HP2 is handled independently of HP1.
        if (!string.IsNullOrEmpty(hp1Key))
        {
            // The current value is read before writing, which gives teardown the exact value to
            // put back.
            _originalHeadphone1SourceSelect = _audioEngine.GetSoftwareMixerIntValueForKey(hp1Key);
            _audioEngine.SetSoftwareMixerIntValueForKey(hp1Key, sourceSelect);
            _modifiedHeadphone1Routing = true;
            _logger.LogInformation("XLR Pro audio routing helper: Set HP1 source_select={New} (was {Original}).", sourceSelect, _originalHeadphone1SourceSelect);
        }
        else
        {
            _logger.LogWarning("XLR Pro audio routing helper: Could not resolve routing key for Headphone 1.");
        }

        var hp2Key = AudioEngineCall.SetOutputRouting("PCM_OUT_01_C_02_SD2_Pro");
        if (!string.IsNullOrEmpty(hp2Key))
        {
            _originalHeadphone2SourceSelect = _audioEngine.GetSoftwareMixerIntValueForKey(hp2Key);
            _audioEngine.SetSoftwareMixerIntValueForKey(hp2Key, sourceSelect);
            _modifiedHeadphone2Routing = true;
            _logger.LogInformation("XLR Pro audio routing helper: Set HP2 source_select={New} (was {Original}).", sourceSelect, _originalHeadphone2SourceSelect);
        }
        else
        {
            _logger.LogWarning("XLR Pro audio routing helper: Could not resolve routing key for Headphone 2.");
        }
    }

    /// <summary>
    /// Resolves the input channel's CoreAudio endpoint device.
    /// </summary>
    private async Task<Windows.Devices.Enumeration.DeviceInformation> GetInputDeviceInformationAsync()
    {
        // Returns null in three cases: no input, no device model, or an unresolved device. Each
        // case is logged as a warning.
        if (_inputModel == null)
        {
            _logger.LogWarning("XLR Pro audio routing helper: Input model is null; cannot get DeviceInformation.");
            return null;
        }

        var deviceModel = _inputModel.AudioDeviceModel;
        if (deviceModel == null)
        {
            _logger.LogWarning("XLR Pro audio routing helper: AudioDeviceModel is null for input '{InputId}'. Cannot get DeviceInformation.", _inputModel.InputId.Id);
            return null;
        }

        var deviceInfo = await deviceModel.GetDeviceInformationAsync();
        if (deviceInfo == null)
        {
            _logger.LogWarning("XLR Pro audio routing helper: DeviceInformation could not be resolved for input '{InputId}'.", _inputModel.InputId.Id);
        }

        return deviceInfo;
    }

    private void RestoreHeadphoneRouting()
    {
        if (_modifiedHeadphone1Routing)
        {
            // The key is resolved again rather than stored. If it no longer resolves, the value is
            // not written, but the flag is still cleared.
            var hp1Key = AudioEngineCall.SetOutputRouting("PCM_OUT_01_C_00_SD1_Pro");
            if (!string.IsNullOrEmpty(hp1Key))
            {
                _audioEngine.SetSoftwareMixerIntValueForKey(hp1Key, _originalHeadphone1SourceSelect);
                _logger.LogInformation("XLR Pro audio routing helper: Restored HP1 source_select={Original}.", _originalHeadphone1SourceSelect);
            }

            _modifiedHeadphone1Routing = false;
        }

        if (_modifiedHeadphone2Routing)
        {
            var hp2Key = AudioEngineCall.SetOutputRouting("PCM_OUT_01_C_02_SD2_Pro");
            if (!string.IsNullOrEmpty(hp2Key))
            {
                _audioEngine.SetSoftwareMixerIntValueForKey(hp2Key, _originalHeadphone2SourceSelect);
                _logger.LogInformation("XLR Pro audio routing helper: Restored HP2 source_select={Original}.", _originalHeadphone2SourceSelect);
            }

            _modifiedHeadphone2Routing = false;
        }
    }

    private void RestorePluginBypassStates()
    {
        // Returns when the list is null or empty. Count read through ?. is null for a null list,
        // so the pattern covers both cases.
        if (_bypassedPluginConfigIds?.Count is null or 0 || _inputModel == null)
        {
            return;
        }

        var restoredCount = 0;
        foreach (var pluginId in _bypassedPluginConfigIds)
        {
            // Each plugin is restored inside its own try, so one failure does not stop the rest.
            // The logged count includes only calls that returned true.
            try
            {
                if (_audioPluginHostService.SetPluginBypassState(_inputModel, pluginId, false))
                {
                    restoredCount++;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "XLR Pro audio routing helper: Failed to restore bypass state for plugin '{PluginId}'.", pluginId);
            }
        }

        _logger.LogInformation("XLR Pro audio routing helper: Restored bypass state of {Count} plugin(s).", restoredCount);
        // Cleared so a later teardown does not restore the same plugins again.
        _bypassedPluginConfigIds = null;
    }

    private void RestoreInputChannelVolumeAndMute()
    {
        if (!_modifiedInputVolumeOrMute || _inputModel == null)
        {
            return;
        }

        // Failures are logged, not thrown, so the remaining teardown steps still run. The flag is
        // cleared either way.
        try
        {
            _inputModel.Volume = _originalInputVolume;
            _inputModel.IsMuted = _originalInputIsMuted;
            _logger.LogInformation("XLR Pro audio routing helper: Restored input channel Volume={Vol}, IsMuted={Muted}.", _originalInputVolume, _originalInputIsMuted);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "XLR Pro audio routing helper: Failed to restore input channel volume/mute.");
        }

        _modifiedInputVolumeOrMute = false;
    }

    private void RehideInputIfNeeded()
    {
        if (_unhidInput && _inputModel != null)
        {
            try
            {
                // Sets the model property directly, whereas setup used the mixer's
                // UnhideAudioInput.
                _inputModel.IsHiddenFromMixes = true;
                _logger.LogInformation("XLR Pro audio routing helper: Re-hid input channel from mixes.");
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "XLR Pro audio routing helper: Failed to re-hide input channel.");
            }

            _unhidInput = false;
        }
    }

    private void RemoveTemporaryInput()
    {
        // Only an input this helper created is removed. A reused input stays on the mixer.
        if (!_createdInput || _inputModel == null)
        {
            return;
        }

        try
        {
            _audioMixer.RemoveAudioInput(_inputModel.InputId);
            _logger.LogInformation("XLR Pro audio routing helper: Removed temporary input channel.");
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "XLR Pro audio routing helper: Failed to remove temporary input channel.");
        }

        _createdInput = false;
    }

    /// <summary>
    /// Called by the app's SignOut/HydraDeath path to tear down any active temporary routing.
    /// </summary>
    internal static void TeardownActiveInstanceOnShutdown()
    {
        WizardXlrProAudioRoutingHelper instance;
        lock (_activeInstanceLock)
        {
            // The reference is read under the lock, and Teardown runs after the lock is released.
            // With no active instance, nothing happens.
            instance = _activeInstance;
        }

        instance?.Teardown();
    }
}
