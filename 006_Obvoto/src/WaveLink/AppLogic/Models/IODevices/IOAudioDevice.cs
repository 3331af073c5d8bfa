/*
 * Binds an app-side audio device record to a live Windows endpoint model and keeps volume, mute,
 * name, identity fields and state in sync in both directions. The constructor seeds the observable
 * fields from saved device information, looks up a matching endpoint through the device manager
 * and, if one is found, copies its properties silently, pushes the saved friendly name and
 * subscribes to the endpoint's events. Manager-level change events are filtered by BindsTo and
 * then rebind or unbind the endpoint in HandleDeviceChange. Local property changes are written out
 * to the endpoint unless _blockHardwareUpdates is set while endpoint-originated values are
 * applied, or a skip flag applies. Dispose detaches both subscriptions.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Datatypes.Utility;
using Microsoft.Extensions.Logging;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.Models.IODevices;

public abstract partial class IOAudioDevice : ObservableObject, IIOAudioDevice, IDisposable {
    /// <summary>
    /// Reads presence from the bound endpoint only, so it is false whenever no endpoint is bound,
    /// whatever DeviceState holds.
    /// </summary>
    public bool IsPresent => AudioDeviceModel?.IsPresent ?? false;
    public string DeviceId { get; private set; }
    public AudioDeviceType DeviceType { get; private set; }
    public bool IsEnabled {
        get => DeviceState != DEVICE_STATE.DEVICE_STATE_DISABLED;
        // The setter stores nothing locally; it asks the manager to change visibility, and the
        // getter only reflects that once DeviceState is updated from the endpoint.
        set {
            _audioDeviceManager.UpdateWaveDeviceVisibility(DeviceId, value);
        }
    }

    /// <summary>
    /// When true, endpoint volume and mute events are dropped, and on rebind the local volume and
    /// mute are written to the endpoint instead of read from it. The constructor forces it on for
    /// WaveSoftwareOutputDevice.
    /// </summary>
    public bool IgnoreWDMChanges { get; set; }
    /// <summary>
    /// Both skip flags suppress only writes toward the endpoint; incoming endpoint changes are
    /// governed by IgnoreWDMChanges.
    /// </summary>
    public bool SkipOutgoingWDMVolumeChanges { get; set; }
    public bool SkipOutgoingWDMMuteChanges { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsPresent))]
    [NotifyPropertyChangedFor(nameof(IsEnabled))]
    private DEVICE_STATE _deviceState = DEVICE_STATE.DEVICE_STATE_NOTPRESENT;

    /// <summary>
    /// Subscribed to in the constructor even when no endpoint is bound, so a later Added or Updated
    /// event can bind one.
    /// </summary>
    readonly IAudioDeviceManager _audioDeviceManager;
    protected readonly ILogger<IOAudioDevice> _logger;
    protected readonly IOAudioDeviceInformation DeviceInformation;

    /// <summary>
    /// Null means unbound. The generated setter calls OnAudioDeviceModelChanged, which forwards to
    /// the virtual OnAudioDeviceModelChange hook.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsPresent))]   // isPresent refers to audioDeviceModel
    protected IMMAudioDeviceModel? _audioDeviceModel;
    /// <summary>
    /// Checked by OnDeviceNameChanged, OnDeviceVolumeChanged and OnDeviceIsMutedChanged; held
    /// through BlockSignal while values that came from the endpoint are applied, so they are not
    /// written straight back.
    /// </summary>
    private bool _blockHardwareUpdates;

    [ObservableProperty] private string _name;
    [ObservableProperty] private string _friendlyName;
    [ObservableProperty] private float _volume;
    [ObservableProperty] private bool _isMuted;
    [ObservableProperty] public string? _deviceSerialKey;
    [ObservableProperty] public string? _endpointContainerId;
    [ObservableProperty] public string? _endpointInstancePath;
    [ObservableProperty] public string? _endpointStableId;
    [ObservableProperty] public string? _waveLinkDeviceId;

    [ExcludeFromCodeCoverage]
    internal IOAudioDevice() {
    }

    protected IOAudioDevice(IOAudioDeviceInformation deviceInformation,
        IAudioDeviceManager audioDeviceManager,
        ILogger<IOAudioDevice> logger) {
        // Saved information seeds every field before matching, because
        // AudioEndpointIdentity.From(this) reads these identity properties.
        DeviceId = deviceInformation.EndpointId;
        DeviceType = deviceInformation.DeviceType;
        DeviceInformation = deviceInformation;

        _name = deviceInformation.Name;
        _friendlyName = deviceInformation.FriendlyName;
        _volume = deviceInformation.Volume;
        _isMuted = deviceInformation.IsMuted;
        _waveLinkDeviceId = deviceInformation.WaveLinkDeviceId;

        _deviceSerialKey = "";
        _endpointContainerId = deviceInformation.ContainerId;
        _endpointInstancePath = deviceInformation.InstancePath;
        _endpointStableId = deviceInformation.StableId;

        _audioDeviceManager = audioDeviceManager;
        _logger = logger;

        // Runs after _audioDeviceManager and _logger are assigned, since matching uses both.
        _audioDeviceModel = GetAudioDeviceModel();
        if (_audioDeviceModel != null) {
            // notify is false, so only backing fields are written: no change notifications fire
            // and nothing is pushed back to the endpoint during construction.
            UpdateFromAudioDeviceProperties(_audioDeviceModel, false);
            ApplyFriendlyNameFromSettings(_audioDeviceModel);
            SubscribeToDeviceNotificatons();
        }
        else if (DeviceInformation.DeviceState != DEVICE_STATE.DEVICE_STATE_NOTPRESENT) {
            _deviceState = DeviceInformation.DeviceState;
        }

        if (DeviceInformation.DeviceType == AudioDeviceType.WaveSoftwareOutputDevice) {
            IgnoreWDMChanges = true;
        }

        _audioDeviceManager.AudioDeviceChange += OnAudioDeviceChange;
    }

    private IMMAudioDeviceModel? GetAudioDeviceModel() {
        var allAudioDevices = _audioDeviceManager.GetAllAudioDevices();
        return GetMatchingAudioDevice(allAudioDevices);
    }

    /// <summary>
    /// Passing a one-element list, as BindsTo does, turns this into a test of whether that single
    /// candidate matches this device on any tier.
    /// </summary>
    private IMMAudioDeviceModel? GetMatchingAudioDevice(IReadOnlyCollection<IMMAudioDeviceModel> audioDevicesToCheck) {
        // Resolve through the shared identity-match chain. Ambiguity warnings are suppressed
        // for the exact Endpoint tier and reported (with the tier) for any weaker match.
        IMMAudioDeviceModel? matchedDevice;
        AudioEndpointMatchTier? tier;
        matchedDevice = AudioEndpointIdentityMatcher.FindUniqueMatch(
            AudioEndpointIdentity.From(this), audioDevicesToCheck, AudioEndpointIdentity.From,
            out tier,
            (candidateTier, matchCount) => {
                // Ambiguity on the exact Endpoint tier is not logged; weaker tiers log a warning
                // before the matcher moves on.
                if (candidateTier == AudioEndpointMatchTier.Endpoint) {
                    return;
                }
                _logger.LogWarning(
                    "Ambiguous {Tier} match for '{FriendlyName}' ({MatchCount} candidates); trying next tier.",
                    candidateTier, FriendlyName, matchCount);
            });

        if (matchedDevice != null) {
            // A weaker-tier match is logged with both IDs because the bound endpoint's ID differs
            // from DeviceId until UpdateFromAudioDeviceProperties overwrites it.
            if (tier != AudioEndpointMatchTier.Endpoint) {
                _logger.LogDebug("Matched '{FriendlyName}' via {Tier}: {ThisEndpointId} -> {OtherEndpointId}",
                    FriendlyName, tier, DeviceId, matchedDevice.EndpointId);
            }
            return matchedDevice;
        }

        _logger.LogTrace("No matching audio device found for '{FriendlyName}'", FriendlyName);
        return null;
    }

    private bool IsExactMatch(IMMAudioDeviceModel audioDeviceModel) {
        // Ordinal string equality on the endpoint ID only; no identity tiers are consulted.
        return DeviceId == audioDeviceModel.EndpointId;
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private bool _isDisposed;
    /// <summary>
    /// Repeat calls return early; both unsubscriptions happen only on the disposing path.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
        if (_isDisposed) {
            return;
        }

        if (disposing) {
            UnsubscribeFromDeviceNotifications();
            _audioDeviceManager.AudioDeviceChange -= OnAudioDeviceChange;
        }

        _isDisposed = true;
    }

    private void OnAudioDeviceChange(object? sender,
        (IMMAudioDeviceModel audioDeviceModel, DeviceAction action) e) {
        if (BindsTo(e.audioDeviceModel, e.action)) {
            HandleDeviceChange(e.audioDeviceModel, e.action);
        }
    }

    public bool BindsTo(IMMAudioDeviceModel audioDeviceModel, DeviceAction action) {
        // Removed binds only on an exact ID, so a removal of a merely similar endpoint never
        // unbinds this device. Updated binds on an exact ID, or when unbound and the hardware
        // endpoint passes the identity match. Any other action binds if the identity match picks
        // the given model.
        return action switch {
            DeviceAction.Removed => IsExactMatch(audioDeviceModel),
            // An update binds on an exact ID, or lets an unbound hardware endpoint rebind
            // through the identity match.
            DeviceAction.Updated => IsExactMatch(audioDeviceModel) ||
                                    AudioDeviceModel == null &&
                                    audioDeviceModel.DeviceType.IsHardwareDevice() &&
                                    GetMatchingAudioDevice([audioDeviceModel]) == audioDeviceModel,
            _ => GetMatchingAudioDevice([audioDeviceModel]) == audioDeviceModel
        };
    }

    protected virtual void OnAudioDeviceModelChange(IMMAudioDeviceModel? value) {
        // Derived classes can override this method to perform custom logic when the audio device model changes.
    }

    private void HandleDeviceChange(IMMAudioDeviceModel audioDeviceModel, DeviceAction deviceAction) {
        switch (deviceAction) {
            case DeviceAction.Added:
            case DeviceAction.Updated:
                _logger.LogInformation("Audio device '{FriendlyName}' with ID '{DeviceId}' is now available.",
                    FriendlyName, audioDeviceModel.EndpointId);
                // The old endpoint is detached first because UnsubscribeFromDeviceNotifications
                // acts on whatever AudioDeviceModel currently holds; replacing it first would
                // leave handlers on the old model.
                UnsubscribeFromDeviceNotifications();

                AudioDeviceModel = audioDeviceModel;
                OnDeviceAvailable();

                // Handlers attach to the new model only after its properties have been copied in
                // OnDeviceAvailable.
                SubscribeToDeviceNotificatons();
                break;
            case DeviceAction.Removed:
                _logger.LogInformation("Audio device '{FriendlyName}' with ID '{DeviceId}' is now unavailable.",
                    FriendlyName, audioDeviceModel.EndpointId);
                UnsubscribeFromDeviceNotifications();

                // State is read from the removed model before the reference is cleared; clearing
                // it raises IsPresent, which then reports false.
                DeviceState = audioDeviceModel.DeviceState;
                AudioDeviceModel = null;
                break;
        }
    }

    private void OnDeviceAvailable() {
        var audioDeviceModel = AudioDeviceModel;
        if (audioDeviceModel == null) {
            return;
        }

        // Use block signal to avoid double updating
        using (_ = new BlockSignal(ref _blockHardwareUpdates)) {
            UpdateFromAudioDeviceProperties(audioDeviceModel, true);
        }

        ApplyFriendlyNameFromSettings(audioDeviceModel);
        // Called outside the block with the endpoint's name as old and the app's Name as new. For
        // example, endpoint "Mic (2)" and Name "Stream Mic" differ, so OnDeviceNameChanged writes
        // "Stream Mic" to the endpoint, subject to its hardware and ownership checks.
        OnNameChanged(audioDeviceModel.Name, Name); // Trigger name changed to send name back to Windows
    }

    /// <summary>
    /// Derived types can return false to stop this class from renaming the Windows endpoint, both
    /// here and in OnDeviceNameChanged.
    /// </summary>
    protected virtual bool OwnsWindowsDeviceName => true;

    private void ApplyFriendlyNameFromSettings(IMMAudioDeviceModel audioDeviceModel) {
        if (audioDeviceModel == null) {
            return;
        }

        // Applies only with a non-blank saved friendly name, a non-hardware endpoint and name
        // ownership; the adapter suffix is stripped, and nothing is written when the endpoint
        // already has that base name.
        if (string.IsNullOrWhiteSpace(DeviceInformation.FriendlyName)) {
            return;
        }
        
        if (audioDeviceModel.DeviceType.IsHardwareDevice()) {
            return;
        }
        if (!OwnsWindowsDeviceName) {
            return;
        }

        var baseName = VirtualAudioEndpointNaming.StripAdapterSuffix(DeviceInformation.FriendlyName);

        if (baseName.Equals(audioDeviceModel.Name, StringComparison.Ordinal)) {
            return;
        }

        audioDeviceModel.UpdateDeviceDescription(baseName);
        _logger.LogInformation(
            "Applied saved friendly name '{FriendlyName}' from settings to Windows device '{DeviceId}'.",
            baseName, audioDeviceModel.EndpointId);
    }

    protected virtual void UpdateFromAudioDeviceProperties(IMMAudioDeviceModel audioDeviceModel, bool notify) {
        // The notifying path goes through properties, so change hooks and observers fire;
        // IgnoreWDMChanges decides whether volume and mute flow from the endpoint or to it.
        if (notify == true) {
            if (!IgnoreWDMChanges) {
                // Update from Windows
                Volume = audioDeviceModel.MasterVolume;
                IsMuted = audioDeviceModel.Mute;
            }
            else {
                // Update to Windows
                if (!SkipOutgoingWDMVolumeChanges) {
                    // The backing fields are read here so the current local values are pushed
                    // unchanged.
                    audioDeviceModel.MasterVolume = _volume;
                }

                if (!SkipOutgoingWDMMuteChanges) {
                    audioDeviceModel.Mute = _isMuted;
                }
            }

            // A saved friendly name is never overridden by the endpoint's name here;
            // ApplyFriendlyNameFromSettings syncs it to the endpoint.
            if (string.IsNullOrWhiteSpace(DeviceInformation.FriendlyName)) {
                FriendlyName = audioDeviceModel.FriendlyName;
            }
            DeviceSerialKey = audioDeviceModel.SerialKey;
            // After a weaker-tier rebind, DeviceId becomes the new endpoint's ID, so later
            // exact-ID checks such as Removed in BindsTo use it.
            DeviceId = audioDeviceModel.EndpointId;
            EndpointContainerId = audioDeviceModel.ContainerId;
            EndpointInstancePath = audioDeviceModel.InstancePath;
            EndpointStableId = audioDeviceModel.StableId;
            DeviceType = audioDeviceModel.DeviceType;
            DeviceState = audioDeviceModel.DeviceState;

            // Seed the correlation identity from the endpoint when no saved identity exists.
            if (string.IsNullOrWhiteSpace(WaveLinkDeviceId)
                && audioDeviceModel.WaveLinkDeviceId.IsValid) {
                WaveLinkDeviceId = audioDeviceModel.WaveLinkDeviceId.Id;
            }
        }
        else {
            // The silent path writes backing fields and always reads volume and mute from the
            // endpoint, whatever IgnoreWDMChanges holds.
            _volume = audioDeviceModel.MasterVolume;
            _isMuted = audioDeviceModel.Mute;
            if (string.IsNullOrWhiteSpace(DeviceInformation.FriendlyName)) {
                _friendlyName = audioDeviceModel.FriendlyName;
            }
            _deviceSerialKey = audioDeviceModel.SerialKey;
            DeviceId = audioDeviceModel.EndpointId;
            _endpointContainerId = audioDeviceModel.ContainerId;
            _endpointInstancePath = audioDeviceModel.InstancePath;
            _endpointStableId = audioDeviceModel.StableId;
            DeviceType = audioDeviceModel.DeviceType;
            _deviceState = audioDeviceModel.DeviceState;

            if (string.IsNullOrWhiteSpace(WaveLinkDeviceId)
                && audioDeviceModel.WaveLinkDeviceId.IsValid) {
                _waveLinkDeviceId = audioDeviceModel.WaveLinkDeviceId.Id;
            }
        }
    }

    partial void OnAudioDeviceModelChanged(IMMAudioDeviceModel? value) {
        OnAudioDeviceModelChange(value);
    }

    partial void OnNameChanged(string oldValue, string newValue) {
        // Ordinal comparison, so a case-only rename still counts as a change and is forwarded.
        if (newValue.Equals(oldValue, StringComparison.Ordinal)) {
            return;
        }

        OnDeviceNameChanged(newValue);
    }

    partial void OnVolumeChanged(float oldValue, float newValue) {
        // Changes under 0.001 are treated as equal; 0.5 to 0.5004 differs by 0.0004 and is not
        // forwarded.
        if (Math.Abs(newValue - oldValue) < 0.001f) {
            return;
        }

        OnDeviceVolumeChanged(newValue);
    }

    partial void OnIsMutedChanged(bool oldValue, bool newValue) {
        if (newValue == oldValue) {
            return;
        }

        OnDeviceIsMutedChanged(newValue);
    }

    protected virtual void OnDeviceNameChanged(string newValue) {
        if (_blockHardwareUpdates) {
            return;
        }

        if (string.IsNullOrWhiteSpace(newValue)) {
            return;
        }

        var audioDeviceModel = AudioDeviceModel;
        if (audioDeviceModel == null) {
            return;
        }

        if (audioDeviceModel.DeviceType.IsHardwareDevice()) {
            return;
        }
        if (!OwnsWindowsDeviceName) {
            return;
        }

        // Writes Name rather than newValue; in both callers they hold the same string at this
        // point.
        audioDeviceModel.UpdateDeviceDescription(Name);

        _logger.LogInformation("Renamed audio device {DeviceId} to {DeviceName}.", audioDeviceModel.EndpointId, Name);
    }

    protected virtual void OnDeviceVolumeChanged(float newValue) {
        if (_blockHardwareUpdates) {
            return;
        }

        // Local volume still changes; only the write to the endpoint is skipped.
        if (SkipOutgoingWDMVolumeChanges) {
            return;
        }

        var audioDeviceModel = AudioDeviceModel;
        if (audioDeviceModel == null) {
            return;
        }

        audioDeviceModel.MasterVolume = newValue;

        _logger.LogInformation("Set volume of audio device {DeviceId} to {Volume}.", audioDeviceModel.EndpointId,
            newValue);
    }

    protected virtual void OnDeviceIsMutedChanged(bool newValue) {
        if (_blockHardwareUpdates) {
            return;
        }

        if (SkipOutgoingWDMMuteChanges) {
            return;
        }

        var audioDeviceModel = AudioDeviceModel;
        if (audioDeviceModel == null) {
            return;
        }

        audioDeviceModel.Mute = newValue;

        _logger.LogInformation("Set mute state of audio device {DeviceId} to {Mute}.", audioDeviceModel.EndpointId,
            newValue);
    }

    /// <summary>
    /// Subscribe and unsubscribe both act on the current AudioDeviceModel, so callers must
    /// unsubscribe before replacing it and subscribe after.
    /// </summary>
    private void SubscribeToDeviceNotificatons() {
        var audioDeviceModel = AudioDeviceModel;
        if (audioDeviceModel == null) {
            return;
        }

        audioDeviceModel.VolumeChanged += OnDeviceVolumeChanged;
        audioDeviceModel.MuteChanged += OnDeviceMuteChanged;
        audioDeviceModel.NameChanged += OnDeviceNameChanged;
        audioDeviceModel.StateChanged += OnDeviceStateChanged;
    }

    private void UnsubscribeFromDeviceNotifications() {
        var audioDeviceModel = AudioDeviceModel;
        if (audioDeviceModel == null) {
            return;
        }

        audioDeviceModel.VolumeChanged -= OnDeviceVolumeChanged;
        audioDeviceModel.MuteChanged -= OnDeviceMuteChanged;
        audioDeviceModel.NameChanged -= OnDeviceNameChanged;
        audioDeviceModel.StateChanged -= OnDeviceStateChanged;
    }

    /// <summary>
    /// Only hardware endpoints drive Name from Windows; other endpoints keep the app's name. The
    /// friendly name follows Windows only when no saved one exists.
    /// </summary>
    private void OnDeviceNameChanged(object? sender, EventArgs e) {
        var newAudioDeviceModel = AudioDeviceModel;
        if (newAudioDeviceModel == null) {
            // Should not happen as we unsubscribed from events before removing the device
            return;
        }

        using (_ = new BlockSignal(ref _blockHardwareUpdates)) {
            if (newAudioDeviceModel.DeviceType.IsHardwareDevice()) {
                Name = newAudioDeviceModel.Name;
            }

            if (string.IsNullOrWhiteSpace(DeviceInformation.FriendlyName)) {
                FriendlyName = newAudioDeviceModel.FriendlyName;
            }
        }
    }

    private void OnDeviceMuteChanged(object? sender, bool e) {
        // Under IgnoreWDMChanges the endpoint's mute is not adopted; the local value stays
        // authoritative.
        if (IgnoreWDMChanges) {
            return;
        }

        if (AudioDeviceModel == null) {
            // Should not happen as we unsubscribed from events before removing the device
            return;
        }

        using (_ = new BlockSignal(ref _blockHardwareUpdates)) {
            IsMuted = e;
        }
    }

    /// <summary>
    /// Endpoint volume is applied inside the block so OnDeviceVolumeChanged does not echo it back
    /// to the endpoint.
    /// </summary>
    private void OnDeviceVolumeChanged(object? sender, float e) {
        if (IgnoreWDMChanges) {
            return;
        }

        if (AudioDeviceModel == null) {
            // Should not happen as we unsubscribed from events before removing the device
            return;
        }

        using (_ = new BlockSignal(ref _blockHardwareUpdates)) {
            Volume = e;
        }
    }

    private void OnDeviceStateChanged(object? sender, EventArgs e) {
        var newAudioDeviceModel = AudioDeviceModel;
        if (newAudioDeviceModel == null) {
            // Should not happen as we unsubscribed from events before removing the device
            return;
        }

        using (_ = new BlockSignal(ref _blockHardwareUpdates)) {
            // Setting DeviceState raises IsPresent and IsEnabled notifications as well.
            DeviceState = newAudioDeviceModel.DeviceState;
        }
    }
}
