using System.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// White balance group: auto white balance toggle, white balance lock, temperature, tint.
/// Temperature and tint are shown only while automatic white balance is off; the lock is
/// enabled only while automatic white balance is on.
/// </summary>
internal class WhiteBalanceSettingGroupViewModel : CameraSettingGroupViewModel
{
    /// <inheritdoc />
    public WhiteBalanceSettingGroupViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ISettingsService settingsService,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, "WhiteBalance", settingsService, audioVideoState)
    {
    }

    /// <summary>
    /// The auto white balance toggle, or <see langword="null"/> when the device has no automatic white balance.
    /// </summary>
    public AutoWhiteBalanceSettingViewModel? AutoWhiteBalanceSettingVm { get; private set; }

    /// <summary>
    /// The auto white balance lock toggle, or <see langword="null"/> when the device reports no such toggle.
    /// </summary>
    public AutoWhiteBalanceLockSettingViewModel? AutoWhiteBalanceLockSettingVm { get; private set; }

    /// <summary>
    /// The temperature slider, or <see langword="null"/> when the device has no such control.
    /// </summary>
    public TemperatureSettingViewModel? TemperatureSettingVm { get; private set; }

    /// <summary>
    /// The tint slider, or <see langword="null"/> when the device has no such control.
    /// </summary>
    public TintSettingViewModel? TintSettingVm { get; private set; }
    public static async Task<WhiteBalanceSettingGroupViewModel?> TryCreateAsync(
        IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher,
        IAudioVideoState audioVideoState, ISettingsService settingsService)
    {
        // The four device queries start together and are awaited together, so the group's build
        // time is the slowest query rather than their sum.
        var autoWhiteBalanceSettingVm = AutoWhiteBalanceSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        var autoWhiteBalanceLockSettingVm = AutoWhiteBalanceLockSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        var temperatureSettingVm = TemperatureSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        var tintSettingVm = TintSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        await Task.WhenAll(autoWhiteBalanceSettingVm, autoWhiteBalanceLockSettingVm, temperatureSettingVm, tintSettingVm);

        // A group with no supported controls is dropped entirely rather than shown empty.
        if (autoWhiteBalanceSettingVm.Result is null
            && autoWhiteBalanceLockSettingVm.Result is null
            && temperatureSettingVm.Result is null
            && tintSettingVm.Result is null)
        {
            return null;
        }

        var result = new WhiteBalanceSettingGroupViewModel(model, dispatcher, settingsService, audioVideoState)
        {
            AutoWhiteBalanceSettingVm = autoWhiteBalanceSettingVm.Result,
            AutoWhiteBalanceLockSettingVm = autoWhiteBalanceLockSettingVm.Result,
            TemperatureSettingVm = temperatureSettingVm.Result,
            TintSettingVm = tintSettingVm.Result,
        };
        if (result.AutoWhiteBalanceSettingVm is not null)
        {
            // Hands the lock to the auto toggle so the auto toggle can reach it; this happens only
            // when both exist.
            result.AutoWhiteBalanceSettingVm.AutoLockSettingVm = result.AutoWhiteBalanceLockSettingVm;
        }

        result.AddSettings(result.AutoWhiteBalanceSettingVm, result.AutoWhiteBalanceLockSettingVm,
            result.TemperatureSettingVm, result.TintSettingVm);

        if (result.AutoWhiteBalanceLockSettingVm is not null)
        {
            // The lock is hidden from the general list after AddSettings; the group exposes it
            // through HasLock, IsLocked and IsLockEnabled instead.
            result.AutoWhiteBalanceLockSettingVm.IsShown = false;
        }
        // Subscriptions come before the first UpdateEnabledStates so no toggle change in between
        // is missed, and that first call sets visibility from the starting values.
        result.SubscribeToAutoWhiteBalanceEnabledSources();
        result.UpdateEnabledStates();

        return result;
    }
    /// <summary>
    /// Whether the group carries an automatic white balance lock.
    /// </summary>
    public bool HasLock => AutoWhiteBalanceLockSettingVm != null;

    /// <summary>
    /// Whether the wrapped lock setting is itself enabled.
    /// </summary>
    public bool IsLockEnabled => AutoWhiteBalanceLockSettingVm?.IsEnabled ?? false;

    /// <summary>
    /// Gets or sets whether the automatic white balance lock is on.
    /// </summary>
    public bool IsLocked
    {
        get => AutoWhiteBalanceLockSettingVm?.IsAutoLockOn ?? false;
        set
        {
            if (AutoWhiteBalanceLockSettingVm != null)
            {
                AutoWhiteBalanceLockSettingVm.IsAutoLockOn = value;
            }
        }
    }

    private void SubscribeToAutoWhiteBalanceEnabledSources()
    {
        if (AutoWhiteBalanceSettingVm != null)
        {
            AutoWhiteBalanceSettingVm.PropertyChanged += OnAutoWhiteBalancePropertyChanged;
        }

        if (AutoWhiteBalanceLockSettingVm != null)
        {
            AutoWhiteBalanceLockSettingVm.PropertyChanged += OnAutoWhiteBalanceLockPropertyChanged;
        }
    }

    private void OnAutoWhiteBalancePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AutoToggleSettingViewModel.IsOn))
        {
            UpdateEnabledStates();
        }
    }

    private void OnAutoWhiteBalanceLockPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(AutoLockToggleSettingViewModel.IsAutoLockOn):
                // IsLocked is computed from the lock view model, so its change must be relayed for
                // bindings on the group to refresh.
                OnPropertyChanged(nameof(IsLocked));
                UpdateEnabledStates();
                break;
            case nameof(AutoLockToggleSettingViewModel.IsEnabled):
                OnPropertyChanged(nameof(IsLockEnabled));
                break;
        }
    }

    /// <summary>
    /// Applies the "Temperature and Tint appear when Auto White Balance is off" gating.
    /// </summary>
    private void UpdateEnabledStates()
    {
        // With no auto toggle, auto white balance counts as off, so temperature and tint stay
        // visible.
        bool isAutoWhiteBalanceOn = AutoWhiteBalanceSettingVm?.IsOn ?? false;

        if (TemperatureSettingVm is { } temperatureVm)
        {
            temperatureVm.IsShown = !isAutoWhiteBalanceOn;
        }

        if (TintSettingVm is { } tintVm)
        {
            tintVm.IsShown = !isAutoWhiteBalanceOn;
        }

        // The lock pins the automatic estimate, so it is only available while automatic
        // white balance is on.
        AutoWhiteBalanceLockSettingViewModel? lockVm = AutoWhiteBalanceLockSettingVm;
        if (lockVm is not null)
        {
            lockVm.ApplyContextEnabled(isAutoWhiteBalanceOn);
        }
    }

    /// <inheritdoc />
    internal override async Task RestoreDefaultsAsync()
    {
        if (AutoWhiteBalanceLockSettingVm != null)
        {
            // The lock is cleared first so it does not pin the automatic estimate while the mode
            // switches below.
            await AutoWhiteBalanceLockSettingVm.ClearLockAsync();
        }

        if (AutoWhiteBalanceSettingVm != null)
        {
            // Use the default AWB value (or the current one when there is none), switch to the
            // opposite mode first so that the change back is applied, and restore the gated
            // controls in both modes.
            bool target = await AutoWhiteBalanceSettingVm.GetDefaultIsOnAsync()
                ?? AutoWhiteBalanceSettingVm.IsOn;

            // Example: default on and currently on, so switch off first; then restore the manual
            // controls while off, switch on, and the final restore call does nothing because auto
            // is on.
            if (AutoWhiteBalanceSettingVm.IsOn == target)
            {
                await AutoWhiteBalanceSettingVm.SetAutoAsync(!target);
            }

            // RestoreGatedDefaultsAsync acts only for a false argument, so exactly one of these
            // two calls restores temperature and tint: the one made while auto white balance is
            // off.
            await RestoreGatedDefaultsAsync(!target);
            await AutoWhiteBalanceSettingVm.SetAutoAsync(target);
            await RestoreGatedDefaultsAsync(target);
        }
        else
        {
            // No AWB toggle: normalize both modes.
            await RestoreGatedDefaultsAsync(false);
            // Only the false call does any work; the pair mirrors the branch above.
            await RestoreGatedDefaultsAsync(true);
        }

        // The mode may have changed without the toggle raising IsOn, so visibility is recomputed
        // explicitly.
        UpdateEnabledStates();
    }

    /// <summary>
    /// Restores the gated white balance controls to their defaults, only when the given
    /// AWB mode is off.
    /// </summary>
    private async Task RestoreGatedDefaultsAsync(bool autoOn)
    {
        if (autoOn)
        {
            return;
        }

        if (TemperatureSettingVm is { } temp)
        {
            await temp.RestoreDefaultsAsync();
        }

        if (TintSettingVm is { } tint)
        {
            await tint.RestoreDefaultsAsync();
        }
    }

    public override void Dispose()
    {
        if (AutoWhiteBalanceSettingVm != null)
        {
            // Mirrors the subscriptions made at creation so the child view models do not keep the
            // group alive.
            AutoWhiteBalanceSettingVm.PropertyChanged -= OnAutoWhiteBalancePropertyChanged;
        }

        if (AutoWhiteBalanceLockSettingVm != null)
        {
            AutoWhiteBalanceLockSettingVm.PropertyChanged -= OnAutoWhiteBalanceLockPropertyChanged;
        }

        base.Dispose();
    }
}
