using System.ComponentModel;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// ViewModel for camera exposure control group.
/// </summary>
/// <remarks>
/// Holds the auto exposure, auto exposure lock, exposure metering, exposure
/// compensation, shutter speed and ISO controls and coordinates their
/// availability and visibility against the Auto Exposure control.
/// </remarks>
internal class ExposureSettingGroupViewModel : CameraSettingGroupViewModel
{
    /// <summary>
    /// The group name "Exposure" goes to the base class.
    /// </summary>
    public ExposureSettingGroupViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, ISettingsService settingsService, ILocalizationManager localizationManager, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, "Exposure", settingsService, audioVideoState)
    {
    }

    /// <summary>
    /// Gets the auto exposure setting view model.
    /// </summary>
    public AutoExposureSettingViewModel? AutoExposureVm { get; private set; }

    /// <summary>
    /// Gets the auto exposure lock setting view model, or null when the
    /// device doesn't support locking the exposure decision.
    /// </summary>
    public AutoExposureLockSettingViewModel? AutoExposureLockVm { get; private set; }

    /// <summary>
    /// Gets the exposure metering setting view model, or null when the device does
    /// not expose the UVC exposure metering mode.
    /// </summary>
    public ExposureMeteringSettingViewModel? ExposureMeteringVm { get; private set; }

    /// <summary>
    /// Gets the exposure compensation setting view model.
    /// </summary>
    public ExposureCompensationSettingViewModel? EvCompensationVm { get; private set; }

    /// <summary>
    /// Gets the shutter speed setting view model.
    /// </summary>
    public ShutterSpeedSettingViewModel? ShutterSpeedVm { get; private set; }

    /// <summary>
    /// Gets the ISO setting view model.
    /// </summary>
    public ISOSettingViewModel? ISOVm { get; private set; }

    /// <summary>
    /// Asynchronously tries to create an instance of <see cref="ExposureSettingGroupViewModel"/> with all nested exposure settings.
    /// </summary>
    public static async Task<ExposureSettingGroupViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState, ISettingsService settingsService, ILocalizationManager localizationManager)
    {
        // Concurrently query support for all supported settings
        Task<AutoExposureSettingViewModel?> autoExposureTask = AutoExposureSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        // All six support queries start before any is awaited, so they run concurrently instead of
        // one after another.
        Task<AutoExposureLockSettingViewModel?> autoExposureLockTask = AutoExposureLockSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        Task<ExposureMeteringSettingViewModel?> exposureMeteringTask = ExposureMeteringSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState, localizationManager);
        Task<ExposureCompensationSettingViewModel?> evTask = ExposureCompensationSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        Task<ShutterSpeedSettingViewModel?> shutterTask = ShutterSpeedSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        Task<ISOSettingViewModel?> isoTask = ISOSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);

        // Wait for all tasks to complete
        await Task.WhenAll(autoExposureTask, autoExposureLockTask, exposureMeteringTask, evTask, shutterTask, isoTask);

        // Get results
        AutoExposureSettingViewModel? autoExposure = await autoExposureTask;
        // Every task has already completed after WhenAll, so these awaits only unwrap the results.
        AutoExposureLockSettingViewModel? autoExposureLock = await autoExposureLockTask;
        ExposureMeteringSettingViewModel? exposureMetering = await exposureMeteringTask;
        ExposureCompensationSettingViewModel? evCompensation = await evTask;
        ShutterSpeedSettingViewModel? shutterSpeed = await shutterTask;
        ISOSettingViewModel? iso = await isoTask;

        // Return null if none of the settings are supported
        if (autoExposure is null && autoExposureLock is null && exposureMetering is null && evCompensation is null && shutterSpeed is null && iso is null)
        {
            // A device with no exposure controls gets no group at all rather than an empty one.
            return null;
        }

        var vm = new ExposureSettingGroupViewModel(model, dispatcher, settingsService, localizationManager, audioVideoState)
        {
            AutoExposureVm = autoExposure,
            AutoExposureLockVm = autoExposureLock,
            ExposureMeteringVm = exposureMetering,
            EvCompensationVm = evCompensation,
            ShutterSpeedVm = shutterSpeed,
            ISOVm = iso
        };

        // Auto exposure keeps a reference to the lock, which may be null when the device has no
        // lock support.
        if (vm.AutoExposureVm is not null)
        {
            vm.AutoExposureVm.AutoLockSettingVm = vm.AutoExposureLockVm;
        }

        vm.AddSettings(vm.AutoExposureVm, vm.AutoExposureLockVm, vm.ExposureMeteringVm, vm.EvCompensationVm, vm.ShutterSpeedVm, vm.ISOVm);

        // The lock gets no row of its own; it is surfaced through HasLock, IsLocked and
        // IsLockEnabled on the group instead.
        if (vm.AutoExposureLockVm is not null)
        {
            vm.AutoExposureLockVm.IsShown = false;
        }

        // Subscribing before the first UpdateEnabledStates means that visibility follows every
        // later change after this initial computation.
        vm.SubscribeToAutoExposureEnabledSources();
        vm.UpdateEnabledStates();

        return vm;
    }

    /// <summary>
    /// True when the device supports the auto exposure lock.
    /// </summary>
    public bool HasLock => AutoExposureLockVm is not null;

    /// <summary>
    /// True while the lock control is enabled.
    /// </summary>
    public bool IsLockEnabled => AutoExposureLockVm?.IsEnabled ?? false;

    /// <summary>
    /// Reads false and ignores writes when the device has no lock, so bindings need no null checks.
    /// </summary>
    public bool IsLocked
    {
        get => AutoExposureLockVm?.IsAutoLockOn ?? false;
        set
        {
            if (AutoExposureLockVm is not null)
            {
                AutoExposureLockVm.IsAutoLockOn = value;
            }
        }
    }

    private void SubscribeToAutoExposureEnabledSources()
    {
        if (AutoExposureVm is not null)
        {
            AutoExposureVm.PropertyChanged += OnAutoExposurePropertyChanged;
        }

        if (AutoExposureLockVm is not null)
        {
            AutoExposureLockVm.PropertyChanged += OnAutoExposureLockPropertyChanged;
        }
    }

    private void OnAutoExposurePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only IsOn affects which controls are available; other property changes are ignored.
        if (e.PropertyName == nameof(AutoExposureSettingViewModel.IsOn))
        {
            UpdateEnabledStates();
        }
    }

    private void OnAutoExposureLockPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // Locking hides metering and compensation, so visibility is recomputed as well as
            // raising IsLocked.
            case nameof(AutoExposureLockSettingViewModel.IsAutoLockOn):
                OnPropertyChanged(nameof(IsLocked));
                UpdateEnabledStates();
                break;
            // Only forwarded for binding; a change in enablement does not alter the other
            // controls.
            case nameof(AutoExposureLockSettingViewModel.IsEnabled):
                OnPropertyChanged(nameof(IsLockEnabled));
                break;
        }
    }

    /// <summary>
    /// Recomputes the dependency states: the lock control is available only
    /// while Auto Exposure is on; shutter speed and ISO are shown only while
    /// Auto Exposure is off; exposure metering and exposure compensation are
    /// shown only while Auto Exposure is on and not locked.
    /// </summary>
    private void UpdateEnabledStates()
    {
        // A missing auto exposure control counts as manual, so shutter speed and ISO are shown
        // while metering and compensation are hidden.
        var isAutoOn = AutoExposureVm?.IsOn ?? false;
        var isLocked = AutoExposureLockVm?.IsAutoLockOn ?? false;

        if (AutoExposureLockVm is not null)
        {
            // The lock is enabled only while auto exposure is on.
            AutoExposureLockVm.ApplyContextEnabled(isAutoOn);
        }

        if (ShutterSpeedVm is not null)
        {
            ShutterSpeedVm.IsShown = !isAutoOn;
        }

        if (ISOVm is not null)
        {
            ISOVm.IsShown = !isAutoOn;
        }

        if (ExposureMeteringVm is not null)
        {
            // Metering and compensation stay hidden while locked, since locking keeps the current
            // exposure decision.
            ExposureMeteringVm.IsShown = isAutoOn && !isLocked;
        }

        if (EvCompensationVm is not null)
        {
            EvCompensationVm.IsShown = isAutoOn && !isLocked;
        }
    }

    /// <summary>
    /// Restores defaults in two phases: clears any active auto exposure lock
    /// first, then sets Auto Exposure to the opposite of its default and
    /// restores the controls that apply in that state, then sets Auto Exposure
    /// to its default and restores the controls that apply there. When Auto
    /// Exposure already matches its default it is flipped first, so the
    /// device always goes through the transition.
    /// </summary>
    internal override async Task RestoreDefaultsAsync()
    {
        if (AutoExposureLockVm is not null)
        {
            // Clearing the lock comes first; otherwise a held lock could keep the auto-only
            // controls from taking their defaults.
            await AutoExposureLockVm.ClearLockAsync();
        }

        if (AutoExposureVm is not null)
        {
            // When the device reports no default, the current state is treated as the default.
            var desiredIsAuto = await AutoExposureVm.GetDefaultIsOnAsync() ?? AutoExposureVm.IsOn;

            // Flip to the opposite first so the subsequent restore lands on
            // the desired state.
            if (AutoExposureVm.IsOn == desiredIsAuto)
            {
                // Example: the default is on and the current state is on, so the control is
                // switched off, manual defaults are restored, then it is switched back on and the
                // auto defaults are restored.
                await AutoExposureVm.SetAutoAsync(!desiredIsAuto);
            }

            // Each group of controls is restored only while the device is in the mode where that
            // group applies.
            await RestoreGatedDefaultsAsync(!desiredIsAuto);
            await AutoExposureVm.SetAutoAsync(desiredIsAuto);
            await RestoreGatedDefaultsAsync(desiredIsAuto);
        }
        else
        {
            // Without an auto exposure control both groups are still restored, manual first.
            await RestoreGatedDefaultsAsync(false);
            await RestoreGatedDefaultsAsync(true);
        }

        // Recomputes visibility once at the end, because the intermediate flips could leave it
        // stale.
        UpdateEnabledStates();
    }

    /// <summary>
    /// When autoOn is true, metering and compensation are restored; otherwise shutter speed and
    /// ISO.
    /// </summary>
    private async Task RestoreGatedDefaultsAsync(bool autoOn)
    {
        if (autoOn)
        {
            if (ExposureMeteringVm is not null)
            {
                await ExposureMeteringVm.RestoreDefaultsAsync();
            }
            if (EvCompensationVm is not null)
            {
                await EvCompensationVm.RestoreDefaultsAsync();
            }
        }
        else
        {
            if (ShutterSpeedVm is not null)
            {
                await ShutterSpeedVm.RestoreDefaultsAsync();
            }
            if (ISOVm is not null)
            {
                await ISOVm.RestoreDefaultsAsync();
            }
        }
    }

    /// <summary>
    /// Unsubscribes the handlers added at creation, so the child view models no longer hold a
    /// reference to this group.
    /// </summary>
    public override void Dispose()
    {
        if (AutoExposureVm is not null)
        {
            AutoExposureVm.PropertyChanged -= OnAutoExposurePropertyChanged;
        }
        if (AutoExposureLockVm is not null)
        {
            AutoExposureLockVm.PropertyChanged -= OnAutoExposureLockPropertyChanged;
        }

        base.Dispose();
    }
}
