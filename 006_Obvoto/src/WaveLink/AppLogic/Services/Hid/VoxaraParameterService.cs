/*
 * Connects HID device models from a device registry to device-setting parameters. Device
 * notifications become ParameterChanged events, with volumes scaled from 0..100 to 0..1. Reads go
 * either to the device or to a per-container cache of lighting state. Most writes go into keyed
 * pending dictionaries, which one background loop drains after a short debounce. Entries whose
 * device is absent are put back and retried. The lighting cache is filled from saved settings or
 * from stabilised hardware reads, and is reconciled with the hardware on connect and when external
 * LED management ends. Each color-mode write is timestamped, so device notifications during the
 * following second are treated as echoes and ignored.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.Hid;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Obvoto.WaveLink.AppLogic.Services.Hid;

/// <summary>
/// Most per-device dictionaries are keyed by container id with a case-insensitive ordinal comparer.
/// _pendingWrites is keyed by a tuple, which uses the default ordinal, case-sensitive string
/// comparison, so container id case matters only there.
/// </summary>
internal sealed class VoxaraParameterService : IHidParameterService, IDisposable
{
    /// <summary>
    /// Source of device lookups by container id and of connect/disconnect events; every queued
    /// write looks its device up again at apply time.
    /// </summary>
    private readonly IHidDeviceRegistry _registry;
    private readonly ILogger<VoxaraParameterService> _logger;
    /// <summary>
    /// Gain lock lives only in this dictionary and is never sent to the device; a container with no
    /// entry reads as locked (true) in both GetParameter and the snapshot.
    /// </summary>
    private readonly ConcurrentDictionary<string, bool> _gainLockState = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Cached lighting state per container. The same object is mutated in place by device handlers,
    /// the worker and callers, and LoadSettings replaces the whole entry.
    /// </summary>
    private readonly ConcurrentDictionary<string, VoxaraLightingState> _lightingStates = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Last value wins per (container, parameter). A value set again before the worker drains it
    /// overwrites the older one, so only the newest value reaches the device.
    /// </summary>
    private readonly ConcurrentDictionary<(string ContainerId, string ParamName), (DeviceSettingParameter Parameter, object Value)> _pendingWrites = new();
    /// <summary>
    /// Queued multi-color effect per container, with its two extra bytes: mapped direction and
    /// inverted speed for Horizon, and 0 plus inverted speed for the other effects.
    /// </summary>
    private readonly ConcurrentDictionary<string, (VoxaraMultiColorEffect Effect, byte ExtraArg0, byte ExtraArg1)> _pendingMultiColorEffects = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Queued static-color effect. The value is the live state object, so the worker sends the
    /// colors and preset held at apply time, not at enqueue time.
    /// </summary>
    private readonly ConcurrentDictionary<string, VoxaraLightingState> _pendingStaticColorEffects = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Containers whose stored lighting must be re-sent after external LED management ends; the
    /// worker re-selects the effect and re-sends the mute-ring colors.
    /// </summary>
    private readonly ConcurrentDictionary<string, VoxaraLightingState> _pendingRestoreEffect = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Markers (the byte is always 0) meaning a hardware read of the selected effect is owed;
    /// consumed by connect, by the end of external management, by LoadSettings, or by the read
    /// itself.
    /// </summary>
    private readonly ConcurrentDictionary<string, byte> _pendingHardwareSelectedEffectRead = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Markers (value unused) that the mute-ring settings must be re-sent; the worker rebuilds the
    /// settings from the current lighting state instead of storing them here.
    /// </summary>
    private readonly ConcurrentDictionary<string, byte> _pendingTopRgbColor = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Binary wake-up signal for the worker with a maximum count of 1, so any number of
    /// SignalPending calls before the worker runs collapse into one pass that drains every queue.
    /// </summary>
    private readonly SemaphoreSlim _pendingSignal = new(0, 1);
    /// <summary>
    /// Cancelled by Dispose; it stops the worker loop and cuts short the retry delays inside
    /// ReadStableAsync.
    /// </summary>
    private readonly CancellationTokenSource _cts = new();
    /// <summary>
    /// Handle of the drain loop started by the constructor.
    /// </summary>
    private readonly Task _workerTask;

    /// <summary>
    /// Selected-effect numbers used as the SelectedEffect parameter value. ToSelectedEffect,
    /// TryGetMultiColorEffect, InferExpectedColorMode and EnqueueSelectedEffect translate them to
    /// and from device color modes and multi-color effects.
    /// </summary>
    private const int EffectHorizon = 0;
    private const int EffectWatercolor = 1;
    private const int EffectColorShift = 2;
    private const int EffectColorPulse = 3;
    private const int EffectRainbow = 4;
    private const int EffectStatic = 5;
    private const int EffectLevelMeter = 6;

    /// <summary>
    /// Raised on whichever thread saw the change: the SetParameter caller, thread-pool tasks
    /// started by device handlers, the device's own event thread, or the worker.
    /// </summary>
    public event EventHandler<HidParameterChangedEventArgs>? ParameterChanged;

    /// <summary>
    /// Hooks devices already in the registry first, then listens for later connections and
    /// disconnections, and starts the worker last, once every field is assigned.
    /// </summary>
    public VoxaraParameterService(IHidDeviceRegistry registry, ILogger<VoxaraParameterService>? logger = null)
    {
        _registry = registry;
        // Falls back to a no-op logger so logging calls never need a null check.
        _logger = logger ?? NullLogger<VoxaraParameterService>.Instance;
        foreach (var device in _registry.Devices)
            SubscribeDevice(device);
        _registry.DeviceConnected += OnDeviceConnected;
        _registry.DeviceDisconnected += OnDeviceDisconnected;
        // The token only prevents the task from starting after cancellation; the loop itself stops
        // by checking _cts.
        _workerTask = Task.Run(ProcessPendingWritesAsync, _cts.Token);
    }

    /// <summary>
    /// Subscribes the new device, starts a background task that sets up lighting state, and wakes
    /// the worker. The wake-up is needed because writes re-queued for an absent device would
    /// otherwise sit idle until the next signal.
    /// </summary>
    private void OnDeviceConnected(object? sender, IVoxaraDeviceModel device)
    {
        SubscribeDevice(device);

        // A device without a container id gets handlers but no lighting state, and every handler
        // ignores its events.
        if (device.ContainerId is not null)
        {
            var containerId = device.ContainerId;
            // Discarded task: nothing observes exceptions thrown by these device reads.
            _ = Task.Run(async () =>
            {
                // The external-management check runs only when no cached state exists yet. State
                // loaded by LoadSettings skips it and goes straight to GetOrInitStateAsync, which
                // then just returns that state.
                if (!_lightingStates.ContainsKey(containerId)
                    && await device.GetMuralsStateAsync() is true)
                {
                    // The LEDs are managed externally: record that and read the
                    // hardware selection once that control ends.
                    _lightingStates.TryAdd(containerId, new VoxaraLightingState { IsManagedByIcueMurals = true });
                    // Owes a hardware read, so when external control ends OnMuralsStateChanged
                    // reads the device instead of restoring stored settings that were never
                    // established here.
                    _pendingHardwareSelectedEffectRead.TryAdd(containerId, 0);
                    // Raised directly with true; no ParameterChanged is raised for the minimal
                    // state added just above.
                    ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId,
                        DeviceSettingParameters.Lighting.IsManagedByIcueMurals,
                        true));
                    return;
                }

                // With no cached state this reads the full lighting state from hardware with no
                // expected values; otherwise it returns the cached object untouched.
                await GetOrInitStateAsync(containerId, device).ConfigureAwait(false);

                // A hardware read was deferred until the device connected.
                if (_pendingHardwareSelectedEffectRead.TryRemove(containerId, out _))
                    await ReadAndApplyHardwareSelectedEffectAsync(containerId, device).ConfigureAwait(false);
            });
        }

        // Checks the five worker queues; _pendingHardwareSelectedEffectRead is handled by the task
        // above, not by the worker.
        if (!_pendingWrites.IsEmpty || !_pendingMultiColorEffects.IsEmpty || !_pendingStaticColorEffects.IsEmpty || !_pendingRestoreEffect.IsEmpty || !_pendingTopRgbColor.IsEmpty)
        {
            SignalPending();
        }
    }

    /// <summary>
    /// Lighting state and queued writes are kept, so they are used again after a reconnect. Only
    /// the echo timestamp is dropped, so an old write cannot mask notifications from the
    /// reconnected device.
    /// </summary>
    private void OnDeviceDisconnected(object? sender, IVoxaraDeviceModel device)
    {
        UnsubscribeDevice(device);
        if (device.ContainerId is not null)
            _colorModeWriteTicks.TryRemove(device.ContainerId, out _);
    }

    /// <summary>
    /// The same handler methods serve every device; each handler identifies its device from the
    /// sender argument.
    /// </summary>
    private void SubscribeDevice(IVoxaraDeviceModel device)
    {
        device.MicVolumeChanged         += OnMicVolumeChanged;
        device.HeadphoneVolumeChanged   += OnHeadphoneVolumeChanged;
        device.BalanceModeVolumeChanged += OnBalanceModeVolumeChanged;
        device.MicModeChanged           += OnMicModeChanged;
        device.MicMuteChanged           += OnMicMuteChanged;
        device.ColorModeChanged         += OnColorModeChanged;
        device.MultiColorEffectChanged  += OnMultiColorEffectChanged;
        device.SingleColorModeChanged   += OnSingleColorModeChanged;
        device.DisplayDirectionChanged  += OnDisplayDirectionChanged;
        device.MuralsStateChanged       += OnMuralsStateChanged;
    }

    /// <summary>
    /// Must list the same events as SubscribeDevice; a missed removal would leave a handler
    /// attached, and subscribing the same device object again would then deliver that event twice.
    /// </summary>
    private void UnsubscribeDevice(IVoxaraDeviceModel device)
    {
        device.MicVolumeChanged         -= OnMicVolumeChanged;
        device.HeadphoneVolumeChanged   -= OnHeadphoneVolumeChanged;
        device.BalanceModeVolumeChanged -= OnBalanceModeVolumeChanged;
        device.MicModeChanged           -= OnMicModeChanged;
        device.MicMuteChanged           -= OnMicMuteChanged;
        device.ColorModeChanged         -= OnColorModeChanged;
        device.MultiColorEffectChanged  -= OnMultiColorEffectChanged;
        device.SingleColorModeChanged   -= OnSingleColorModeChanged;
        device.DisplayDirectionChanged  -= OnDisplayDirectionChanged;
        device.MuralsStateChanged       -= OnMuralsStateChanged;
    }

    /// <summary>
    /// The device reports 0..100; dividing by 100 gives the 0..1 scale used by the parameters, e.g.
    /// 75 becomes 0.75. ToDeviceVolume is the reverse mapping.
    /// </summary>
    private void OnMicVolumeChanged(object? sender, byte volume)
    {
        if (sender is not IVoxaraDeviceModel device || device.ContainerId is null) return;
        ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
            device.ContainerId, DeviceSettingParameters.Input.Gain, volume / 100f));
    }

    /// <summary>
    /// Headphone volume is published as OutputVolume on the same 0..1 scale.
    /// </summary>
    private void OnHeadphoneVolumeChanged(object? sender, byte volume)
    {
        if (sender is not IVoxaraDeviceModel device || device.ContainerId is null) return;
        ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
            device.ContainerId, DeviceSettingParameters.Output.OutputVolume, volume / 100f));
    }

    /// <summary>
    /// Balance-mode volume is published as DirectMonitorVolume; SetBalanceModeVolumeAsync is its
    /// write side in ApplySetParameterAsync.
    /// </summary>
    private void OnBalanceModeVolumeChanged(object? sender, byte volume)
    {
        if (sender is not IVoxaraDeviceModel device || device.ContainerId is null) return;
        ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
            device.ContainerId, DeviceSettingParameters.Input.DirectMonitorVolume, volume / 100f));
    }

    /// <summary>
    /// Subscribed only so every device event has a handler; no parameter is raised.
    /// </summary>
    private void OnMicModeChanged(object? sender, VoxaraMicMode mode)
    {
        // Mic mode is not exposed as a device setting parameter.
    }

    /// <summary>
    /// Forwarded as is; SetParameter raises the same parameter when the mute is set from this side.
    /// </summary>
    private void OnMicMuteChanged(object? sender, bool muted)
    {
        if (sender is not IVoxaraDeviceModel device || device.ContainerId is null) return;
        ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
            device.ContainerId, DeviceSettingParameters.Input.IsMuteOn, muted));
    }

    /// <summary>
    /// The notification byte is ignored and the mode is read back from the device, so the event
    /// reflects the device's value at read time. The work runs on the thread pool.
    /// </summary>
    private void OnColorModeChanged(object? sender, byte colorModeByte)
    {
        if (sender is not IVoxaraDeviceModel device || device.ContainerId is null) return;
        var containerId = device.ContainerId;
        _ = Task.Run(async () =>
        {
            var colorMode = await device.GetColorModeAsync().ConfigureAwait(false);
            if (colorMode is null) return;
            // With no cached state the event is still raised, but nothing is stored.
            _lightingStates.TryGetValue(containerId, out var state);
            // The LEDs are managed externally; leave the state alone.
            if (state?.IsManagedByIcueMurals == true)
                return;
            // Echo of our own color-mode write.
            if (IsColorModeWriteInFlight(containerId))
                return;
            // The multi-color effect comes from the cache, else from a device read, else defaults
            // to Horizon. Example: mode MultiColor with a cached Rainbow gives EffectRainbow (4).
            var multiEffect = state?.CurrentMultiEffect
                ?? await device.GetMultiColorEffectAsync().ConfigureAwait(false)
                ?? VoxaraMultiColorEffect.Horizon;
            // Only MultiColor consults the multi-color effect: SingleColor always gives
            // EffectStatic (5) and InputClip always gives EffectLevelMeter (6).
            var selectedEffect = ToSelectedEffect(colorMode.Value, multiEffect);
            if (state is not null)
            {
                // Marks the mode as known, which OnMultiColorEffectChanged needs before it can
                // derive a selection.
                state.CurrentColorMode = colorMode.Value;
                state.HasKnownColorMode = true;
                state.SelectedEffect = selectedEffect;
            }
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
                containerId, DeviceSettingParameters.Lighting.SelectedEffect, selectedEffect));
        });
    }

    /// <summary>
    /// Stopwatch timestamp of the latest color-mode write per container; cleared on disconnect.
    /// </summary>
    private readonly ConcurrentDictionary<string, long> _colorModeWriteTicks = new(StringComparer.OrdinalIgnoreCase);
    // Notifications arriving within this window after our own color-mode
    // write are treated as its echo.
    private static readonly long ColorModeWriteSettleTicks = Stopwatch.Frequency;

    /// <summary>
    /// Called by EnqueueSelectedEffect before any write starts, and again by the worker after its
    /// SetColorModeAsync returns, which restarts the one-second window.
    /// </summary>
    private void MarkColorModeWrite(string containerId) =>
        _colorModeWriteTicks[containerId] = Stopwatch.GetTimestamp();

    /// <summary>
    /// Stopwatch.Frequency ticks make one second. With a frequency of 10,000,000, a write stamped
    /// at T makes a notification at T+4,000,000 (0.4 s) an echo, while one at T+12,000,000 is
    /// handled normally.
    /// </summary>
    private bool IsColorModeWriteInFlight(string containerId) =>
        _colorModeWriteTicks.TryGetValue(containerId, out var t)
        && Stopwatch.GetTimestamp() - t < ColorModeWriteSettleTicks;

    /// <summary>
    /// Like OnColorModeChanged, this re-reads the device. It also needs cached state with a known
    /// color mode, because the selected effect depends on both mode and effect.
    /// </summary>
    private void OnMultiColorEffectChanged(object? sender, byte multiEffectByte)
    {
        if (sender is not IVoxaraDeviceModel device || device.ContainerId is null) return;
        var containerId = device.ContainerId;
        _ = Task.Run(async () =>
        {
            var multiEffect = await device.GetMultiColorEffectAsync().ConfigureAwait(false);
            if (multiEffect is null) return;
            _lightingStates.TryGetValue(containerId, out var state);
            // Ignore while the LEDs are managed externally.
            if (state?.IsManagedByIcueMurals == true)
                return;
            // Echo of our own write.
            if (IsColorModeWriteInFlight(containerId))
                return;
            // Without a known color mode the selected effect cannot be derived.
            if (state is null || !state.HasKnownColorMode)
                return;
            // Uses the cached mode. If that is InputClip, the result stays EffectLevelMeter (6)
            // even though the effect changed; the new effect is still cached for later.
            var selectedEffect = ToSelectedEffect(state.CurrentColorMode, multiEffect.Value);
            state.CurrentMultiEffect = multiEffect.Value;
            state.SelectedEffect = selectedEffect;
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
                containerId, DeviceSettingParameters.Lighting.SelectedEffect, selectedEffect));
        });
    }

    /// <summary>
    /// The preset number is re-read from the device. There is no echo or external-management check
    /// here, so the cache and the event follow the device directly.
    /// </summary>
    private void OnSingleColorModeChanged(object? sender, byte modeNumber)
    {
        if (sender is not IVoxaraDeviceModel device || device.ContainerId is null) return;
        var containerId = device.ContainerId;
        _ = Task.Run(async () =>
        {
            var confirmed = await device.GetSingleColorModeNumberAsync().ConfigureAwait(false);
            if (confirmed is null) return;
            _lightingStates.TryGetValue(containerId, out var state);
            if (state is not null)
                state.StaticSelectedPreset = confirmed.Value;
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
                containerId, DeviceSettingParameters.Lighting.StaticSelectedPreset, (int)confirmed.Value));
        });
    }

    /// <summary>
    /// A normal orientation (true) maps to 0 and anything else to 1. GetParameter uses the same
    /// mapping, and ApplySetParameterAsync reverses it (0 means normal).
    /// </summary>
    private void OnDisplayDirectionChanged(object? sender, bool isNormal)
    {
        if (sender is not IVoxaraDeviceModel device || device.ContainerId is null) return;
        ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
            device.ContainerId, DeviceSettingParameters.Display.LcdDirection, isNormal ? 0 : 1));
    }

    /// <summary>
    /// Runs synchronously on the device's event thread. The flag is cached only when state exists,
    /// but the event is raised either way.
    /// </summary>
    private void OnMuralsStateChanged(object? sender, bool isManaged)
    {
        if (sender is not IVoxaraDeviceModel device || device.ContainerId is null) return;
        var containerId = device.ContainerId;

        // A missing state makes the later restore path impossible, so the method stops after the
        // event.
        _lightingStates.TryGetValue(containerId, out var state);
        if (state is not null)
            state.IsManagedByIcueMurals = isManaged;

        ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
            containerId, DeviceSettingParameters.Lighting.IsManagedByIcueMurals, isManaged));

        // When external control ends, read the hardware if a read is pending,
        // otherwise restore the stored lighting.
        if (isManaged || state is null)
            return;

        // An owed read wins over a restore: the hardware selection is adopted instead of sending
        // cached values that were never confirmed.
        if (_pendingHardwareSelectedEffectRead.TryRemove(containerId, out _))
        {
            _ = Task.Run(() => ReadAndApplyHardwareSelectedEffectAsync(containerId, device));
            return;
        }

        // Queues the live state object; the worker re-selects its effect and re-sends the
        // mute-ring colors from it.
        _pendingRestoreEffect[containerId] = state;
        // The LED brightness is restored along with the effect.
        if (state.LedBrightness is { } b)
            _pendingWrites[(containerId, DeviceSettingParameters.Lighting.LedBrightness.Name)] = (DeviceSettingParameters.Lighting.LedBrightness, (int)b);
        // One signal covers both queues filled above.
        SignalPending();
    }

    /// <summary>
    /// Synchronous API. Device-backed values block the caller on async reads via
    /// GetAwaiter().GetResult(); gain lock comes from memory and lighting values from the cache.
    /// Null means the device is absent, the read returned nothing, or no lighting state is cached.
    /// </summary>
    public object? GetParameter(string containerId, DeviceSettingParameter parameter)
    {
        // Returns null when the device is not connected.
        var device = _registry.FindByContainerId(containerId);
        if (device is null) return null;

        if (parameter == DeviceSettingParameters.Input.IsMuteOn)
            return device.GetMicMuteAsync().GetAwaiter().GetResult();

        if (parameter == DeviceSettingParameters.Input.Gain)
            return ToNormalized(device.GetMicVolumeAsync().GetAwaiter().GetResult());

        // Never sent to the hardware, so the stored value, or the locked default, is the only
        // source.
        if (parameter == DeviceSettingParameters.Input.IsGainLockOn)
            return _gainLockState.GetValueOrDefault(containerId, true);

        if (parameter == DeviceSettingParameters.Input.DirectMonitorVolume)
            return ToNormalized(device.GetBalanceModeVolumeAsync().GetAwaiter().GetResult());

        if (parameter == DeviceSettingParameters.Output.OutputVolume)
            return ToNormalized(device.GetHeadphoneVolumeAsync().GetAwaiter().GetResult());

        if (parameter == DeviceSettingParameters.Display.LcdDirection)
        {
            var orientation = device.GetDisplayOrientationAsync().GetAwaiter().GetResult();
            if (orientation is null) return null;
            // Returned as an int, even though the device reports a bool.
            return orientation.Value ? 0 : 1;
        }

        // Brightness is the only lighting value read live. The cached value is used only while the
        // external flag is set and a value has been cached; otherwise the hardware is read and the
        // cache refreshed.
        if (parameter == DeviceSettingParameters.Lighting.LedBrightness)
        {
            _lightingStates.TryGetValue(containerId, out var bCached);
            // While the LEDs are managed externally, report the stored brightness.
            if (bCached is { IsManagedByIcueMurals: true, LedBrightness: { } cached })
                return (int)cached;
            var brightness = device.GetLedBrightnessAsync().GetAwaiter().GetResult();
            // Keep the stored brightness in sync with the hardware.
            if (bCached is not null && brightness is not null)
                bCached.LedBrightness = brightness;
            return brightness is null ? null : (int)brightness.Value;
        }

        // All remaining parameters are answered from the cache without touching the device;
        // GetLightingParameter returns null for anything it does not know.
        if (!_lightingStates.TryGetValue(containerId, out var s))
            return null;
        return GetLightingParameter(s, parameter);
    }

    // Current values of all parameters of the device, skipping unknown ones.
    public IReadOnlyDictionary<string, object> GetDeviceParameterSnapshot(string containerId)
    {
        // An absent device yields null rather than an empty dictionary.
        var device = _registry.FindByContainerId(containerId);
        if (device is null) return null;

        var snapshot = new Dictionary<string, object>();
        // Drops nulls, so a failed device read leaves its key out of the snapshot instead of
        // storing a null value.
        void add(DeviceSettingParameter p, object v) { if (v is not null) snapshot[p.Name] = v; }

        add(DeviceSettingParameters.Input.Gain, ToNormalized(device.GetMicVolumeAsync().GetAwaiter().GetResult()));
        add(DeviceSettingParameters.Input.IsMuteOn, device.GetMicMuteAsync().GetAwaiter().GetResult());
        add(DeviceSettingParameters.Input.DirectMonitorVolume, ToNormalized(device.GetBalanceModeVolumeAsync().GetAwaiter().GetResult()));
        add(DeviceSettingParameters.Output.OutputVolume, ToNormalized(device.GetHeadphoneVolumeAsync().GetAwaiter().GetResult()));
        // Same locked-by-default rule as GetParameter.
        add(DeviceSettingParameters.Input.IsGainLockOn, _gainLockState.TryGetValue(containerId, out var gl) ? gl : true);
        var orientation = device.GetDisplayOrientationAsync().GetAwaiter().GetResult();
        // Same orientation mapping as GetParameter: normal is 0, otherwise 1, and a failed read is
        // omitted.
        add(DeviceSettingParameters.Display.LcdDirection, orientation is null ? null : (orientation.Value ? 0 : 1));
        _lightingStates.TryGetValue(containerId, out var s);
        // Same brightness rule as GetParameter: cached while externally managed, otherwise read
        // live and written back to the cache.
        if (s is { IsManagedByIcueMurals: true })
            add(DeviceSettingParameters.Lighting.LedBrightness, s.LedBrightness is { } cached ? (int)cached : null);
        else
        {
            var live = device.GetLedBrightnessAsync().GetAwaiter().GetResult();
            if (s is not null && live is not null) s.LedBrightness = live;
            add(DeviceSettingParameters.Lighting.LedBrightness, live is null ? null : (int)live.Value);
        }
        // Lighting keys appear only when state is cached; this also adds the external-management
        // flag, since it is in _lightingParameters.
        if (s is not null)
        {
            // A parameter missing from _lightingParameters never appears in snapshots, even when
            // GetLightingParameter can answer it.
            foreach (var p in _lightingParameters)
            {
                var v = GetLightingParameter(s, p);
                if (v is not null) snapshot[p.Name] = v;
            }
        }
        return snapshot;
    }

    /// <summary>
    /// Gain lock is stored at once with no event. Mute is sent at once when the device is present.
    /// Everything else, and mute for an absent device, is queued unconverted, so typed matching
    /// happens later in ApplySetParameterAsync.
    /// </summary>
    public void SetParameter(string containerId, DeviceSettingParameter parameter, object value)
    {
        if (parameter.IsMatch<bool>(DeviceSettingParameters.Input.IsGainLockOn, value, out var gainLockOn))
        {
            _gainLockState[containerId] = gainLockOn;
            return;
        }

        if (parameter.IsMatch<bool>(DeviceSettingParameters.Input.IsMuteOn, value, out var muted))
        {
            var dev = _registry.FindByContainerId(containerId);
            if (dev is not null)
            {
                // The write is not awaited, and the event is raised before it completes; a failed
                // write is not observed here.
                _ = dev.SetMicMuteAsync(muted);
                ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, parameter, muted));
            }
            else
            {
                // With no device, the mute is queued like any other write; the worker keeps
                // putting it back until the device connects.
                _pendingWrites[(containerId, parameter.Name)] = (parameter, value);
                SignalPending();
            }
            return;
        }

        // Volumes, display, brightness and every lighting parameter go through the worker, so a
        // burst of changes to one parameter collapses to its last value.
        _pendingWrites[(containerId, parameter.Name)] = (parameter, value);
        SignalPending();
    }

    /// <summary>
    /// Wakes the worker at most once. The count check avoids an exception in the common case where
    /// a wake-up is already pending.
    /// </summary>
    private void SignalPending()
    {
        if (_pendingSignal.CurrentCount != 0)
            return;

        // Another thread can release between the check and this call, so a full count is ignored.
        try { _pendingSignal.Release(); }
        catch (SemaphoreFullException) { }
    }

    /// <summary>
    /// The single consumer of every pending queue. Each pass waits for the signal, then 50 ms, then
    /// drains plain writes, restores, multi-color effects, static effects and mute-ring colors in
    /// that order, and re-signals if anything is left.
    /// </summary>
    private async Task ProcessPendingWritesAsync()
    {
        while (!_cts.IsCancellationRequested)
        {
            try
            {
                await _pendingSignal.WaitAsync(_cts.Token);
                // Debounce: writes arriving during these 50 ms join the same pass. For example,
                // ten gain values sent within 40 ms produce one device write with the last value.
                await Task.Delay(50, _cts.Token);

                // Works on a copy of the keys, so writes added during the pass are not iterated
                // now; the check at the end of the pass picks them up.
                var keys = new List<(string, string)>(_pendingWrites.Keys);
                foreach (var key in keys)
                {
                    // Removed before applying, so a newer value set while this one is being sent
                    // becomes a new entry and goes out on the next pass.
                    if (_pendingWrites.TryRemove(key, out var entry))
                    {
                        var device = _registry.FindByContainerId(key.Item1);
                        if (device is null)
                        {
                            // TryAdd rather than an overwrite, so a newer value queued meanwhile
                            // is not replaced by this older one.
                            _pendingWrites.TryAdd(key, entry);
                            continue;
                        }
                        try
                        {
                            // Any failure other than cancellation is swallowed and that entry is
                            // dropped, not retried.
                            await ApplySetParameterAsync(key.Item1, entry.Parameter, entry.Value);
                        }
                        catch (OperationCanceledException)
                        {
                            // Passed up to the outer catch, which ends the loop.
                            throw;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // Restores run before the effect loops. EnqueueSelectedEffect fills
                // _pendingMultiColorEffects or _pendingStaticColorEffects, and the loops below
                // take their key snapshots afterwards, so the restored effect is applied in this
                // same pass.
                var restoreKeys = new List<string>(_pendingRestoreEffect.Keys);
                foreach (var key in restoreKeys)
                {
                    if (_pendingRestoreEffect.TryRemove(key, out var state))
                    {
                        var device = _registry.FindByContainerId(key);
                        if (device is null)
                        {
                            _pendingRestoreEffect.TryAdd(key, state);
                            continue;
                        }
                        try
                        {
                            // For clipped effects and the level meter, EnqueueSelectedEffect
                            // writes the color mode directly without awaiting it, so only the
                            // mute-ring call here is awaited.
                            EnqueueSelectedEffect(key, state, device);
                            // This call shares the catch below with the effect restore.
                            await device.SetTopRgbColorAsync(BuildTopRgbColorSettings(state)).ConfigureAwait(false);
                        }
                        catch (OperationCanceledException)
                        {
                            throw;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // Each multi-color apply waits about 200 ms in fixed delays, and devices are
                // handled one after another.
                var fxKeys = new List<string>(_pendingMultiColorEffects.Keys);
                foreach (var key in fxKeys)
                {
                    if (_pendingMultiColorEffects.TryRemove(key, out var fx))
                    {
                        var device = _registry.FindByContainerId(key);
                        if (device is null)
                        {
                            _pendingMultiColorEffects.TryAdd(key, fx);
                            continue;
                        }
                        try
                        {
                            // Only this worker consumes the queue, which keeps the mode, effect
                            // and extra-data writes for one device from interleaving with another
                            // apply to the same device.
                            await ApplyMultiColorEffectAsync(key, device, fx.Effect, fx.ExtraArg0, fx.ExtraArg1);
                        }
                        catch (OperationCanceledException)
                        {
                            throw;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // The queued state object supplies the colors and preset as they are now,
                // including edits made after it was queued.
                var staticKeys = new List<string>(_pendingStaticColorEffects.Keys);
                foreach (var key in staticKeys)
                {
                    if (_pendingStaticColorEffects.TryRemove(key, out var s))
                    {
                        var device = _registry.FindByContainerId(key);
                        if (device is null)
                        {
                            _pendingStaticColorEffects.TryAdd(key, s);
                            continue;
                        }
                        try
                        {
                            // Like the multi-color apply, this writes the mode first and the
                            // settings after a fixed delay, all awaited.
                            await ApplyStaticColorEffectAsync(key, device, s);
                        }
                        catch (OperationCanceledException)
                        {
                            throw;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // The marker's value is ignored; the settings are rebuilt from the current
                // lighting state, so several ring edits collapse into one write.
                var topRgbKeys = new List<string>(_pendingTopRgbColor.Keys);
                foreach (var key in topRgbKeys)
                {
                    if (_pendingTopRgbColor.TryRemove(key, out _))
                    {
                        var device = _registry.FindByContainerId(key);
                        if (device is null)
                        {
                            // Put back with the same placeholder value, so the device gets the
                            // ring colors once it connects.
                            _pendingTopRgbColor.TryAdd(key, 0);
                            continue;
                        }
                        // Without cached state there is nothing to build from; the marker has
                        // already been removed and is not put back.
                        if (!_lightingStates.TryGetValue(key, out var state))
                            continue;
                        try
                        {
                            await device.SetTopRgbColorAsync(BuildTopRgbColorSettings(state)).ConfigureAwait(false);
                        }
                        catch (OperationCanceledException)
                        {
                            throw;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // Re-signals when anything remains, such as entries re-queued for an absent device
                // or entries added during the pass. An absent device's entries are therefore
                // retried about every 50 ms until it connects.
                if (!_pendingWrites.IsEmpty || !_pendingMultiColorEffects.IsEmpty || !_pendingStaticColorEffects.IsEmpty || !_pendingRestoreEffect.IsEmpty || !_pendingTopRgbColor.IsEmpty)
                {
                    SignalPending();
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation from Dispose, during the wait, the delay or a rethrown apply, ends
                // the loop.
                break;
            }
        }
    }

    /// <summary>
    /// Applies one queued write. The three volumes are sent without awaiting and raise their event
    /// at once. Display direction and brightness are awaited before their event. Anything else is
    /// treated as a lighting parameter.
    /// </summary>
    private async Task ApplySetParameterAsync(string containerId, DeviceSettingParameter parameter, object value)
    {
        var device = _registry.FindByContainerId(containerId);
        if (device is null) return;

        if (parameter.IsMatch<float>(DeviceSettingParameters.Input.Gain, value, out var gain))
        {
            // Converts the 0..1 value with ToDeviceVolume; the event carries the unscaled float.
            _ = device.SetMicVolumeAsync(ToDeviceVolume(gain));
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, parameter, gain));
        }
        else if (parameter.IsMatch<float>(DeviceSettingParameters.Input.DirectMonitorVolume, value, out var monitor))
        {
            _ = device.SetBalanceModeVolumeAsync(ToDeviceVolume(monitor));
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, parameter, monitor));
        }
        else if (parameter.IsMatch<float>(DeviceSettingParameters.Output.OutputVolume, value, out var output))
        {
            _ = device.SetHeadphoneVolumeAsync(ToDeviceVolume(output));
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, parameter, output));
        }
        else if (parameter.IsMatch(DeviceSettingParameters.Display.LcdDirection, value, out int lcdDir))
        {
            // 0 selects normal orientation, and any other integer selects the other one.
            await device.SetDisplayOrientationAsync(lcdDir == 0);
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, parameter, lcdDir));
        }
        else if (parameter.IsMatch(DeviceSettingParameters.Lighting.LedBrightness, value, out int brightness))
        {
            // The int is narrowed unchecked: values outside 0..255 wrap, so 300 becomes 44. The
            // cache is updated only after the write succeeds.
            await device.SetLedBrightnessAsync((byte)brightness);
            if (_lightingStates.TryGetValue(containerId, out var cached))
                cached.LedBrightness = (byte)brightness;
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, parameter, brightness));
        }
        else
        {
            // Ensures lighting state exists, reading the hardware if needed, before it is changed.
            // The event echoes the given value even when no lighting branch matched it.
            var s = await GetOrInitStateAsync(containerId, device).ConfigureAwait(false);
            await SetLightingParameterAsync(containerId, s, device, parameter, value);
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, parameter, value));
        }
    }

    /// <summary>
    /// Applies persisted settings for one container. Device parameters go through SetParameter, and
    /// so are queued or stored. Lighting values are collected into a new state, which replaces the
    /// cached one only if at least one lighting key parsed. Keys are compared with ordinal,
    /// case-sensitive equality.
    /// </summary>
    public void LoadSettings(string containerId, DeviceParameterSettings settings)
    {
        var s = new VoxaraLightingState();
        var hasAny = false;

        foreach (var (key, value) in settings.Parameter)
        {
            // Only JsonElement values are read; any other object type is skipped.
            if (value is not System.Text.Json.JsonElement e) continue;

            // Booleans are accepted only as JSON true or false; a quoted string such as "true"
            // falls through every check and is ignored.
            if (key == DeviceSettingParameters.Input.IsMuteOn.Name
                && (e.ValueKind == System.Text.Json.JsonValueKind.True || e.ValueKind == System.Text.Json.JsonValueKind.False))
            { SetParameter(containerId, DeviceSettingParameters.Input.IsMuteOn, e.GetBoolean()); continue; }
            // TryGetSingle fails for non-numeric JSON, and the key is then ignored; numbers go
            // through SetParameter as floats on the 0..1 scale.
            if (key == DeviceSettingParameters.Input.Gain.Name && e.TryGetSingle(out var g))
            { SetParameter(containerId, DeviceSettingParameters.Input.Gain, g); continue; }
            if (key == DeviceSettingParameters.Input.DirectMonitorVolume.Name && e.TryGetSingle(out var dm))
            { SetParameter(containerId, DeviceSettingParameters.Input.DirectMonitorVolume, dm); continue; }
            if (key == DeviceSettingParameters.Output.OutputVolume.Name && e.TryGetSingle(out var ov))
            { SetParameter(containerId, DeviceSettingParameters.Output.OutputVolume, ov); continue; }
            if (key == DeviceSettingParameters.Input.IsGainLockOn.Name
                && (e.ValueKind == System.Text.Json.JsonValueKind.True || e.ValueKind == System.Text.Json.JsonValueKind.False))
            { SetParameter(containerId, DeviceSettingParameters.Input.IsGainLockOn, e.GetBoolean()); continue; }
            // Queued as an int, matching the int the display branch of ApplySetParameterAsync
            // expects.
            if (key == DeviceSettingParameters.Display.LcdDirection.Name && e.TryGetInt32(out var ld))
            { SetParameter(containerId, DeviceSettingParameters.Display.LcdDirection, ld); continue; }

            // Lighting state
            if (key == DeviceSettingParameters.Lighting.SelectedEffect.Name && e.TryGetInt32(out var sel))
            { s.SelectedEffect = sel; s.HasKnownSelectedEffect = true; hasAny = true; continue; }
            // Speeds and directions are stored as given. InvertSpeed clamps them to 0..2 and
            // MapDirection shifts them only when they are sent.
            if (key == DeviceSettingParameters.Lighting.HorizonSpeed.Name && e.TryGetInt32(out var hs))
            { s.HorizonSpeed = hs; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.HorizonDirection.Name && e.TryGetInt32(out var hd))
            { s.HorizonDirection = hd; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.IsHorizonClippingModeOn.Name
                && (e.ValueKind == System.Text.Json.JsonValueKind.True || e.ValueKind == System.Text.Json.JsonValueKind.False))
            { s.IsHorizonClippingModeOn = e.GetBoolean(); hasAny = true; continue; }
            // Channel values are narrowed unchecked to a byte, so 256 becomes 0 and -1 becomes
            // 255.
            if (key == DeviceSettingParameters.Lighting.WatercolorColor1R.Name && e.TryGetInt32(out var wc1r))
            { s.WcColor1R = (byte)wc1r; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.WatercolorColor1G.Name && e.TryGetInt32(out var wc1g))
            { s.WcColor1G = (byte)wc1g; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.WatercolorColor1B.Name && e.TryGetInt32(out var wc1b))
            { s.WcColor1B = (byte)wc1b; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.WatercolorColor2R.Name && e.TryGetInt32(out var wc2r))
            { s.WcColor2R = (byte)wc2r; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.WatercolorColor2G.Name && e.TryGetInt32(out var wc2g))
            { s.WcColor2G = (byte)wc2g; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.WatercolorColor2B.Name && e.TryGetInt32(out var wc2b))
            { s.WcColor2B = (byte)wc2b; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.WatercolorOverlayColorMode.Name && e.TryGetInt32(out var wcmode))
            { s.WcOverlayColorMode = wcmode; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.WatercolorSpeed.Name && e.TryGetInt32(out var wcsp))
            { s.WcSpeed = wcsp; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.IsWatercolorClippingModeOn.Name
                && (e.ValueKind == System.Text.Json.JsonValueKind.True || e.ValueKind == System.Text.Json.JsonValueKind.False))
            { s.IsWatercolorClippingModeOn = e.GetBoolean(); hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorShiftColorMode.Name && e.TryGetInt32(out var csm))
            { s.CsColorMode = csm; hasAny = true; continue; }
            // Each channel key replaces one channel and keeps the other two, so the R, G and B
            // keys can arrive in any order.
            if (key == DeviceSettingParameters.Lighting.ColorShiftColor1R.Name && e.TryGetInt32(out var cs1r))
            { s.CsColor1 = s.CsColor1 with { R = (byte)cs1r }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorShiftColor1G.Name && e.TryGetInt32(out var cs1g))
            { s.CsColor1 = s.CsColor1 with { G = (byte)cs1g }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorShiftColor1B.Name && e.TryGetInt32(out var cs1b))
            { s.CsColor1 = s.CsColor1 with { B = (byte)cs1b }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorShiftColor2R.Name && e.TryGetInt32(out var cs2r))
            { s.CsColor2 = s.CsColor2 with { R = (byte)cs2r }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorShiftColor2G.Name && e.TryGetInt32(out var cs2g))
            { s.CsColor2 = s.CsColor2 with { G = (byte)cs2g }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorShiftColor2B.Name && e.TryGetInt32(out var cs2b))
            { s.CsColor2 = s.CsColor2 with { B = (byte)cs2b }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorShiftSpeed.Name && e.TryGetInt32(out var css))
            { s.CsSpeed = css; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.IsColorShiftClippingModeOn.Name
                && (e.ValueKind == System.Text.Json.JsonValueKind.True || e.ValueKind == System.Text.Json.JsonValueKind.False))
            { s.IsColorShiftClippingModeOn = e.GetBoolean(); hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorPulseColorMode.Name && e.TryGetInt32(out var cpm))
            { s.CpColorMode = cpm; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorPulseColor1R.Name && e.TryGetInt32(out var cp1r))
            { s.CpColor1 = s.CpColor1 with { R = (byte)cp1r }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorPulseColor1G.Name && e.TryGetInt32(out var cp1g))
            { s.CpColor1 = s.CpColor1 with { G = (byte)cp1g }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorPulseColor1B.Name && e.TryGetInt32(out var cp1b))
            { s.CpColor1 = s.CpColor1 with { B = (byte)cp1b }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorPulseColor2R.Name && e.TryGetInt32(out var cp2r))
            { s.CpColor2 = s.CpColor2 with { R = (byte)cp2r }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorPulseColor2G.Name && e.TryGetInt32(out var cp2g))
            { s.CpColor2 = s.CpColor2 with { G = (byte)cp2g }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorPulseColor2B.Name && e.TryGetInt32(out var cp2b))
            { s.CpColor2 = s.CpColor2 with { B = (byte)cp2b }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.ColorPulseSpeed.Name && e.TryGetInt32(out var cps))
            { s.CpSpeed = cps; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.IsColorPulseClippingModeOn.Name
                && (e.ValueKind == System.Text.Json.JsonValueKind.True || e.ValueKind == System.Text.Json.JsonValueKind.False))
            { s.IsColorPulseClippingModeOn = e.GetBoolean(); hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.RainbowSpeed.Name && e.TryGetInt32(out var rs))
            { s.RainbowSpeed = rs; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.IsRainbowClippingModeOn.Name
                && (e.ValueKind == System.Text.Json.JsonValueKind.True || e.ValueKind == System.Text.Json.JsonValueKind.False))
            { s.IsRainbowClippingModeOn = e.GetBoolean(); hasAny = true; continue; }
            // The preset is stored unclamped; it is clamped to 0..5 only when sent to the device.
            if (key == DeviceSettingParameters.Lighting.StaticSelectedPreset.Name && e.TryGetInt32(out var ssp))
            { s.StaticSelectedPreset = ssp; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor1R.Name && e.TryGetInt32(out var sc1r))
            { s.StaticColor1 = s.StaticColor1 with { R = (byte)sc1r }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor1G.Name && e.TryGetInt32(out var sc1g))
            { s.StaticColor1 = s.StaticColor1 with { G = (byte)sc1g }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor1B.Name && e.TryGetInt32(out var sc1b))
            { s.StaticColor1 = s.StaticColor1 with { B = (byte)sc1b }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor2R.Name && e.TryGetInt32(out var sc2r))
            { s.StaticColor2 = s.StaticColor2 with { R = (byte)sc2r }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor2G.Name && e.TryGetInt32(out var sc2g))
            { s.StaticColor2 = s.StaticColor2 with { G = (byte)sc2g }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor2B.Name && e.TryGetInt32(out var sc2b))
            { s.StaticColor2 = s.StaticColor2 with { B = (byte)sc2b }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor3R.Name && e.TryGetInt32(out var sc3r))
            { s.StaticColor3 = s.StaticColor3 with { R = (byte)sc3r }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor3G.Name && e.TryGetInt32(out var sc3g))
            { s.StaticColor3 = s.StaticColor3 with { G = (byte)sc3g }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor3B.Name && e.TryGetInt32(out var sc3b))
            { s.StaticColor3 = s.StaticColor3 with { B = (byte)sc3b }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor4R.Name && e.TryGetInt32(out var sc4r))
            { s.StaticColor4 = s.StaticColor4 with { R = (byte)sc4r }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor4G.Name && e.TryGetInt32(out var sc4g))
            { s.StaticColor4 = s.StaticColor4 with { G = (byte)sc4g }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor4B.Name && e.TryGetInt32(out var sc4b))
            { s.StaticColor4 = s.StaticColor4 with { B = (byte)sc4b }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor5R.Name && e.TryGetInt32(out var sc5r))
            { s.StaticColor5 = s.StaticColor5 with { R = (byte)sc5r }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor5G.Name && e.TryGetInt32(out var sc5g))
            { s.StaticColor5 = s.StaticColor5 with { G = (byte)sc5g }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor5B.Name && e.TryGetInt32(out var sc5b))
            { s.StaticColor5 = s.StaticColor5 with { B = (byte)sc5b }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor6R.Name && e.TryGetInt32(out var sc6r))
            { s.StaticColor6 = s.StaticColor6 with { R = (byte)sc6r }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor6G.Name && e.TryGetInt32(out var sc6g))
            { s.StaticColor6 = s.StaticColor6 with { G = (byte)sc6g }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.StaticColor6B.Name && e.TryGetInt32(out var sc6b))
            { s.StaticColor6 = s.StaticColor6 with { B = (byte)sc6b }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.IsStaticClippingModeOn.Name
                && (e.ValueKind == System.Text.Json.JsonValueKind.True || e.ValueKind == System.Text.Json.JsonValueKind.False))
            { s.IsStaticClippingModeOn = e.GetBoolean(); hasAny = true; continue; }
            // Mute-ring values are only stored here; they reach the device through a restore or a
            // later SetParameter.
            if (key == DeviceSettingParameters.Lighting.IsMuteIndicatorOn.Name
                && (e.ValueKind == System.Text.Json.JsonValueKind.True || e.ValueKind == System.Text.Json.JsonValueKind.False))
            { s.IsMuteIndicatorOn = e.GetBoolean(); hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.MuteRingColorR.Name && e.TryGetInt32(out var mrcr))
            { s.MuteRingColor = s.MuteRingColor with { R = (byte)mrcr }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.MuteRingColorG.Name && e.TryGetInt32(out var mrcg))
            { s.MuteRingColor = s.MuteRingColor with { G = (byte)mrcg }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.MuteRingColorB.Name && e.TryGetInt32(out var mrcb))
            { s.MuteRingColor = s.MuteRingColor with { B = (byte)mrcb }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.UnmuteRingColorR.Name && e.TryGetInt32(out var urcr))
            { s.UnmuteRingColor = s.UnmuteRingColor with { R = (byte)urcr }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.UnmuteRingColorG.Name && e.TryGetInt32(out var urcg))
            { s.UnmuteRingColor = s.UnmuteRingColor with { G = (byte)urcg }; hasAny = true; continue; }
            if (key == DeviceSettingParameters.Lighting.UnmuteRingColorB.Name && e.TryGetInt32(out var urcb))
            { s.UnmuteRingColor = s.UnmuteRingColor with { B = (byte)urcb }; hasAny = true; continue; }
        }

        // With no lighting keys, any cached state, including one read from hardware, is left
        // untouched.
        if (hasAny)
        {
            // Replaces the whole entry. Fields absent from the settings take the class defaults:
            // brightness null, external flag false, color mode unknown, and the default mute and
            // unmute colors.
            _lightingStates[containerId] = s;

            // Read the hardware selection now if the device is present,
            // otherwise once it connects.
            _pendingHardwareSelectedEffectRead.TryAdd(containerId, 0);
            // Adds the marker and then tries to take it back. If the device is present, the read
            // is scheduled now. If it is absent, the marker waits for OnDeviceConnected. If
            // another thread took the marker first, no second read is started.
            var device = _registry.FindByContainerId(containerId);
            if (device is not null && _pendingHardwareSelectedEffectRead.TryRemove(containerId, out _))
                _ = Task.Run(() => ReadAndApplyHardwareSelectedEffectAsync(containerId, device));
        }
    }

    /// <summary>
    /// Byte channels are boxed as int, so consumers see one numeric type per parameter. Returns
    /// null for parameters that are not lighting parameters, and GetParameter passes that null on.
    /// </summary>
    private static object? GetLightingParameter(VoxaraLightingState s, DeviceSettingParameter p)
    {
        if (p == DeviceSettingParameters.Lighting.SelectedEffect) return s.SelectedEffect;
        if (p == DeviceSettingParameters.Lighting.HorizonSpeed) return s.HorizonSpeed;
        if (p == DeviceSettingParameters.Lighting.HorizonDirection) return s.HorizonDirection;
        if (p == DeviceSettingParameters.Lighting.IsHorizonClippingModeOn) return s.IsHorizonClippingModeOn;
        if (p == DeviceSettingParameters.Lighting.WatercolorColor1R) return (int)s.WcColor1R;
        if (p == DeviceSettingParameters.Lighting.WatercolorColor1G) return (int)s.WcColor1G;
        if (p == DeviceSettingParameters.Lighting.WatercolorColor1B) return (int)s.WcColor1B;
        if (p == DeviceSettingParameters.Lighting.WatercolorColor2R) return (int)s.WcColor2R;
        if (p == DeviceSettingParameters.Lighting.WatercolorColor2G) return (int)s.WcColor2G;
        if (p == DeviceSettingParameters.Lighting.WatercolorColor2B) return (int)s.WcColor2B;
        if (p == DeviceSettingParameters.Lighting.WatercolorOverlayColorMode) return s.WcOverlayColorMode;
        if (p == DeviceSettingParameters.Lighting.WatercolorSpeed) return s.WcSpeed;
        if (p == DeviceSettingParameters.Lighting.IsWatercolorClippingModeOn) return s.IsWatercolorClippingModeOn;
        if (p == DeviceSettingParameters.Lighting.ColorShiftColorMode) return s.CsColorMode;
        if (p == DeviceSettingParameters.Lighting.ColorShiftColor1R) return (int)s.CsColor1.R;
        if (p == DeviceSettingParameters.Lighting.ColorShiftColor1G) return (int)s.CsColor1.G;
        if (p == DeviceSettingParameters.Lighting.ColorShiftColor1B) return (int)s.CsColor1.B;
        if (p == DeviceSettingParameters.Lighting.ColorShiftColor2R) return (int)s.CsColor2.R;
        if (p == DeviceSettingParameters.Lighting.ColorShiftColor2G) return (int)s.CsColor2.G;
        if (p == DeviceSettingParameters.Lighting.ColorShiftColor2B) return (int)s.CsColor2.B;
        if (p == DeviceSettingParameters.Lighting.ColorShiftSpeed) return s.CsSpeed;
        if (p == DeviceSettingParameters.Lighting.IsColorShiftClippingModeOn) return s.IsColorShiftClippingModeOn;
        if (p == DeviceSettingParameters.Lighting.ColorPulseColorMode) return s.CpColorMode;
        if (p == DeviceSettingParameters.Lighting.ColorPulseColor1R) return (int)s.CpColor1.R;
        if (p == DeviceSettingParameters.Lighting.ColorPulseColor1G) return (int)s.CpColor1.G;
        if (p == DeviceSettingParameters.Lighting.ColorPulseColor1B) return (int)s.CpColor1.B;
        if (p == DeviceSettingParameters.Lighting.ColorPulseColor2R) return (int)s.CpColor2.R;
        if (p == DeviceSettingParameters.Lighting.ColorPulseColor2G) return (int)s.CpColor2.G;
        if (p == DeviceSettingParameters.Lighting.ColorPulseColor2B) return (int)s.CpColor2.B;
        if (p == DeviceSettingParameters.Lighting.ColorPulseSpeed) return s.CpSpeed;
        if (p == DeviceSettingParameters.Lighting.IsColorPulseClippingModeOn) return s.IsColorPulseClippingModeOn;
        if (p == DeviceSettingParameters.Lighting.RainbowSpeed) return s.RainbowSpeed;
        if (p == DeviceSettingParameters.Lighting.IsRainbowClippingModeOn) return s.IsRainbowClippingModeOn;
        if (p == DeviceSettingParameters.Lighting.StaticSelectedPreset) return s.StaticSelectedPreset;
        if (p == DeviceSettingParameters.Lighting.StaticColor1R) return (int)s.StaticColor1.R;
        if (p == DeviceSettingParameters.Lighting.StaticColor1G) return (int)s.StaticColor1.G;
        if (p == DeviceSettingParameters.Lighting.StaticColor1B) return (int)s.StaticColor1.B;
        if (p == DeviceSettingParameters.Lighting.StaticColor2R) return (int)s.StaticColor2.R;
        if (p == DeviceSettingParameters.Lighting.StaticColor2G) return (int)s.StaticColor2.G;
        if (p == DeviceSettingParameters.Lighting.StaticColor2B) return (int)s.StaticColor2.B;
        if (p == DeviceSettingParameters.Lighting.StaticColor3R) return (int)s.StaticColor3.R;
        if (p == DeviceSettingParameters.Lighting.StaticColor3G) return (int)s.StaticColor3.G;
        if (p == DeviceSettingParameters.Lighting.StaticColor3B) return (int)s.StaticColor3.B;
        if (p == DeviceSettingParameters.Lighting.StaticColor4R) return (int)s.StaticColor4.R;
        if (p == DeviceSettingParameters.Lighting.StaticColor4G) return (int)s.StaticColor4.G;
        if (p == DeviceSettingParameters.Lighting.StaticColor4B) return (int)s.StaticColor4.B;
        if (p == DeviceSettingParameters.Lighting.StaticColor5R) return (int)s.StaticColor5.R;
        if (p == DeviceSettingParameters.Lighting.StaticColor5G) return (int)s.StaticColor5.G;
        if (p == DeviceSettingParameters.Lighting.StaticColor5B) return (int)s.StaticColor5.B;
        if (p == DeviceSettingParameters.Lighting.StaticColor6R) return (int)s.StaticColor6.R;
        if (p == DeviceSettingParameters.Lighting.StaticColor6G) return (int)s.StaticColor6.G;
        if (p == DeviceSettingParameters.Lighting.StaticColor6B) return (int)s.StaticColor6.B;
        if (p == DeviceSettingParameters.Lighting.IsStaticClippingModeOn) return s.IsStaticClippingModeOn;
        if (p == DeviceSettingParameters.Lighting.IsManagedByIcueMurals) return s.IsManagedByIcueMurals;
        if (p == DeviceSettingParameters.Lighting.IsMuteIndicatorOn) return s.IsMuteIndicatorOn;
        if (p == DeviceSettingParameters.Lighting.MuteRingColorR) return (int)s.MuteRingColor.R;
        if (p == DeviceSettingParameters.Lighting.MuteRingColorG) return (int)s.MuteRingColor.G;
        if (p == DeviceSettingParameters.Lighting.MuteRingColorB) return (int)s.MuteRingColor.B;
        if (p == DeviceSettingParameters.Lighting.UnmuteRingColorR) return (int)s.UnmuteRingColor.R;
        if (p == DeviceSettingParameters.Lighting.UnmuteRingColorG) return (int)s.UnmuteRingColor.G;
        if (p == DeviceSettingParameters.Lighting.UnmuteRingColorB) return (int)s.UnmuteRingColor.B;
        return null;
    }

    /// <summary>
    /// Runs synchronously, despite its async signature. It updates one field and sends only the
    /// affected sub-setting, without awaiting. Speed, direction and clipping changes reach the
    /// device only while their effect is selected. Color changes are sent whatever effect is
    /// selected.
    /// </summary>
    private async Task SetLightingParameterAsync(
        string containerId,
        VoxaraLightingState s,
        IVoxaraDeviceModel device,
        DeviceSettingParameter parameter,
        object value)
    {
        await Task.CompletedTask;

        // Marks the selection as known, which later lets ReadAndApplyHardwareSelectedEffectAsync
        // pass expected values to the stabilised reads.
        if (parameter.IsMatch(DeviceSettingParameters.Lighting.SelectedEffect, value, out int sel))
        { s.SelectedEffect = sel; s.HasKnownSelectedEffect = true; EnqueueSelectedEffect(containerId, s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.HorizonSpeed, value, out var hs))
        {
            s.HorizonSpeed = hs;
            // Example: speed 0 and direction 1 send extra data (3, 2). The direction goes through
            // MapDirection and the speed through InvertSpeed.
            if (s.SelectedEffect == EffectHorizon)
                _ = device.SetExtraColorDataAsync(new VoxaraExtraColorData(
                    MapDirection(s.HorizonDirection), InvertSpeed(hs)));
            return;
        }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.HorizonDirection, value, out var hd))
        {
            s.HorizonDirection = hd;
            // Direction is only part of Horizon's extra data; the other effects always send 0 in
            // that byte.
            if (s.SelectedEffect == EffectHorizon)
                _ = device.SetExtraColorDataAsync(new VoxaraExtraColorData(MapDirection(hd), InvertSpeed(s.HorizonSpeed)));
            return;
        }

        if (parameter.IsMatch<bool>(DeviceSettingParameters.Lighting.IsHorizonClippingModeOn, value, out var hcm))
        {
            s.IsHorizonClippingModeOn = hcm;
            // Clipping changes the device color mode, so the whole effect is enqueued again rather
            // than just one setting.
            if (s.SelectedEffect == EffectHorizon)
                EnqueueSelectedEffect(containerId, s, device);
            return;
        }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.WatercolorColor1R, value, out var wc1r))
        { s.WcColor1R = (byte)wc1r; ApplyWatercolor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.WatercolorColor1G, value, out var wc1g))
        { s.WcColor1G = (byte)wc1g; ApplyWatercolor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.WatercolorColor1B, value, out var wc1b))
        { s.WcColor1B = (byte)wc1b; ApplyWatercolor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.WatercolorColor2R, value, out var wc2r))
        { s.WcColor2R = (byte)wc2r; ApplyWatercolor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.WatercolorColor2G, value, out var wc2g))
        { s.WcColor2G = (byte)wc2g; ApplyWatercolor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.WatercolorColor2B, value, out var wc2b))
        { s.WcColor2B = (byte)wc2b; ApplyWatercolor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.WatercolorOverlayColorMode, value, out var wcmode))
        { s.WcOverlayColorMode = wcmode; ApplyWatercolor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.WatercolorSpeed, value, out var wcsp))
        {
            s.WcSpeed = wcsp;
            // Non-Horizon effects send 0 as the first extra byte, with the inverted speed as the
            // second.
            if (s.SelectedEffect == EffectWatercolor)
                _ = device.SetExtraColorDataAsync(new VoxaraExtraColorData(0, InvertSpeed(wcsp)));
            return;
        }

        if (parameter.IsMatch<bool>(DeviceSettingParameters.Lighting.IsWatercolorClippingModeOn, value, out var wcm))
        {
            s.IsWatercolorClippingModeOn = wcm;
            if (s.SelectedEffect == EffectWatercolor)
                EnqueueSelectedEffect(containerId, s, device);
            return;
        }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorShiftColorMode, value, out var csm))
        { s.CsColorMode = csm; ApplyShiftColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorShiftColor1R, value, out var cs1r))
        { s.CsColor1 = new VoxaraRgb((byte)cs1r, s.CsColor1.G, s.CsColor1.B); ApplyShiftColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorShiftColor1G, value, out var cs1g))
        { s.CsColor1 = new VoxaraRgb(s.CsColor1.R, (byte)cs1g, s.CsColor1.B); ApplyShiftColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorShiftColor1B, value, out var cs1b))
        { s.CsColor1 = new VoxaraRgb(s.CsColor1.R, s.CsColor1.G, (byte)cs1b); ApplyShiftColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorShiftColor2R, value, out var cs2r))
        { s.CsColor2 = new VoxaraRgb((byte)cs2r, s.CsColor2.G, s.CsColor2.B); ApplyShiftColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorShiftColor2G, value, out var cs2g))
        { s.CsColor2 = new VoxaraRgb(s.CsColor2.R, (byte)cs2g, s.CsColor2.B); ApplyShiftColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorShiftColor2B, value, out var cs2b))
        { s.CsColor2 = new VoxaraRgb(s.CsColor2.R, s.CsColor2.G, (byte)cs2b); ApplyShiftColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorShiftSpeed, value, out var css))
        {
            s.CsSpeed = css;
            if (s.SelectedEffect == EffectColorShift)
                _ = device.SetExtraColorDataAsync(new VoxaraExtraColorData(0, InvertSpeed(css)));
            return;
        }

        if (parameter.IsMatch<bool>(DeviceSettingParameters.Lighting.IsColorShiftClippingModeOn, value, out var csm2))
        {
            s.IsColorShiftClippingModeOn = csm2;
            if (s.SelectedEffect == EffectColorShift)
                EnqueueSelectedEffect(containerId, s, device);
            return;
        }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorPulseColorMode, value, out var cpm))
        { s.CpColorMode = cpm; ApplyPulseColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorPulseColor1R, value, out var cp1r))
        { s.CpColor1 = new VoxaraRgb((byte)cp1r, s.CpColor1.G, s.CpColor1.B); ApplyPulseColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorPulseColor1G, value, out var cp1g))
        { s.CpColor1 = new VoxaraRgb(s.CpColor1.R, (byte)cp1g, s.CpColor1.B); ApplyPulseColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorPulseColor1B, value, out var cp1b))
        { s.CpColor1 = new VoxaraRgb(s.CpColor1.R, s.CpColor1.G, (byte)cp1b); ApplyPulseColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorPulseColor2R, value, out var cp2r))
        { s.CpColor2 = new VoxaraRgb((byte)cp2r, s.CpColor2.G, s.CpColor2.B); ApplyPulseColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorPulseColor2G, value, out var cp2g))
        { s.CpColor2 = new VoxaraRgb(s.CpColor2.R, (byte)cp2g, s.CpColor2.B); ApplyPulseColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorPulseColor2B, value, out var cp2b))
        { s.CpColor2 = new VoxaraRgb(s.CpColor2.R, s.CpColor2.G, (byte)cp2b); ApplyPulseColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.ColorPulseSpeed, value, out var cps))
        {
            s.CpSpeed = cps;
            if (s.SelectedEffect == EffectColorPulse)
                _ = device.SetExtraColorDataAsync(new VoxaraExtraColorData(0, InvertSpeed(cps)));
            return;
        }

        if (parameter.IsMatch<bool>(DeviceSettingParameters.Lighting.IsColorPulseClippingModeOn, value, out var cpc))
        {
            s.IsColorPulseClippingModeOn = cpc;
            if (s.SelectedEffect == EffectColorPulse)
                EnqueueSelectedEffect(containerId, s, device);
            return;
        }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.RainbowSpeed, value, out var rs))
        {
            s.RainbowSpeed = rs;
            if (s.SelectedEffect == EffectRainbow)
                _ = device.SetExtraColorDataAsync(new VoxaraExtraColorData(0, InvertSpeed(rs)));
            return;
        }

        if (parameter.IsMatch<bool>(DeviceSettingParameters.Lighting.IsRainbowClippingModeOn, value, out var rc))
        {
            s.IsRainbowClippingModeOn = rc;
            if (s.SelectedEffect == EffectRainbow)
                EnqueueSelectedEffect(containerId, s, device);
            return;
        }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticSelectedPreset, value, out var sp))
        { s.StaticSelectedPreset = sp; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor1R, value, out var sc1r))
        { s.StaticColor1 = s.StaticColor1 with { R = (byte)sc1r }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor1G, value, out var sc1g))
        { s.StaticColor1 = s.StaticColor1 with { G = (byte)sc1g }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor1B, value, out var sc1b))
        { s.StaticColor1 = s.StaticColor1 with { B = (byte)sc1b }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor2R, value, out var sc2r))
        { s.StaticColor2 = s.StaticColor2 with { R = (byte)sc2r }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor2G, value, out var sc2g))
        { s.StaticColor2 = s.StaticColor2 with { G = (byte)sc2g }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor2B, value, out var sc2b))
        { s.StaticColor2 = s.StaticColor2 with { B = (byte)sc2b }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor3R, value, out var sc3r))
        { s.StaticColor3 = s.StaticColor3 with { R = (byte)sc3r }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor3G, value, out var sc3g))
        { s.StaticColor3 = s.StaticColor3 with { G = (byte)sc3g }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor3B, value, out var sc3b))
        { s.StaticColor3 = s.StaticColor3 with { B = (byte)sc3b }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor4R, value, out var sc4r))
        { s.StaticColor4 = s.StaticColor4 with { R = (byte)sc4r }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor4G, value, out var sc4g))
        { s.StaticColor4 = s.StaticColor4 with { G = (byte)sc4g }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor4B, value, out var sc4b))
        { s.StaticColor4 = s.StaticColor4 with { B = (byte)sc4b }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor5R, value, out var sc5r))
        { s.StaticColor5 = s.StaticColor5 with { R = (byte)sc5r }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor5G, value, out var sc5g))
        { s.StaticColor5 = s.StaticColor5 with { G = (byte)sc5g }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor5B, value, out var sc5b))
        { s.StaticColor5 = s.StaticColor5 with { B = (byte)sc5b }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor6R, value, out var sc6r))
        { s.StaticColor6 = s.StaticColor6 with { R = (byte)sc6r }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor6G, value, out var sc6g))
        { s.StaticColor6 = s.StaticColor6 with { G = (byte)sc6g }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.StaticColor6B, value, out var sc6b))
        { s.StaticColor6 = s.StaticColor6 with { B = (byte)sc6b }; ApplyStaticColor(s, device); return; }

        if (parameter.IsMatch<bool>(DeviceSettingParameters.Lighting.IsStaticClippingModeOn, value, out var scm))
        {
            s.IsStaticClippingModeOn = scm;
            if (s.SelectedEffect == EffectStatic)
                EnqueueSelectedEffect(containerId, s, device);
            return;
        }

        if (parameter.IsMatch<bool>(DeviceSettingParameters.Lighting.IsMuteIndicatorOn, value, out var mio))
        {
            s.IsMuteIndicatorOn = mio;
            // The ring settings are not sent here. Marking them dirty lets the worker send the
            // indicator flag and both colors together in one call.
            MarkTopRgbColorDirty(containerId);
            return;
        }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.MuteRingColorR, value, out var mrcr))
        { s.MuteRingColor = s.MuteRingColor with { R = (byte)mrcr }; MarkTopRgbColorDirty(containerId); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.MuteRingColorG, value, out var mrcg))
        { s.MuteRingColor = s.MuteRingColor with { G = (byte)mrcg }; MarkTopRgbColorDirty(containerId); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.MuteRingColorB, value, out var mrcb))
        { s.MuteRingColor = s.MuteRingColor with { B = (byte)mrcb }; MarkTopRgbColorDirty(containerId); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.UnmuteRingColorR, value, out var urcr))
        { s.UnmuteRingColor = s.UnmuteRingColor with { R = (byte)urcr }; MarkTopRgbColorDirty(containerId); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.UnmuteRingColorG, value, out var urcg))
        { s.UnmuteRingColor = s.UnmuteRingColor with { G = (byte)urcg }; MarkTopRgbColorDirty(containerId); return; }

        if (parameter.IsMatch<int>(DeviceSettingParameters.Lighting.UnmuteRingColorB, value, out var urcb))
        { s.UnmuteRingColor = s.UnmuteRingColor with { B = (byte)urcb }; MarkTopRgbColorDirty(containerId); return; }
    }

    /// <summary>
    /// Sets the echo window first, so notifications caused by the writes below are ignored. Clipped
    /// effects and the level meter get InputClip written directly. Multi-color effects are queued
    /// with their extra bytes, and Static queues its state for the worker.
    /// </summary>
    private void EnqueueSelectedEffect(string containerId, VoxaraLightingState s, IVoxaraDeviceModel device)
    {
        MarkColorModeWrite(containerId);
        // Marked known before any write is confirmed, so OnMultiColorEffectChanged can derive a
        // selection from CurrentColorMode.
        s.HasKnownColorMode = true;
        // An effect number outside 0..6 matches no case: nothing is sent, though the echo window
        // and the known-mode flag are still set.
        switch (s.SelectedEffect)
        {
            case EffectHorizon:
                if (s.IsHorizonClippingModeOn)
                {
                    s.CurrentColorMode = VoxaraColorMode.InputClip;
                    // Not awaited; its result and any failure go unobserved.
                    device.SetColorModeAsync(VoxaraColorMode.InputClip);
                }
                else
                {
                    s.CurrentColorMode = VoxaraColorMode.MultiColor;
                    s.CurrentMultiEffect = VoxaraMultiColorEffect.Horizon;
                    // Example: direction 0 and speed 2 queue Horizon with extra bytes (2, 0).
                    EnqueueMultiColorEffect(containerId, VoxaraMultiColorEffect.Horizon,
                        MapDirection(s.HorizonDirection), InvertSpeed(s.HorizonSpeed));
                }
                break;

            case EffectWatercolor:
                if (s.IsWatercolorClippingModeOn)
                {
                    s.CurrentColorMode = VoxaraColorMode.InputClip;
                    device.SetColorModeAsync(VoxaraColorMode.InputClip);
                }
                else
                {
                    s.CurrentColorMode = VoxaraColorMode.MultiColor;
                    s.CurrentMultiEffect = VoxaraMultiColorEffect.WaterColor;
                    EnqueueMultiColorEffect(containerId, VoxaraMultiColorEffect.WaterColor, 0, InvertSpeed(s.WcSpeed));
                }
                break;

            case EffectColorShift:
                if (s.IsColorShiftClippingModeOn)
                {
                    s.CurrentColorMode = VoxaraColorMode.InputClip;
                    device.SetColorModeAsync(VoxaraColorMode.InputClip);
                }
                else
                {
                    s.CurrentColorMode = VoxaraColorMode.MultiColor;
                    s.CurrentMultiEffect = VoxaraMultiColorEffect.ShiftColor;
                    EnqueueMultiColorEffect(containerId, VoxaraMultiColorEffect.ShiftColor, 0, InvertSpeed(s.CsSpeed));
                }
                break;

            case EffectColorPulse:
                if (s.IsColorPulseClippingModeOn)
                {
                    s.CurrentColorMode = VoxaraColorMode.InputClip;
                    device.SetColorModeAsync(VoxaraColorMode.InputClip);
                }
                else
                {
                    s.CurrentColorMode = VoxaraColorMode.MultiColor;
                    s.CurrentMultiEffect = VoxaraMultiColorEffect.ColorPulse;
                    EnqueueMultiColorEffect(containerId, VoxaraMultiColorEffect.ColorPulse, 0, InvertSpeed(s.CpSpeed));
                }
                break;

            case EffectRainbow:
                if (s.IsRainbowClippingModeOn)
                {
                    s.CurrentColorMode = VoxaraColorMode.InputClip;
                    device.SetColorModeAsync(VoxaraColorMode.InputClip);
                }
                else
                {
                    s.CurrentColorMode = VoxaraColorMode.MultiColor;
                    s.CurrentMultiEffect = VoxaraMultiColorEffect.Rainbow;
                    EnqueueMultiColorEffect(containerId, VoxaraMultiColorEffect.Rainbow, 0, InvertSpeed(s.RainbowSpeed));
                }
                break;

            case EffectStatic:
                if (s.IsStaticClippingModeOn)
                {
                    s.CurrentColorMode = VoxaraColorMode.InputClip;
                    device.SetColorModeAsync(VoxaraColorMode.InputClip);
                }
                else
                {
                    s.CurrentColorMode = VoxaraColorMode.SingleColor;
                    // The live state object is queued, so the worker sends whatever colors and
                    // preset it holds at apply time.
                    _pendingStaticColorEffects[containerId] = s;
                    SignalPending();
                }
                break;

            // The level meter has no clipping toggle and always uses InputClip.
            case EffectLevelMeter:
                s.CurrentColorMode = VoxaraColorMode.InputClip;
                device.SetColorModeAsync(VoxaraColorMode.InputClip);
                break;
        }
    }

    /// <summary>
    /// Overwrites any unsent effect for the container, so only the newest selection is applied.
    /// </summary>
    private void EnqueueMultiColorEffect(string containerId, VoxaraMultiColorEffect effect, byte extraArg0, byte extraArg1)
    {
        _pendingMultiColorEffects[containerId] = (effect, extraArg0, extraArg1);
        SignalPending();
    }

    /// <summary>
    /// Sets a marker with an unused value; the worker rebuilds the actual settings from the
    /// lighting state.
    /// </summary>
    private void MarkTopRgbColorDirty(string containerId)
    {
        _pendingTopRgbColor[containerId] = 0;
        SignalPending();
    }

    /// <summary>
    /// Writes the mode, the effect and then the extra data, 100 ms apart. Refreshing the echo
    /// window after the mode write keeps notifications from the mode switch and from the following
    /// writes inside the window.
    /// </summary>
    private async Task ApplyMultiColorEffectAsync(string containerId, IVoxaraDeviceModel device, VoxaraMultiColorEffect effect, byte extraArg0, byte extraArg1)
    {
        await device.SetColorModeAsync(VoxaraColorMode.MultiColor);
        MarkColorModeWrite(containerId);
        await Task.Delay(100);
        await device.SetMultiColorEffectAsync(effect);
        await Task.Delay(100);
        await device.SetExtraColorDataAsync(new VoxaraExtraColorData(extraArg0, extraArg1));
    }

    /// <summary>
    /// Writes the mode, then the six colors and preset 100 ms later. The preset is clamped to 0..5,
    /// so 7 becomes 5 and -1 becomes 0.
    /// </summary>
    private async Task ApplyStaticColorEffectAsync(string containerId, IVoxaraDeviceModel device, VoxaraLightingState s)
    {
        await device.SetColorModeAsync(VoxaraColorMode.SingleColor);
        MarkColorModeWrite(containerId);
        await Task.Delay(100);
        await device.SetSingleColorSettingsAsync(new VoxaraSingleColorSettings(
            s.StaticColor1, s.StaticColor2, s.StaticColor3,
            s.StaticColor4, s.StaticColor5, s.StaticColor6,
            (byte)Math.Clamp(s.StaticSelectedPreset, 0, 5)));
    }

    /// <summary>
    /// Overlay mode 0 means random and any other value means fixed colors; ReadStateFromDeviceAsync
    /// maps the flag back the same way. Sent without awaiting.
    /// </summary>
    private static void ApplyWatercolor(VoxaraLightingState s, IVoxaraDeviceModel device)
    {
        var useRandom = s.WcOverlayColorMode == 0;
        var rgb1 = new VoxaraRgb(s.WcColor1R, s.WcColor1G, s.WcColor1B);
        var rgb2 = new VoxaraRgb(s.WcColor2R, s.WcColor2G, s.WcColor2B);
        device.SetWaterColorAsync(new VoxaraTwoColorSettings(rgb1, rgb2, useRandom));
    }

    /// <summary>
    /// Same random-flag rule as watercolor, using the ColorShift color mode.
    /// </summary>
    private static void ApplyShiftColor(VoxaraLightingState s, IVoxaraDeviceModel device)
    {
        var useRandom = s.CsColorMode == 0;
        device.SetShiftColorAsync(new VoxaraTwoColorSettings(s.CsColor1, s.CsColor2, useRandom));
    }

    /// <summary>
    /// Same random-flag rule, using the ColorPulse color mode.
    /// </summary>
    private static void ApplyPulseColor(VoxaraLightingState s, IVoxaraDeviceModel device)
    {
        var useRandom = s.CpColorMode == 0;
        device.SetColorPulseAsync(new VoxaraTwoColorSettings(s.CpColor1, s.CpColor2, useRandom));
    }

    /// <summary>
    /// Same payload as ApplyStaticColorEffectAsync, but without switching the color mode, so an
    /// edit does not change the active effect.
    /// </summary>
    private static void ApplyStaticColor(VoxaraLightingState s, IVoxaraDeviceModel device)
    {
        device.SetSingleColorSettingsAsync(new VoxaraSingleColorSettings(
            s.StaticColor1, s.StaticColor2, s.StaticColor3,
            s.StaticColor4, s.StaticColor5, s.StaticColor6,
            (byte)Math.Clamp(s.StaticSelectedPreset, 0, 5)));
    }

    /// <summary>
    /// Packs the mute color, unmute color and indicator flag that the worker and restore path send
    /// in one call.
    /// </summary>
    private static VoxaraTopRgbColorSettings BuildTopRgbColorSettings(VoxaraLightingState s)
        => new(s.MuteRingColor, s.UnmuteRingColor, s.IsMuteIndicatorOn);

    /// <summary>
    /// Reconciles cached lighting with the hardware. It consumes the owed-read marker, and while
    /// external management is active it only records that. Otherwise it reads the device, using any
    /// known selection as expected values, then either adopts the result or merges it into the
    /// cached state and raises events.
    /// </summary>
    private async Task ReadAndApplyHardwareSelectedEffectAsync(string containerId, IVoxaraDeviceModel device)
    {
        // Removing the marker here as well covers callers that did not remove it first.
        _pendingHardwareSelectedEffectRead.TryRemove(containerId, out _);

        // While the LEDs are managed externally, only record that.
        if (await device.GetMuralsStateAsync() is true)
        {
            // Only the flag changes; the marker stays consumed, so the end of external management
            // leads to a restore instead of another read.
            if (_lightingStates.TryGetValue(containerId, out var muralsState))
                muralsState.IsManagedByIcueMurals = true;
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
                containerId, DeviceSettingParameters.Lighting.IsManagedByIcueMurals, true));
            return;
        }

        // An expected effect exists only when the selection is known and is one of the multi-color
        // effects 0..4; Static (5) or the level meter (6) gives null.
        VoxaraMultiColorEffect? expectedMultiEffect =
            _lightingStates.TryGetValue(containerId, out var currentState)
            && currentState.HasKnownSelectedEffect
            && TryGetMultiColorEffect(currentState.SelectedEffect, out var g)
                ? g
                : null;

        // The color mode implied by the known selected effect, if any.
        VoxaraColorMode? expectedColorMode = currentState is null || !currentState.HasKnownSelectedEffect
            ? null
            : InferExpectedColorMode(currentState);

        // With expected values, a first read that matches them is accepted at once, so the read is
        // quick when the hardware agrees with the saved settings.
        var fresh = await ReadStateFromDeviceAsync(device, expectedMultiEffect, expectedColorMode).ConfigureAwait(false);
        // With no cached state, the hardware result is adopted whole and only two events are
        // raised.
        if (!_lightingStates.TryGetValue(containerId, out var existing))
        {
            // No state yet: adopt the hardware state.
            _lightingStates[containerId] = fresh;
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
                containerId, DeviceSettingParameters.Lighting.SelectedEffect, fresh.SelectedEffect));
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
                containerId, DeviceSettingParameters.Lighting.IsManagedByIcueMurals, fresh.IsManagedByIcueMurals));
            return;
        }

        // Previous values, used to emit change events only for what differs.
        var old = new VoxaraLightingState
        {
            SelectedEffect = existing.SelectedEffect,
            HorizonSpeed = existing.HorizonSpeed,
            HorizonDirection = existing.HorizonDirection,
            WcColor1R = existing.WcColor1R, WcColor1G = existing.WcColor1G, WcColor1B = existing.WcColor1B,
            WcColor2R = existing.WcColor2R, WcColor2G = existing.WcColor2G, WcColor2B = existing.WcColor2B,
            WcOverlayColorMode = existing.WcOverlayColorMode,
            WcSpeed = existing.WcSpeed,
            CsColorMode = existing.CsColorMode,
            CsColor1 = existing.CsColor1, CsColor2 = existing.CsColor2,
            CsSpeed = existing.CsSpeed,
            CpColorMode = existing.CpColorMode,
            CpColor1 = existing.CpColor1, CpColor2 = existing.CpColor2,
            CpSpeed = existing.CpSpeed,
            RainbowSpeed = existing.RainbowSpeed,
            StaticSelectedPreset = existing.StaticSelectedPreset,
            StaticColor1 = existing.StaticColor1, StaticColor2 = existing.StaticColor2, StaticColor3 = existing.StaticColor3,
            StaticColor4 = existing.StaticColor4, StaticColor5 = existing.StaticColor5, StaticColor6 = existing.StaticColor6,
            IsMuteIndicatorOn = existing.IsMuteIndicatorOn,
            MuteRingColor = existing.MuteRingColor,
            UnmuteRingColor = existing.UnmuteRingColor,
        };

        // Selection, mode and multi-color effect are always taken from the hardware read.
        existing.SelectedEffect = fresh.SelectedEffect;
        existing.CurrentColorMode = fresh.CurrentColorMode;
        existing.HasKnownColorMode = fresh.HasKnownColorMode;
        existing.CurrentMultiEffect = fresh.CurrentMultiEffect;

        // The device reports one speed, which belongs to the current effect; speeds of the other
        // effects keep their cached values.
        if (fresh.SpeedReadSucceeded)
        {
            // Each effect has its own speed.
            switch (fresh.CurrentMultiEffect)
            {
                case VoxaraMultiColorEffect.Horizon:    existing.HorizonSpeed = fresh.HorizonSpeed; break;
                case VoxaraMultiColorEffect.WaterColor: existing.WcSpeed      = fresh.WcSpeed;      break;
                case VoxaraMultiColorEffect.ShiftColor: existing.CsSpeed      = fresh.CsSpeed;      break;
                case VoxaraMultiColorEffect.ColorPulse: existing.CpSpeed      = fresh.CpSpeed;      break;
                case VoxaraMultiColorEffect.Rainbow:    existing.RainbowSpeed = fresh.RainbowSpeed; break;
            }
            existing.HorizonDirection = fresh.HorizonDirection;
        }

        // These are copied unconditionally. A failed settings read leaves the class defaults in
        // fresh, and those defaults replace the cached values too.
        existing.WcColor1R = fresh.WcColor1R; existing.WcColor1G = fresh.WcColor1G; existing.WcColor1B = fresh.WcColor1B;
        existing.WcColor2R = fresh.WcColor2R; existing.WcColor2G = fresh.WcColor2G; existing.WcColor2B = fresh.WcColor2B;
        existing.WcOverlayColorMode = fresh.WcOverlayColorMode;
        existing.CsColorMode = fresh.CsColorMode;
        existing.CsColor1 = fresh.CsColor1; existing.CsColor2 = fresh.CsColor2;
        existing.CpColorMode = fresh.CpColorMode;
        existing.CpColor1 = fresh.CpColor1; existing.CpColor2 = fresh.CpColor2;
        existing.StaticSelectedPreset = fresh.StaticSelectedPreset;
        existing.StaticColor1 = fresh.StaticColor1; existing.StaticColor2 = fresh.StaticColor2; existing.StaticColor3 = fresh.StaticColor3;
        existing.StaticColor4 = fresh.StaticColor4; existing.StaticColor5 = fresh.StaticColor5; existing.StaticColor6 = fresh.StaticColor6;
        // If both mute-ring reads failed, fresh holds the indicator off and the default colors,
        // and these overwrite the cached ring settings.
        existing.IsMuteIndicatorOn = fresh.IsMuteIndicatorOn;
        existing.MuteRingColor = fresh.MuteRingColor;
        existing.UnmuteRingColor = fresh.UnmuteRingColor;
        existing.IsManagedByIcueMurals = fresh.IsManagedByIcueMurals;

        // The selection, the current speed and the external flag are always raised. Other values
        // go through EmitLightingDelta and are raised only when they differ from the snapshot
        // taken before the merge.
        ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
            containerId, DeviceSettingParameters.Lighting.SelectedEffect, fresh.SelectedEffect));

        if (fresh.SpeedReadSucceeded)
        {
            switch (fresh.CurrentMultiEffect)
            {
                case VoxaraMultiColorEffect.Horizon:
                    ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, DeviceSettingParameters.Lighting.HorizonSpeed, fresh.HorizonSpeed));
                    break;
                case VoxaraMultiColorEffect.WaterColor:
                    ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, DeviceSettingParameters.Lighting.WatercolorSpeed, fresh.WcSpeed));
                    break;
                case VoxaraMultiColorEffect.ShiftColor:
                    ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, DeviceSettingParameters.Lighting.ColorShiftSpeed, fresh.CsSpeed));
                    break;
                case VoxaraMultiColorEffect.ColorPulse:
                    ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, DeviceSettingParameters.Lighting.ColorPulseSpeed, fresh.CpSpeed));
                    break;
                case VoxaraMultiColorEffect.Rainbow:
                    ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, DeviceSettingParameters.Lighting.RainbowSpeed, fresh.RainbowSpeed));
                    break;
            }
            // Direction comes from the same extra data as the speed, so it is compared only when
            // that read succeeded.
            EmitLightingDelta(DeviceSettingParameters.Lighting.HorizonDirection, fresh.HorizonDirection, old.HorizonDirection, containerId);
        }

        EmitLightingDelta(DeviceSettingParameters.Lighting.WatercolorColor1R, fresh.WcColor1R, old.WcColor1R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.WatercolorColor1G, fresh.WcColor1G, old.WcColor1G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.WatercolorColor1B, fresh.WcColor1B, old.WcColor1B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.WatercolorColor2R, fresh.WcColor2R, old.WcColor2R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.WatercolorColor2G, fresh.WcColor2G, old.WcColor2G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.WatercolorColor2B, fresh.WcColor2B, old.WcColor2B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.WatercolorOverlayColorMode, fresh.WcOverlayColorMode, old.WcOverlayColorMode, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorShiftColorMode, fresh.CsColorMode, old.CsColorMode, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorShiftColor1R, fresh.CsColor1.R, old.CsColor1.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorShiftColor1G, fresh.CsColor1.G, old.CsColor1.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorShiftColor1B, fresh.CsColor1.B, old.CsColor1.B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorShiftColor2R, fresh.CsColor2.R, old.CsColor2.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorShiftColor2G, fresh.CsColor2.G, old.CsColor2.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorShiftColor2B, fresh.CsColor2.B, old.CsColor2.B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorPulseColorMode, fresh.CpColorMode, old.CpColorMode, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorPulseColor1R, fresh.CpColor1.R, old.CpColor1.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorPulseColor1G, fresh.CpColor1.G, old.CpColor1.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorPulseColor1B, fresh.CpColor1.B, old.CpColor1.B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorPulseColor2R, fresh.CpColor2.R, old.CpColor2.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorPulseColor2G, fresh.CpColor2.G, old.CpColor2.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.ColorPulseColor2B, fresh.CpColor2.B, old.CpColor2.B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticSelectedPreset, fresh.StaticSelectedPreset, old.StaticSelectedPreset, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor1R, fresh.StaticColor1.R, old.StaticColor1.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor1G, fresh.StaticColor1.G, old.StaticColor1.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor1B, fresh.StaticColor1.B, old.StaticColor1.B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor2R, fresh.StaticColor2.R, old.StaticColor2.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor2G, fresh.StaticColor2.G, old.StaticColor2.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor2B, fresh.StaticColor2.B, old.StaticColor2.B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor3R, fresh.StaticColor3.R, old.StaticColor3.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor3G, fresh.StaticColor3.G, old.StaticColor3.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor3B, fresh.StaticColor3.B, old.StaticColor3.B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor4R, fresh.StaticColor4.R, old.StaticColor4.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor4G, fresh.StaticColor4.G, old.StaticColor4.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor4B, fresh.StaticColor4.B, old.StaticColor4.B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor5R, fresh.StaticColor5.R, old.StaticColor5.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor5G, fresh.StaticColor5.G, old.StaticColor5.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor5B, fresh.StaticColor5.B, old.StaticColor5.B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor6R, fresh.StaticColor6.R, old.StaticColor6.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor6G, fresh.StaticColor6.G, old.StaticColor6.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.StaticColor6B, fresh.StaticColor6.B, old.StaticColor6.B, containerId);

        // Always raised, because the flag was not part of the before-merge snapshot.
        ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
            containerId, DeviceSettingParameters.Lighting.IsManagedByIcueMurals, fresh.IsManagedByIcueMurals));

        // Compared directly, because EmitLightingDelta takes ints.
        if (fresh.IsMuteIndicatorOn != old.IsMuteIndicatorOn)
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(
                containerId, DeviceSettingParameters.Lighting.IsMuteIndicatorOn, fresh.IsMuteIndicatorOn));

        EmitLightingDelta(DeviceSettingParameters.Lighting.MuteRingColorR, fresh.MuteRingColor.R, old.MuteRingColor.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.MuteRingColorG, fresh.MuteRingColor.G, old.MuteRingColor.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.MuteRingColorB, fresh.MuteRingColor.B, old.MuteRingColor.B, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.UnmuteRingColorR, fresh.UnmuteRingColor.R, old.UnmuteRingColor.R, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.UnmuteRingColorG, fresh.UnmuteRingColor.G, old.UnmuteRingColor.G, containerId);
        EmitLightingDelta(DeviceSettingParameters.Lighting.UnmuteRingColorB, fresh.UnmuteRingColor.B, old.UnmuteRingColor.B, containerId);
    }

    /// <summary>
    /// Returns cached state, or reads the hardware with no expected values. GetOrAdd keeps
    /// whichever state was stored first, so if two threads race, the slower read is discarded.
    /// </summary>
    private async Task<VoxaraLightingState> GetOrInitStateAsync(string containerId, IVoxaraDeviceModel device)
    {
        if (_lightingStates.TryGetValue(containerId, out var existing)) return existing;
        // No expected values: take what the hardware reports.
        var fresh = await ReadStateFromDeviceAsync(device).ConfigureAwait(false);
        return _lightingStates.GetOrAdd(containerId, fresh);
    }

    // A read is accepted at once when it matches the expected value; otherwise
    // it is repeated after a delay until enough consecutive reads agree. If it
    // never settles, the expected value wins, else the last read.
    private const int StableReadConfirmReads = 4;
    /// <summary>
    /// Wait between repeated reads; it is cancelled by Dispose through _cts.
    /// </summary>
    private const int StableReadRetryDelayMs = 500;
    /// <summary>
    /// The attempt count includes the first read, so there are at most nine retries, up to 4.5 s of
    /// delay per value before read time.
    /// </summary>
    private const int StableReadMaxAttempts = 10;

    // A failed first read returns null.
    private async Task<T?> ReadStableAsync<T>(
        Func<Task<T?>> read, T? expected, string what) where T : struct, Enum
    {
        // Example with no expected value and reads A, A, A, A: the streak reaches four after three
        // retries (1.5 s) and A is returned. Reads A, B, B, B, B restart the streak at the first B
        // and return B after four retries (2 s).
        var first = await read().ConfigureAwait(false);
        if (first is null) return null;
        // A match with the expected value needs no confirmation, so agreeing hardware costs one
        // read.
        if (expected is not null && first.Equals(expected)) return first;

        T candidate = first.Value;
        int consecutive = 1;
        for (int attempt = 1; attempt < StableReadMaxAttempts && consecutive < StableReadConfirmReads; attempt++)
        {
            try { await Task.Delay(StableReadRetryDelayMs, _cts.Token).ConfigureAwait(false); }
            catch (OperationCanceledException) { return expected; }
            var r = await read().ConfigureAwait(false);
            // A failed retry uses up an attempt without breaking the streak.
            if (r is null) continue;
            if (r.Equals(candidate))
                consecutive++;
            else
            {
                candidate = r.Value;
                consecutive = 1;
            }
        }

        if (consecutive >= StableReadConfirmReads)
        {
            // A confirmed value differing from the expected one is logged and returned, so a
            // confirmed hardware change wins over saved settings.
            if (expected is not null && !candidate.Equals(expected))
                _logger.LogInformation("Voxara {What} changed outside Wave Link: {Expected} -> {Confirmed} (confirmed by {Reads} consecutive reads)",
                    what, expected, candidate, consecutive);
            return candidate;
        }

        _logger.LogWarning("Voxara {What} read never stabilised (last={Last}, expected={Expected}) — {Fallback}",
            what, candidate, expected, expected is not null ? "keeping the persisted value" : "using the last read anyway");
        // An unsettled read keeps the expected value if there is one, otherwise the last
        // candidate. Example: alternating A, B, A, B never reaches four in a row.
        return expected ?? candidate;
    }

    // Color mode implied by the selected effect and its clipping toggle.
    private static VoxaraColorMode? InferExpectedColorMode(VoxaraLightingState state)
        => state.SelectedEffect switch
        {
            EffectHorizon => state.IsHorizonClippingModeOn ? VoxaraColorMode.InputClip : VoxaraColorMode.MultiColor,
            EffectWatercolor => state.IsWatercolorClippingModeOn ? VoxaraColorMode.InputClip : VoxaraColorMode.MultiColor,
            EffectColorShift => state.IsColorShiftClippingModeOn ? VoxaraColorMode.InputClip : VoxaraColorMode.MultiColor,
            EffectColorPulse => state.IsColorPulseClippingModeOn ? VoxaraColorMode.InputClip : VoxaraColorMode.MultiColor,
            EffectRainbow => state.IsRainbowClippingModeOn ? VoxaraColorMode.InputClip : VoxaraColorMode.MultiColor,
            EffectStatic => state.IsStaticClippingModeOn ? VoxaraColorMode.InputClip : VoxaraColorMode.SingleColor,
            EffectLevelMeter => VoxaraColorMode.InputClip,
            _ => null,
        };

    /// <summary>
    /// Builds a new state from a series of awaited device reads. Mode and multi-color effect go
    /// through ReadStableAsync and the rest are single reads. The selected effect is derived but
    /// not marked known.
    /// </summary>
    private async Task<VoxaraLightingState> ReadStateFromDeviceAsync(
        IVoxaraDeviceModel device,
        VoxaraMultiColorEffect? knownMultiEffect = null,
        VoxaraColorMode? knownColorMode = null)
    {
        var s = new VoxaraLightingState();

        // Stabilised reads, checked against the expected values when known.
        var colorMode = (await ReadStableAsync(device.GetColorModeAsync, knownColorMode, "color mode").ConfigureAwait(false))
                        ?? default;
        var hwMultiEffect = await ReadStableAsync(device.GetMultiColorEffectAsync, knownMultiEffect, "multi-color effect").ConfigureAwait(false);
        // The effect falls back from the hardware value to the expected value, then to Horizon.
        var multiEffect = hwMultiEffect ?? knownMultiEffect ?? VoxaraMultiColorEffect.Horizon;
        // Whether the LEDs are currently managed externally.
        s.IsManagedByIcueMurals = await device.GetMuralsStateAsync().ConfigureAwait(false) is true;
        s.CurrentColorMode = colorMode;
        s.HasKnownColorMode = true;
        s.CurrentMultiEffect = multiEffect;
        // HasKnownSelectedEffect stays false, so a state adopted from hardware supplies no
        // expected values to later reads.
        s.SelectedEffect = ToSelectedEffect(colorMode, multiEffect);

        var speedProfile = await device.GetExtraColorDataAsync().ConfigureAwait(false);
        _logger.LogDebug("Voxara lighting read: colorMode={ColorMode} multiEffect={MultiEffect} (known={Known} hwReported={HwReported}) speedReadOk={SpeedReadOk} rawSpeed={RawSpeed}",
            colorMode, multiEffect, knownMultiEffect, hwMultiEffect, speedProfile is not null, speedProfile?.Speed);
        s.SpeedReadSucceeded = speedProfile is not null;
        // Example: raw speed 0 becomes 2 and raw 2 becomes 0, since 2 - x undoes itself on 0..2. A
        // raw 5 is clamped to 2 and stored as 0.
        if (s.SpeedReadSucceeded && speedProfile is { } sp)
        {
            var speed = InvertSpeed(sp.Speed);
            // MapDirection undoes itself on 0..3 ((d + 2) % 4 applied twice), so raw 3 is stored
            // as 1, and writing 1 sends 3 again.
            s.HorizonDirection = MapDirection(sp.Direction);
            switch (multiEffect)
            {
                case VoxaraMultiColorEffect.Horizon:    s.HorizonSpeed = speed; break;
                case VoxaraMultiColorEffect.WaterColor: s.WcSpeed = speed;      break;
                case VoxaraMultiColorEffect.ShiftColor: s.CsSpeed = speed;      break;
                case VoxaraMultiColorEffect.ColorPulse: s.CpSpeed = speed;      break;
                case VoxaraMultiColorEffect.Rainbow:    s.RainbowSpeed = speed; break;
            }
        }

        // The two-color settings carry both colors and the random-color flag.
        var wc = await device.GetWaterColorAsync().ConfigureAwait(false) ?? default;
        s.WcColor1R = wc.Color1.R; s.WcColor1G = wc.Color1.G; s.WcColor1B = wc.Color1.B;
        s.WcColor2R = wc.Color2.R; s.WcColor2G = wc.Color2.G; s.WcColor2B = wc.Color2.B;
        // The random flag maps to mode 0 and fixed colors to mode 1, matching the check in
        // ApplyWatercolor.
        s.WcOverlayColorMode = wc.UseRandomColor ? 0 : 1;

        var cs = await device.GetShiftColorAsync().ConfigureAwait(false) ?? default;
        s.CsColorMode = cs.UseRandomColor ? 0 : 1;
        s.CsColor1 = cs.Color1;
        s.CsColor2 = cs.Color2;

        var cp = await device.GetColorPulseAsync().ConfigureAwait(false) ?? default;
        s.CpColorMode = cp.UseRandomColor ? 0 : 1;
        s.CpColor1 = cp.Color1;
        s.CpColor2 = cp.Color2;

        // Static single-color preset and its colors.
        var single = await device.GetSingleColorSettingsAsync().ConfigureAwait(false);
        // The preset number is used only when the settings read succeeded; a failed preset read
        // then stores 0.
        var presetNumber = await device.GetSingleColorModeNumberAsync().ConfigureAwait(false);
        if (single is not null)
        {
            s.StaticSelectedPreset = presetNumber ?? 0;
            s.StaticColor1 = single.Value.Rgb1;
            s.StaticColor2 = single.Value.Rgb2;
            s.StaticColor3 = single.Value.Rgb3;
            s.StaticColor4 = single.Value.Rgb4;
            s.StaticColor5 = single.Value.Rgb5;
            s.StaticColor6 = single.Value.Rgb6;
        }

        // Mute indicator colors; a failed first read is retried once.
        var topRgb = await device.GetTopRgbColorAsync().ConfigureAwait(false)
            ?? await device.GetTopRgbColorAsync().ConfigureAwait(false);
        if (topRgb is { } tc)
        {
            s.IsMuteIndicatorOn = tc.IsOn;
            s.MuteRingColor = tc.MuteColor;
            s.UnmuteRingColor = tc.UnmuteColor;
        }

        return s;
    }

    /// <summary>
    /// Maps the multi-color selection numbers 0..4 to device effects. It returns false for Static,
    /// the level meter and unknown numbers, and the out value is then set to Rainbow.
    /// </summary>
    private static bool TryGetMultiColorEffect(int selectedEffect, out VoxaraMultiColorEffect multiEffect)
    {
        switch (selectedEffect)
        {
            case EffectHorizon:
                multiEffect = VoxaraMultiColorEffect.Horizon;
                return true;
            case EffectWatercolor:
                multiEffect = VoxaraMultiColorEffect.WaterColor;
                return true;
            case EffectColorShift:
                multiEffect = VoxaraMultiColorEffect.ShiftColor;
                return true;
            case EffectColorPulse:
                multiEffect = VoxaraMultiColorEffect.ColorPulse;
                return true;
            case EffectRainbow:
                multiEffect = VoxaraMultiColorEffect.Rainbow;
                return true;
            default:
                multiEffect = VoxaraMultiColorEffect.Rainbow;
                return false;
        }
    }

    /// <summary>
    /// Inverse of the multi-color cases in EnqueueSelectedEffect. An unlisted mode or effect maps
    /// to Horizon (0).
    /// </summary>
    private static int ToSelectedEffect(VoxaraColorMode colorMode, VoxaraMultiColorEffect multiEffect) =>
        colorMode switch
        {
            VoxaraColorMode.MultiColor => multiEffect switch
            {
                VoxaraMultiColorEffect.Horizon => EffectHorizon,
                VoxaraMultiColorEffect.WaterColor => EffectWatercolor,
                VoxaraMultiColorEffect.ShiftColor => EffectColorShift,
                VoxaraMultiColorEffect.ColorPulse => EffectColorPulse,
                VoxaraMultiColorEffect.Rainbow => EffectRainbow,
                _ => EffectHorizon,
            },
            VoxaraColorMode.SingleColor => EffectStatic,
            VoxaraColorMode.InputClip => EffectLevelMeter,
            _ => EffectHorizon,
        };

    /// <summary>
    /// Flips the speed scale between parameter and device: 0 becomes 2, 1 stays 1 and 2 becomes 0.
    /// Out-of-range input is clamped first, so 7 gives 0 and -3 gives 2.
    /// </summary>
    private static byte InvertSpeed(int speed) => (byte)(2 - Math.Clamp(speed, 0, 2));
    /// <summary>
    /// Shifts direction by two: 0 gives 2, 1 gives 3, 2 gives 0 and 3 gives 1. Inputs below -2
    /// leave a negative remainder that wraps in the byte cast, so -3 gives 255.
    /// </summary>
    private static byte MapDirection(int direction) => (byte)((direction + 2) % 4);
    /// <summary>
    /// Passes a failed read (null) through, so callers can omit the value.
    /// </summary>
    private static float? ToNormalized(byte? deviceVolume) => deviceVolume is { } v ? v / 100f : null;
    /// <summary>
    /// Example: 0.756 becomes 76, 1.3 becomes 130 and is clamped to 100, and -0.2 is clamped to 0.
    /// </summary>
    private static byte ToDeviceVolume(float normalized) => (byte)Math.Clamp((int)Math.Round(normalized * 100f), 0, 100);

    /// <summary>
    /// Lighting parameters included in snapshots, in this order. Brightness is absent because the
    /// snapshot reads it separately. A parameter added to GetLightingParameter must also be listed
    /// here to appear in snapshots.
    /// </summary>
    private static readonly DeviceSettingParameter[] _lightingParameters =
    [
        DeviceSettingParameters.Lighting.SelectedEffect,
        DeviceSettingParameters.Lighting.HorizonSpeed,
        DeviceSettingParameters.Lighting.HorizonDirection,
        DeviceSettingParameters.Lighting.IsHorizonClippingModeOn,
        DeviceSettingParameters.Lighting.WatercolorColor1R,
        DeviceSettingParameters.Lighting.WatercolorColor1G,
        DeviceSettingParameters.Lighting.WatercolorColor1B,
        DeviceSettingParameters.Lighting.WatercolorColor2R,
        DeviceSettingParameters.Lighting.WatercolorColor2G,
        DeviceSettingParameters.Lighting.WatercolorColor2B,
        DeviceSettingParameters.Lighting.WatercolorOverlayColorMode,
        DeviceSettingParameters.Lighting.WatercolorSpeed,
        DeviceSettingParameters.Lighting.IsWatercolorClippingModeOn,
        DeviceSettingParameters.Lighting.ColorShiftColorMode,
        DeviceSettingParameters.Lighting.ColorShiftColor1R,
        DeviceSettingParameters.Lighting.ColorShiftColor1G,
        DeviceSettingParameters.Lighting.ColorShiftColor1B,
        DeviceSettingParameters.Lighting.ColorShiftColor2R,
        DeviceSettingParameters.Lighting.ColorShiftColor2G,
        DeviceSettingParameters.Lighting.ColorShiftColor2B,
        DeviceSettingParameters.Lighting.ColorShiftSpeed,
        DeviceSettingParameters.Lighting.IsColorShiftClippingModeOn,
        DeviceSettingParameters.Lighting.ColorPulseColorMode,
        DeviceSettingParameters.Lighting.ColorPulseColor1R,
        DeviceSettingParameters.Lighting.ColorPulseColor1G,
        DeviceSettingParameters.Lighting.ColorPulseColor1B,
        DeviceSettingParameters.Lighting.ColorPulseColor2R,
        DeviceSettingParameters.Lighting.ColorPulseColor2G,
        DeviceSettingParameters.Lighting.ColorPulseColor2B,
        DeviceSettingParameters.Lighting.ColorPulseSpeed,
        DeviceSettingParameters.Lighting.IsColorPulseClippingModeOn,
        DeviceSettingParameters.Lighting.RainbowSpeed,
        DeviceSettingParameters.Lighting.IsRainbowClippingModeOn,
        DeviceSettingParameters.Lighting.StaticSelectedPreset,
        DeviceSettingParameters.Lighting.StaticColor1R,
        DeviceSettingParameters.Lighting.StaticColor1G,
        DeviceSettingParameters.Lighting.StaticColor1B,
        DeviceSettingParameters.Lighting.StaticColor2R,
        DeviceSettingParameters.Lighting.StaticColor2G,
        DeviceSettingParameters.Lighting.StaticColor2B,
        DeviceSettingParameters.Lighting.StaticColor3R,
        DeviceSettingParameters.Lighting.StaticColor3G,
        DeviceSettingParameters.Lighting.StaticColor3B,
        DeviceSettingParameters.Lighting.StaticColor4R,
        DeviceSettingParameters.Lighting.StaticColor4G,
        DeviceSettingParameters.Lighting.StaticColor4B,
        DeviceSettingParameters.Lighting.StaticColor5R,
        DeviceSettingParameters.Lighting.StaticColor5G,
        DeviceSettingParameters.Lighting.StaticColor5B,
        DeviceSettingParameters.Lighting.StaticColor6R,
        DeviceSettingParameters.Lighting.StaticColor6G,
        DeviceSettingParameters.Lighting.StaticColor6B,
        DeviceSettingParameters.Lighting.IsStaticClippingModeOn,
        DeviceSettingParameters.Lighting.IsManagedByIcueMurals,
        DeviceSettingParameters.Lighting.IsMuteIndicatorOn,
        DeviceSettingParameters.Lighting.MuteRingColorR,
        DeviceSettingParameters.Lighting.MuteRingColorG,
        DeviceSettingParameters.Lighting.MuteRingColorB,
        DeviceSettingParameters.Lighting.UnmuteRingColorR,
        DeviceSettingParameters.Lighting.UnmuteRingColorG,
        DeviceSettingParameters.Lighting.UnmuteRingColorB,
    ];

    /// <summary>
    /// Raises the event only when the hardware value differs from the snapshot value; byte channels
    /// widen to int at the call.
    /// </summary>
    private void EmitLightingDelta(DeviceSettingParameter p, int hwVal, int oldVal, string containerId)
    {
        if (hwVal != oldVal)
            ParameterChanged?.Invoke(this, new HidParameterChangedEventArgs(containerId, p, hwVal));
    }

    /// <summary>
    /// Removes only the registry handlers; handlers attached to devices by SubscribeDevice remain.
    /// The worker is cancelled but not awaited.
    /// </summary>
    public void Dispose()
    {
        _registry.DeviceConnected -= OnDeviceConnected;
        _registry.DeviceDisconnected -= OnDeviceDisconnected;
        _cts.Cancel();
        _pendingSignal.Dispose();
        _cts.Dispose();
    }

    /// <summary>
    /// Mutable cache record shared by handlers, the worker and callers. Its fields are plain and
    /// read and written without locking.
    /// </summary>
    private sealed class VoxaraLightingState
    {
        /// <summary>
        /// A selected-effect number 0..6, as defined by the Effect constants.
        /// </summary>
        public int SelectedEffect;
        public VoxaraColorMode CurrentColorMode;
        /// <summary>
        /// Horizon matches the fallback used by ToSelectedEffect and ReadStateFromDeviceAsync.
        /// </summary>
        public VoxaraMultiColorEffect CurrentMultiEffect = VoxaraMultiColorEffect.Horizon;

        // True once SelectedEffect came from the device or a confirmed selection.
        public bool HasKnownSelectedEffect;

        // Whether CurrentColorMode has been confirmed by a read or by our own write.
        public bool HasKnownColorMode;

        // Whether the last hardware read returned speed data.
        public bool SpeedReadSucceeded;

        // Horizon
        public int HorizonSpeed;
        /// <summary>
        /// Stored in parameter units; MapDirection converts it on the way to and from the device.
        /// </summary>
        public int HorizonDirection;
        public bool IsHorizonClippingModeOn;

        // Watercolor
        public byte WcColor1R, WcColor1G, WcColor1B;
        public byte WcColor2R, WcColor2G, WcColor2B;
        /// <summary>
        /// Read from the device's random flag and sent back as that flag: 0 means random, anything
        /// else fixed.
        /// </summary>
        public int WcOverlayColorMode; // 0=Random, 1=FixedColors
        /// <summary>
        /// Speeds are stored in parameter units, where InvertSpeed maps 0..2 to and from the
        /// device's reversed scale.
        /// </summary>
        public int WcSpeed;
        public bool IsWatercolorClippingModeOn;

        // ColorShift
        public int CsColorMode; // 0=Random, 1=FixedColors
        /// <summary>
        /// Replaced whole on each channel edit; both colors are sent together with the random flag.
        /// </summary>
        public VoxaraRgb CsColor1;
        public VoxaraRgb CsColor2;
        public int CsSpeed;
        public bool IsColorShiftClippingModeOn;

        // ColorPulse
        public int CpColorMode; // 0=Random, 1=FixedColors
        public VoxaraRgb CpColor1;
        public VoxaraRgb CpColor2;
        public int CpSpeed;
        public bool IsColorPulseClippingModeOn;

        // Rainbow
        public int RainbowSpeed;
        public bool IsRainbowClippingModeOn;

        // Static color: selected preset and its six colors
        public int StaticSelectedPreset;
        public VoxaraRgb StaticColor1;
        public VoxaraRgb StaticColor2;
        public VoxaraRgb StaticColor3;
        public VoxaraRgb StaticColor4;
        public VoxaraRgb StaticColor5;
        public VoxaraRgb StaticColor6;
        public bool IsStaticClippingModeOn;

        // True while the LEDs are managed externally.
        public bool IsManagedByIcueMurals;

        // Last known LED brightness.
        public byte? LedBrightness;

        // Mute indicator ring; defaults are red when muted and green when unmuted.
        public bool IsMuteIndicatorOn;
        /// <summary>
        /// These defaults also take effect whenever the mute-ring hardware read fails or
        /// LoadSettings builds a new state without ring keys.
        /// </summary>
        public VoxaraRgb MuteRingColor = new(255, 0, 0);
        public VoxaraRgb UnmuteRingColor = new(0x4C, 0xAF, 0x50);
    }
}
