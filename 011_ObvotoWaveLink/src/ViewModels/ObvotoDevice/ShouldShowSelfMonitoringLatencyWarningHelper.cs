using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.Configuration;
using System.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

/// <summary>
/// For a given <see cref="ObvotoDevicePropertiesViewModel"/> and its associated <see cref="AudioEffectListViewModel"/>,
/// enables the user to see when and why they should show a self-monitoring latency warning.
/// </summary>
/// <remarks>
/// Should have the same lifetime as the <see cref="ObvotoDevicePropertiesViewModel"/>.
/// Call <see cref="Dispose"/> before discarding.
/// </remarks>
public class ShouldShowSelfMonitoringLatencyWarningHelper : IDisposable
{
    private readonly ObvotoDevicePropertiesViewModel _obvotoDevicePropertiesViewModel;
    private readonly AudioEffectListViewModel _audioEffectListViewModel;
    private readonly ISettingsService _settingsService;

    /// <summary>
    /// The cached values are the previous state, used to detect transitions from false to true.
    /// </summary>
    private bool _shouldShowCached;
    private SelfMonitoringLatencyWarningEventArgs? _eventArgsCached;
    private bool _existsActiveEffectCached;

    /// <summary>
    /// Event that fires when:
    ///     - <see cref="ShouldShow"/> property changes from false to true
    ///     - <see cref="Option"/> is <see cref="SelfMonitoringLatencyWarningOption.ShowDefault"/>
    ///     - The context for the warning hasn't been shown before
    /// </summary>
    public event EventHandler<SelfMonitoringLatencyWarningEventArgs?>? Show;

    /// <summary>
    /// Whether we should show warnings for the provided <see cref="ObvotoDevicePropertiesViewModel"/>.
    /// Not state dependent.
    /// </summary>
    public bool AppliesForWaveDeviceType => _obvotoDevicePropertiesViewModel.WaveDeviceType.IsMK2Device();

    /// <summary>
    /// Active <see cref="SelfMonitoringLatencyWarningOption"/>.
    /// If <see cref="SelfMonitoringLatencyWarningOption.ShowOnButtonClick"/> then <see cref="ShouldShow"/> has no affect.
    /// Otherwise, this property corresponds to settings on whether we should automatically show the warning for specific events. 
    /// </summary>
    public SelfMonitoringLatencyWarningOption Option { get; set; }

    /// <summary>
    /// Whether we should show warnings in the given <see cref="SelfMonitoringLatencyWarningContext"/>.
    /// Takes into account if show event has been fired but the user has not acknowledged the warning.
    /// <br/>
    /// This value is set to false after <see cref="NotifyShown"/> is called.
    /// </summary>
    public bool ShouldShow(SelfMonitoringLatencyWarningContext context) => GetShowEventFiredForContext(context) && !GetNotifiedShownForContext(context);

    /// <summary>
    /// Most recent event args originating from show event.
    /// </summary>
    public SelfMonitoringLatencyWarningEventArgs? LatestEventArgs { get => _eventArgsCached; }

    /// <summary>
    /// Notifies that the warning has been shown for the provided context.
    /// Guarantees <see cref="ShouldShow"/> will be false for the rest of the application lifetime after executing.
    /// </summary>
    public void NotifyShown(SelfMonitoringLatencyWarningContext context)
    {
        SetNotifiedShownForContext(context);
        _eventArgsCached = null;
        if (NotifiedShownForAllContexts)
        {
            Dispose();
        }
    }

    /// <summary>
    /// Voice focus counts as an active effect alongside the effect list.
    /// </summary>
    private bool ExistsActiveEffect => _obvotoDevicePropertiesViewModel.IsVoiceFocusOn || _audioEffectListViewModel.IsAnyEffectActive;

    /// <summary>
    /// Reads persisted settings on every call, so a flag set by another helper instance or through
    /// settings is seen here too.
    /// </summary>
    private bool NotifiedShownForAllContexts => Enum.GetValues<SelfMonitoringLatencyWarningContext>().ToList().All(GetNotifiedShownForContext);

    private readonly List<SelfMonitoringLatencyWarningContext> _contextsShowEventFiredFor = new();

    /// <summary>
    /// Several triggers share one context, so the warning fires at most once per context. For
    /// example, a DirectMonitorVolume change suppresses a later
    /// AreVstEffectsIncludedInDirectMonitoring warning.
    /// </summary>
    public static SelfMonitoringLatencyWarningContext GetContext(SelfMonitoringLatencyWarningTrigger trigger) => trigger switch
    {
        SelfMonitoringLatencyWarningTrigger.DirectMonitorVolume => SelfMonitoringLatencyWarningContext.InputAndMonitoring,
        SelfMonitoringLatencyWarningTrigger.AreVstEffectsIncludedInDirectMonitoring => SelfMonitoringLatencyWarningContext.InputAndMonitoring,
        SelfMonitoringLatencyWarningTrigger.IsVoiceFocusOn => SelfMonitoringLatencyWarningContext.Effects,
        SelfMonitoringLatencyWarningTrigger.IsAudioEffectActive => SelfMonitoringLatencyWarningContext.Effects,
        _ => throw new ArgumentOutOfRangeException(nameof(trigger), $"Not expected to have trigger of type {trigger}")
    };

    public ShouldShowSelfMonitoringLatencyWarningHelper(ObvotoDevicePropertiesViewModel obvotoDevicePropertiesViewModel, AudioEffectListViewModel audioEffectListViewModel, ISettingsService settingsService)
    {
        _obvotoDevicePropertiesViewModel = obvotoDevicePropertiesViewModel;
        _audioEffectListViewModel = audioEffectListViewModel;
        _settingsService = settingsService;
        // Helpers for non-MK2 devices, or where every context is already acknowledged, never
        // subscribe. Dispose is still safe to call, since removing handlers that were never added
        // does nothing.
        if (!AppliesForWaveDeviceType || NotifiedShownForAllContexts)
        {
            return;
        }

        // Seeds the active-effect cache and _shouldShowCached without firing, so conditions
        // already true at startup do not raise Show.
        _existsActiveEffectCached = ExistsActiveEffect;
        UpdateShouldShow(false, null);
        _settingsService.Changed += OnSettingsChanged;
        _obvotoDevicePropertiesViewModel.PropertyChanged += OnDevicePropertyChanged;
        _audioEffectListViewModel.AudioEffectConfigChanged += OnAudioEffectConfigChanged;
    }

    /// <summary>
    /// Unsubscribes from all event and disables all warnings. If you discard this class, this must be called.
    /// </summary>
    public void Dispose()
    {
        _settingsService.Changed -= OnSettingsChanged;
        _obvotoDevicePropertiesViewModel.PropertyChanged -= OnDevicePropertyChanged;
        _audioEffectListViewModel.AudioEffectConfigChanged -= OnAudioEffectConfigChanged;
        _shouldShowCached = false;
        _eventArgsCached = null;
    }

    private void OnDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.DirectMonitorVolume))
        {
            UpdateShouldShow(true, new SelfMonitoringLatencyWarningEventArgs(SelfMonitoringLatencyWarningTrigger.DirectMonitorVolume));
        }
        else if (e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.AreVstEffectsIncludedInDirectMonitoring))
        {
            UpdateShouldShow(true, new SelfMonitoringLatencyWarningEventArgs(SelfMonitoringLatencyWarningTrigger.AreVstEffectsIncludedInDirectMonitoring));
        }
        else if (e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.IsVoiceFocusOn))
        {
            ProcessAudioEffectStateChanged(SelfMonitoringLatencyWarningTrigger.IsVoiceFocusOn);
        }
    }

    private void OnAudioEffectConfigChanged(object? sender, EventArgs e) => ProcessAudioEffectStateChanged(SelfMonitoringLatencyWarningTrigger.IsAudioEffectActive);

    private void ProcessAudioEffectStateChanged(SelfMonitoringLatencyWarningTrigger trigger)
    {
        if (_existsActiveEffectCached != ExistsActiveEffect)
        {
            var existsNewActiveEffect = !_existsActiveEffectCached && ExistsActiveEffect;
            // Reports the first enabled effect in the list, which is not necessarily the one that
            // was just switched on. Voice focus triggers carry no ID.
            var effectActionType = existsNewActiveEffect && trigger == SelfMonitoringLatencyWarningTrigger.IsAudioEffectActive ? _audioEffectListViewModel.AudioEffectsList.FirstOrDefault(filterConfig => filterConfig.IsEnabled)?.ConfigId : null;
            // When an effect is switched off, null args and no firing also clear LatestEventArgs.
            SelfMonitoringLatencyWarningEventArgs? eventArgs = existsNewActiveEffect ? new SelfMonitoringLatencyWarningEventArgs(trigger, effectActionType) : null;
            UpdateShouldShow(existsNewActiveEffect, eventArgs);
            // The cache is updated only on a change, so repeated notifications with the same state
            // are ignored.
            _existsActiveEffectCached = ExistsActiveEffect;
        }
    }

    private void UpdateShouldShow(bool fireShowEvent = true, SelfMonitoringLatencyWarningEventArgs? eventArgs = null)
    {
        if (NotifiedShownForAllContexts)
        {
            Dispose();
            return;
        }
        // A warning applies only when monitoring is audible (TrueDirectMonitorVolume above 0), VST
        // effects are routed into monitoring, and some effect is active.
        var shouldShow = AppliesForWaveDeviceType && _obvotoDevicePropertiesViewModel.TrueDirectMonitorVolume > 0 && _obvotoDevicePropertiesViewModel.AreVstEffectsIncludedInDirectMonitoring && ExistsActiveEffect;
        // Fires only on a false-to-true transition, once per context per helper instance, and
        // never after the context is acknowledged. When fireShowEvent is true, eventArgs must not
        // be null.
        if (Option == SelfMonitoringLatencyWarningOption.ShowDefault && fireShowEvent && !_shouldShowCached && shouldShow && !GetShowEventFiredForTrigger(eventArgs!.Trigger) && !GetNotifiedShownForTrigger(eventArgs.Trigger))
        {
            Show?.Invoke(this, eventArgs);
            SetShowEventFiredForTrigger(eventArgs.Trigger);
        }

        _shouldShowCached = shouldShow;
        // Overwritten on every update, including with null, so LatestEventArgs reflects only the
        // latest call.
        _eventArgsCached = eventArgs;
    }

    /// <summary>
    /// Another instance or the settings UI can acknowledge both contexts; this handler stops
    /// listening when that happens.
    /// </summary>
    private void OnSettingsChanged(object? sender, (string SectionName, string Property) e)
    {
        if (NotifiedShownForAllContexts)
        {
            Dispose();
        }
    }

    private bool GetShowEventFiredForContext(SelfMonitoringLatencyWarningContext context) => _contextsShowEventFiredFor.Contains(context);

    private bool GetShowEventFiredForTrigger(SelfMonitoringLatencyWarningTrigger trigger) => GetShowEventFiredForContext(GetContext(trigger));

    /// <summary>
    /// The list is kept free of duplicates.
    /// </summary>
    private void SetShowEventFiredForTrigger(SelfMonitoringLatencyWarningTrigger trigger)
    {
        var context = GetContext(trigger);
        if (!_contextsShowEventFiredFor.Contains(context))
        {
            _contextsShowEventFiredFor.Add(context);
        }
    }

    private bool GetNotifiedShownForContext(SelfMonitoringLatencyWarningContext context)
    {
        return this._settingsService.Get<bool>(GetSetting(context));
    }

    private void SetNotifiedShownForContext(SelfMonitoringLatencyWarningContext context)
    {
        this._settingsService.Set(GetSetting(context), true);
    }

    private bool GetNotifiedShownForTrigger(SelfMonitoringLatencyWarningTrigger trigger) => GetNotifiedShownForContext(GetContext(trigger));

    private static Setting<bool> GetSetting(SelfMonitoringLatencyWarningContext context) => context switch
    {
        SelfMonitoringLatencyWarningContext.InputAndMonitoring => WaveLinkSettings.SelfMonitoringLatencyWarningShownForInputAndMonitoring,
        SelfMonitoringLatencyWarningContext.Effects => WaveLinkSettings.SelfMonitoringLatencyWarningShownForEffects,
        _ => throw new ArgumentOutOfRangeException(nameof(context), $"Not expected to have context of type {context}")
    };
}
