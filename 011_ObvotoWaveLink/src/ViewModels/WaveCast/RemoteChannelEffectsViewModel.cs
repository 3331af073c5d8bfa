/*
 * Keeps a local mirror of a remote peer's channel effect parameters and lets bound UI controls
 * edit them. Apply takes each reported snapshot and reconciles it with writes that were sent but
 * not yet echoed. It drops keys the peer no longer reports and rebuilds the capability set when
 * the device type or key set changes, then raises change notifications. Setters route through
 * SetBool and SetDouble, which record a pending write with its send time and call the push
 * delegate. Getters prefer a pending value over the peer value, so a control does not snap back
 * before the echo arrives.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

public sealed class RemoteChannelEffectsViewModel : ObservableObject
{
    /// <summary>
    /// Maximum difference between a written value and the one a peer echoes back for the echo to
    /// confirm the write and release the hold.
    /// </summary>
    private const double ConfirmationTolerance = 0.0005;

    /// <summary>
    /// Used for parameters of kind Int: a write of 0.500 echoed as 0.505 differs by 0.005, which
    /// passes here but would fail the 0.0005 tolerance.
    /// </summary>
    private const double QuantizedConfirmationTolerance = 0.0055;

    /// <summary>
    /// Used when no frequency is selected; also the starting selection.
    /// </summary>
    private const LowcutXlrValues DefaultLowcutXlrValue = ObvotoDevice.LowcutXlrValues.Hz80;

    private static readonly TimeSpan PendingWriteTimeout = TimeSpan.FromSeconds(2.5);

    /// <summary>
    /// Called once for each write SetDouble accepts; it is the only path by which values leave this
    /// view model.
    /// </summary>
    private readonly Action<ChannelEffectParameter, double> _push;
    private readonly TimeProvider _timeProvider;
    /// <summary>
    /// Last value the peer reported for each parameter name; its count drives HasAnyEffectRows.
    /// </summary>
    private readonly Dictionary<string, double> _peerValues = new(StringComparer.Ordinal);
    /// <summary>
    /// Writes sent but not yet confirmed, keyed like _peerValues; GetDouble reads these before peer
    /// values.
    /// </summary>
    private readonly Dictionary<string, PendingWrite> _pendingWrites = new(StringComparer.Ordinal);
    /// <summary>
    /// Replaced only in Apply, when the device type or reported key set differs; SetDouble checks
    /// its key set before sending.
    /// </summary>
    private ChannelEffectCapabilities _capabilities = ChannelEffectCapabilities.None;
    private EnumViewModel<LowcutXlrValues> _selectedLowcutXlrValue = (EnumViewModel<LowcutXlrValues>)DefaultLowcutXlrValue;

    public RemoteChannelEffectsViewModel(Action<ChannelEffectParameter, double> push, TimeProvider timeProvider = null)
    {
        _push = push;
        // A null argument falls back to the system clock; passing another provider lets the
        // pending-write timeout follow that clock.
        _timeProvider = timeProvider ?? TimeProvider.System;
    }

    public ObservableCollection<EnumViewModel<LowcutXlrValues>> LowcutXlrValues { get; } = EnumViewModel<LowcutXlrValues>.CreateCollection(null);

    public WaveDeviceType WaveDeviceType => _capabilities.WaveDeviceType;

    public bool ShowHardwareEffectsSection => _capabilities.ShowHardwareEffectsSection;

    /// <summary>
    /// Also shown when only voice focus is reported, even without the hardware section.
    /// </summary>
    public bool ShowDeviceEffectsPanel => ShowHardwareEffectsSection || ShowVoiceFocus;

    public bool ShowLowcutOnOff => _capabilities.ShowLowcutOnOff;

    public bool ShowLowcutXLR => _capabilities.ShowLowcutXLR;

    public bool ShowExpander => _capabilities.ShowExpander;

    public bool ShowCompressor => _capabilities.ShowCompressor;

    public bool ShowFourBandEqualizer => _capabilities.ShowFourBandEqualizer;

    public bool ShowBetterMaker => _capabilities.ShowBetterMaker;

    /// <summary>
    /// Voice focus and channel boost visibility come from the reported keys rather than from
    /// capability flags.
    /// </summary>
    public bool ShowVoiceFocus => Has(ChannelEffectParameters.VoiceFocusEnabled);

    public bool ShowChannelBoost => Has(ChannelEffectParameters.ChannelBoostEnabled);

    /// <summary>
    /// Apply removes unreported keys, so an empty snapshot makes this false.
    /// </summary>
    public bool HasAnyEffectRows => _peerValues.Count > 0;

    public bool IsLowcutOn
    {
        get => GetBool(ChannelEffectParameters.LowCut);
        set => SetBool(ChannelEffectParameters.LowCut, value, nameof(IsLowcutOn));
    }

    public bool IsLowcutXlrOn
    {
        // The two band flags together encode both on/off and the frequency, so either nonzero flag
        // means on.
        get => GetBool(ChannelEffectParameters.LowCut1) || GetBool(ChannelEffectParameters.LowCut2);
        set
        {
            // The change is raised here unconditionally, even when both band writes were skipped
            // as unchanged or unavailable.
            WriteLowcutXlr(value, SelectedLowcutXlrValue?.Value ?? DefaultLowcutXlrValue);
            OnPropertyChanged(nameof(IsLowcutXlrOn));
        }
    }

    public EnumViewModel<LowcutXlrValues> SelectedLowcutXlrValue
    {
        get => _selectedLowcutXlrValue;
        set
        {
            // Reselecting the same item instance does nothing.
            if (ReferenceEquals(_selectedLowcutXlrValue, value))
            {
                return;
            }

            _selectedLowcutXlrValue = value;
            // When XLR low cut is off, the selection is only stored; the IsLowcutXlrOn setter
            // picks it up when it is turned on.
            if (IsLowcutXlrOn)
            {
                WriteLowcutXlr(true, value?.Value ?? DefaultLowcutXlrValue);
            }

            OnPropertyChanged(nameof(SelectedLowcutXlrValue));
        }
    }

    public bool IsExpanderOn
    {
        get => GetBool(ChannelEffectParameters.ExpanderEnabled);
        set => SetBool(ChannelEffectParameters.ExpanderEnabled, value, nameof(IsExpanderOn));
    }

    public bool IsCompressorOn
    {
        get => GetBool(ChannelEffectParameters.CompressorEnabled);
        set => SetBool(ChannelEffectParameters.CompressorEnabled, value, nameof(IsCompressorOn));
    }

    public bool IsFourBandEqualizerOn
    {
        get => GetBool(ChannelEffectParameters.EqualizerEnabled);
        set => SetBool(ChannelEffectParameters.EqualizerEnabled, value, nameof(IsFourBandEqualizerOn));
    }

    public bool IsBetterMakerOn
    {
        get => GetBool(ChannelEffectParameters.BetterMakerEnabled);
        set => SetBool(ChannelEffectParameters.BetterMakerEnabled, value, nameof(IsBetterMakerOn));
    }

    public double BetterMakerValue
    {
        get => GetDouble(ChannelEffectParameters.BetterMakerKnob);
        set => SetDouble(ChannelEffectParameters.BetterMakerKnob, value, nameof(BetterMakerValue));
    }

    public bool IsVoiceFocusOn
    {
        get => GetBool(ChannelEffectParameters.VoiceFocusEnabled);
        set => SetBool(ChannelEffectParameters.VoiceFocusEnabled, value, nameof(IsVoiceFocusOn));
    }

    public double VoiceFocusValue
    {
        get => GetDouble(ChannelEffectParameters.VoiceFocusStrength);
        set => SetDouble(ChannelEffectParameters.VoiceFocusStrength, value, nameof(VoiceFocusValue));
    }

    public bool IsChannelBoostOn
    {
        get => GetBool(ChannelEffectParameters.ChannelBoostEnabled);
        set => SetBool(ChannelEffectParameters.ChannelBoostEnabled, value, nameof(IsChannelBoostOn));
    }

    public double ChannelBoostDecibelValue
    {
        get => GetDouble(ChannelEffectParameters.ChannelBoostDecibels);
        set => SetDouble(ChannelEffectParameters.ChannelBoostDecibels, value, nameof(ChannelBoostDecibelValue));
    }

    public void Apply(WaveDeviceType waveDeviceType, IReadOnlyList<RemoteChannelDeviceParameterDto> parameters)
    {
        var reportedKeys = new HashSet<string>(StringComparer.Ordinal);
        var valuesChanged = false;

        foreach (var parameter in parameters)
        {
            reportedKeys.Add(parameter.Name);
            // A held key is either confirmed or still pending; either way it skips the comparison,
            // and a confirmation flags no change because the getter already showed that value.
            if (ReleaseOrHoldPendingWrite(parameter.Name, parameter.Value))
            {
                continue;
            }

            // Flags a change for a new key or any value difference, compared exactly.
            if (!_peerValues.TryGetValue(parameter.Name, out var current) || current != parameter.Value)
            {
                _peerValues[parameter.Name] = parameter.Value;
                valuesChanged = true;
            }
        }

        // Keys are collected first because removing from a dictionary while enumerating its keys
        // throws.
        var missingKeys = new List<string>();
        foreach (var key in _peerValues.Keys)
        {
            if (!reportedKeys.Contains(key))
            {
                missingKeys.Add(key);
            }
        }

        foreach (var key in missingKeys)
        {
            _peerValues.Remove(key);
            // A pending write for a vanished key is dropped too, so its getter falls back to 0.
            _pendingWrites.Remove(key);
            valuesChanged = true;
        }

        // The key sets are compared as sets, so order and duplicates in the snapshot do not
        // trigger a rebuild.
        var capabilitiesChanged = waveDeviceType != _capabilities.WaveDeviceType
            || !reportedKeys.SetEquals(_capabilities.AvailableParameterKeys);
        if (capabilitiesChanged)
        {
            // The hardware section appears if any one of the expander, compressor or equalizer
            // enable keys is reported.
            var hasHardwareEffects = reportedKeys.Contains(ChannelEffectParameters.ExpanderEnabled.Key)
                || reportedKeys.Contains(ChannelEffectParameters.CompressorEnabled.Key)
                || reportedKeys.Contains(ChannelEffectParameters.EqualizerEnabled.Key);
            _capabilities = new ChannelEffectCapabilities(waveDeviceType, reportedKeys, hasHardwareEffects);
            NotifyVisibilityChanged();
        }

        // Values are also renotified after a capability change, because setters that were ignored
        // before may now apply.
        if (valuesChanged || capabilitiesChanged)
        {
            NotifyValuesChanged();
        }
    }

    /// <summary>
    /// Picks the wider tolerance only for known keys of kind Int; unknown keys get the narrow one.
    /// </summary>
    private static double ConfirmationToleranceFor(string key)
    {
        if (ChannelEffectParameters.TryGet(key, out var parameter) && parameter.Kind == ChannelEffectValueKind.Int)
        {
            return QuantizedConfirmationTolerance;
        }

        return ConfirmationTolerance;
    }

    private void WriteLowcutXlr(bool isEnabled, LowcutXlrValues frequency)
    {
        // Each band goes through SetBool, so only a band whose flag actually changes is sent to
        // the peer.
        var (band1, band2) = LowcutXlrBandEncoding.Encode(isEnabled, frequency);
        SetBool(ChannelEffectParameters.LowCut1, band1, nameof(IsLowcutXlrOn));
        SetBool(ChannelEffectParameters.LowCut2, band2, nameof(IsLowcutXlrOn));
    }

    private bool Has(ChannelEffectParameter parameter) => _capabilities.Has(parameter);

    private bool ReleaseOrHoldPendingWrite(string key, double incoming)
    {
        if (!_pendingWrites.TryGetValue(key, out var pending))
        {
            return false;
        }

        // Example: pending 0.25 and incoming 0.2502 differ by 0.0002, which is within 0.0005, so
        // the write is confirmed and the peer value is taken silently.
        if (Math.Abs(pending.Value - incoming) <= ConfirmationToleranceFor(key))
        {
            _pendingWrites.Remove(key);
            _peerValues[key] = incoming;
            return true;
        }

        // A mismatched echo keeps the hold until 2.5 s after the send; after that the peer value
        // wins, so a rejected or clamped write cannot pin the control forever. The stored peer value
        // is dropped too, so the caller counts the adopted value as a change and the control is
        // told to show it.
        if (_timeProvider.GetUtcNow() - pending.SentAt >= PendingWriteTimeout)
        {
            _pendingWrites.Remove(key);
            _peerValues.Remove(key);
            return false;
        }

        // While still inside the window, a mismatched echo is ignored and the pending value stays
        // visible.
        return true;
    }

    /// <summary>
    /// Any nonzero value reads as true, including negatives and fractions.
    /// </summary>
    private bool GetBool(ChannelEffectParameter parameter) => GetDouble(parameter) != 0d;

    private double GetDouble(ChannelEffectParameter parameter)
    {
        if (_pendingWrites.TryGetValue(parameter.Key, out var pending))
        {
            return pending.Value;
        }

        // Unknown keys read as 0, and therefore as false.
        return _peerValues.TryGetValue(parameter.Key, out var value) ? value : 0d;
    }

    private void SetBool(ChannelEffectParameter parameter, bool value, [CallerMemberName] string propertyName = null)
    {
        SetDouble(parameter, value ? 1d : 0d, propertyName);
    }

    private void SetDouble(ChannelEffectParameter parameter, double value, [CallerMemberName] string propertyName = null)
    {
        // Compares against what the getter shows, whether pending or peer; with a double.Epsilon
        // margin this is effectively an exact match, so an unchanged value is not resent.
        if (Math.Abs(GetDouble(parameter) - value) <= double.Epsilon)
        {
            return;
        }

        // A parameter the peer has not reported is never sent, and no change notification is
        // raised for it.
        if (!_capabilities.AvailableParameterKeys.Contains(parameter.Key))
        {
            return;
        }

        // The pending write is recorded before pushing, so the getter already returns the new
        // value when the notification fires. A later write to the same key replaces the entry and
        // restarts its timeout.
        _pendingWrites[parameter.Key] = new PendingWrite(value, _timeProvider.GetUtcNow());
        _push(parameter, value);
        OnPropertyChanged(propertyName);
    }

    private void NotifyVisibilityChanged()
    {
        OnPropertyChanged(nameof(WaveDeviceType));
        OnPropertyChanged(nameof(ShowHardwareEffectsSection));
        OnPropertyChanged(nameof(ShowDeviceEffectsPanel));
        OnPropertyChanged(nameof(ShowLowcutOnOff));
        OnPropertyChanged(nameof(ShowLowcutXLR));
        OnPropertyChanged(nameof(ShowExpander));
        OnPropertyChanged(nameof(ShowCompressor));
        OnPropertyChanged(nameof(ShowFourBandEqualizer));
        OnPropertyChanged(nameof(ShowBetterMaker));
        OnPropertyChanged(nameof(ShowVoiceFocus));
        OnPropertyChanged(nameof(ShowChannelBoost));
        OnPropertyChanged(nameof(HasAnyEffectRows));
    }

    private void SyncSelectedLowcutXlrFromPeer()
    {
        // When Decode returns null, the current selection is kept.
        var decoded = LowcutXlrBandEncoding.Decode(GetBool(ChannelEffectParameters.LowCut1), GetBool(ChannelEffectParameters.LowCut2));
        if (decoded is null || _selectedLowcutXlrValue?.Value == decoded)
        {
            return;
        }

        // Only an item already in the collection can be selected; if none matches, the selection
        // stays. The field is set directly, bypassing the setter, so nothing is written back to
        // the peer.
        foreach (var item in LowcutXlrValues)
        {
            if (item.Value == decoded)
            {
                _selectedLowcutXlrValue = item;
                OnPropertyChanged(nameof(SelectedLowcutXlrValue));
                return;
            }
        }
    }

    private void NotifyValuesChanged()
    {
        OnPropertyChanged(nameof(IsLowcutOn));
        OnPropertyChanged(nameof(IsLowcutXlrOn));
        // Runs on every value notification, keeping the selection in step with band values that
        // were echoed or adopted.
        SyncSelectedLowcutXlrFromPeer();
        OnPropertyChanged(nameof(IsExpanderOn));
        OnPropertyChanged(nameof(IsCompressorOn));
        OnPropertyChanged(nameof(IsFourBandEqualizerOn));
        OnPropertyChanged(nameof(IsBetterMakerOn));
        OnPropertyChanged(nameof(BetterMakerValue));
        OnPropertyChanged(nameof(IsVoiceFocusOn));
        OnPropertyChanged(nameof(VoiceFocusValue));
        OnPropertyChanged(nameof(IsChannelBoostOn));
        OnPropertyChanged(nameof(ChannelBoostDecibelValue));
        OnPropertyChanged(nameof(HasAnyEffectRows));
    }

    /// <summary>
    /// SentAt is compared with the TimeProvider's current time to decide when the hold expires.
    /// </summary>
    private readonly record struct PendingWrite(double Value, DateTimeOffset SentAt);
}
