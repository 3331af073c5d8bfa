/*
 * Builds and coordinates the white balance group. It creates the Auto WB, Auto WB Lock,
 * temperature and tint settings together, keeps whichever the device supports, and links Auto WB
 * to the lock. Afterwards, PropertyChanged events from the Auto WB and lock settings call the base
 * gating hook. UpdateEnabledStates hides temperature and tint while Auto WB is on and passes the
 * Auto WB state to the lock. IsLocked and IsLockEnabled relay the lock's state and raise their own
 * notifications, and Dispose detaches both handlers before the base cleanup.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// White balance domain group: Auto WB (leftmost) plus locked temperature/tint sliders to its right.
/// Temperature and tint only appear when Auto WB is off. Owns the Auto WB lock visibility rule
/// and app shortcut routing.
/// </summary>
internal class WhiteBalanceSettingGroupViewModel : CameraSettingGroupViewModel
{
  public WhiteBalanceSettingGroupViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, ISettingsService settingsService, IAudioVideoState audioVideoState = null)
    : base(model, dispatcher, "WhiteBalance", settingsService, audioVideoState)
  {
  }

  public AutoWhiteBalanceSettingViewModel AutoWhiteBalanceSettingVm { get; private set; }
  public AutoWhiteBalanceLockSettingViewModel AutoWhiteBalanceLockSettingVm { get; private set; }
  public TemperatureSettingViewModel TemperatureSettingVm { get; private set; }
  public TintSettingViewModel TintSettingVm { get; private set; }

  public static async Task<WhiteBalanceSettingGroupViewModel> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher,
    IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState audioVideoState, ISettingsService settingsService)
  {
    // All four factories start before any is awaited, so their device queries can run at the same
    // time. Each one finishes with null when its control is absent.
    var autoWhiteBalanceSettingVm = AutoWhiteBalanceSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
    var autoWhiteBalanceLockSettingVm = AutoWhiteBalanceLockSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
    var temperatureSettingVm = TemperatureSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
    var tintSettingVm = TintSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);

    // Once WhenAll completes, reading each Result below no longer blocks.
    await Task.WhenAll(autoWhiteBalanceSettingVm, autoWhiteBalanceLockSettingVm, temperatureSettingVm, tintSettingVm);

    // Any white-balance control present on the device creates this group.
    if (autoWhiteBalanceSettingVm.Result == null && autoWhiteBalanceLockSettingVm.Result == null &&
        temperatureSettingVm.Result == null && tintSettingVm.Result == null)
    {
      // A device with no white balance control at all gets no group, so callers must handle null.
      return null;
    }

    var vm = new WhiteBalanceSettingGroupViewModel(model, dispatcher, settingsService, audioVideoState)
    {
      AutoWhiteBalanceSettingVm = autoWhiteBalanceSettingVm.Result,
      AutoWhiteBalanceLockSettingVm = autoWhiteBalanceLockSettingVm.Result,
      TemperatureSettingVm = temperatureSettingVm.Result,
      TintSettingVm = tintSettingVm.Result
    };

    if (vm.AutoWhiteBalanceSettingVm != null)
    {
      // The lock reference handed to Auto WB may itself be null when the device has no lock.
      vm.AutoWhiteBalanceSettingVm.AutoLockSettingVm = vm.AutoWhiteBalanceLockSettingVm;
    }

    // Every slot is passed, including null ones for missing controls.
    vm.AddSettings(
      vm.AutoWhiteBalanceSettingVm,
      vm.AutoWhiteBalanceLockSettingVm,
      vm.TemperatureSettingVm,
      vm.TintSettingVm
    );

    if (vm.AutoWhiteBalanceLockSettingVm != null)
    {
      // The lock is registered but hidden from the panel, while IsLocked still reads and writes
      // it.
      vm.AutoWhiteBalanceLockSettingVm.IsShown = false;
    }

    // Subscribing and then running one update makes the initial visibility match the current Auto
    // WB state without waiting for a change event.
    vm.SubscribeToAutoWhiteBalanceEnabledSources();
    vm.UpdateEnabledStates();

    return vm;
  }

  /// <summary>
  /// True when the device supports Auto White-Balance Lock.
  /// </summary>
  public bool HasLock => this.AutoWhiteBalanceLockSettingVm != null;

  /// <summary>
  /// Lock eligibility as reported by the Auto WB Lock setting.
  /// </summary>
  public bool IsLockEnabled => this.AutoWhiteBalanceLockSettingVm?.IsEnabled ?? false;

  /// <summary>
  /// Shortcut routing — toggles the device's Auto WB Lock when present.
  /// </summary>
  public bool IsLocked
  {
    // Reads false when the device has no lock, and the setter then ignores writes.
    get => this.AutoWhiteBalanceLockSettingVm?.IsAutoLockOn ?? false;
    set
    {
      if (this.AutoWhiteBalanceLockSettingVm != null)
      {
        this.AutoWhiteBalanceLockSettingVm.IsAutoLockOn = value;
      }
    }
  }

  private void SubscribeToAutoWhiteBalanceEnabledSources()
  {
    if (this.AutoWhiteBalanceSettingVm != null)
    {
      this.AutoWhiteBalanceSettingVm.PropertyChanged += this.OnAutoWhiteBalancePropertyChanged;
    }

    if (this.AutoWhiteBalanceLockSettingVm != null)
    {
      this.AutoWhiteBalanceLockSettingVm.PropertyChanged += this.OnAutoWhiteBalanceLockPropertyChanged;
    }
  }

  private void OnAutoWhiteBalancePropertyChanged(object sender, PropertyChangedEventArgs e)
  {
    // Only IsOn changes affect gating; other Auto WB property changes are ignored.
    if (e.PropertyName == nameof(AutoWhiteBalanceSettingViewModel.IsOn))
    {
      this.OnGatingSourceChanged();
    }
  }

  private void OnAutoWhiteBalanceLockPropertyChanged(object sender, PropertyChangedEventArgs e)
  {
    switch (e.PropertyName)
    {
      case nameof(AutoWhiteBalanceLockSettingViewModel.IsAutoLockOn):
        // Re-raises the change under the group's own property name so bindings to the group
        // refresh, then re-gates because the lock state is a gating source.
        this.OnPropertyChanged(nameof(this.IsLocked));
        this.OnGatingSourceChanged();
        break;
      case nameof(AutoWhiteBalanceLockSettingViewModel.IsEnabled):
        this.OnPropertyChanged(nameof(this.IsLockEnabled));
        break;
    }
  }

  protected override void UpdateEnabledStates()
  {
    // A missing Auto WB control counts as off, so temperature and tint stay visible. When Auto WB
    // is on, both are hidden and the lock receives true.
    var isAutoWhiteBalanceOn = this.AutoWhiteBalanceSettingVm?.IsOn ?? false;

    if (this.TemperatureSettingVm != null)
    {
      this.TemperatureSettingVm.IsShown = !isAutoWhiteBalanceOn;
    }

    if (this.TintSettingVm != null)
    {
      this.TintSettingVm.IsShown = !isAutoWhiteBalanceOn;
    }

    if (this.AutoWhiteBalanceLockSettingVm != null)
    {
      this.AutoWhiteBalanceLockSettingVm.ApplyContextEnabled(isAutoWhiteBalanceOn);
    }
  }

  /// <summary>
  /// Delegates to the shared auto-gated restore, passing RestoreGatedDefaultsAsync as the step for
  /// the manual sliders.
  /// </summary>
  protected override Task RestoreGroupDefaultsAsync() =>
    CameraSettingGroupViewModel.RestoreAutoGatedDefaultsAsync(this.AutoWhiteBalanceSettingVm, this.AutoWhiteBalanceLockSettingVm, this.RestoreGatedDefaultsAsync);

  private async Task RestoreGatedDefaultsAsync(bool autoOn)
  {
    // Slider defaults are skipped when Auto WB is on, because those sliders are hidden in that
    // state.
    if (autoOn)
    {
      return;
    }

    if (this.TemperatureSettingVm != null)
    {
      // Restores run one after another, so temperature finishes before tint starts.
      await this.TemperatureSettingVm.RestoreDefaultsAsync();
    }

    if (this.TintSettingVm != null)
    {
      await this.TintSettingVm.RestoreDefaultsAsync();
    }
  }

  public override void Dispose()
  {
    // Mirrors SubscribeToAutoWhiteBalanceEnabledSources so the child settings stop calling into
    // this group once it is disposed.
    if (this.AutoWhiteBalanceSettingVm != null)
    {
      this.AutoWhiteBalanceSettingVm.PropertyChanged -= this.OnAutoWhiteBalancePropertyChanged;
    }

    if (this.AutoWhiteBalanceLockSettingVm != null)
    {
      this.AutoWhiteBalanceLockSettingVm.PropertyChanged -= this.OnAutoWhiteBalanceLockPropertyChanged;
    }

    base.Dispose();
  }
}
