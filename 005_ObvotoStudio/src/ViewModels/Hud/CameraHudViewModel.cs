using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Ui.Converters;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// The product camera HUD: the ordered list of items and the readout the updater writes to them.
/// </summary>
public sealed partial class CameraHudViewModel : ObservableObject, IDisposable
{
    private readonly CameraHudUpdater _updater;

    [ObservableProperty]
    public partial bool HasVisibleItems { get; private set; }

    private bool _isStarted;
    private bool _isDisposed;

    internal CameraHudViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localization,
        ILogger<CameraHudUpdater> updaterLog)
        : this(new CameraHudPropertyReader(model, localization), model, dispatcher, localization, updaterLog)
    {
    }

    /// <summary>
    /// Creates the HUD reading through <paramref name="source"/> — a test seam, so the visibility
    /// rules can be exercised without a camera session.
    /// </summary>
    internal CameraHudViewModel(
        ICameraHudSource source,
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localization,
        ILogger<CameraHudUpdater> updaterLog)
    {
        Items = CreateItems(localization);
        _updater = new CameraHudUpdater(source, dispatcher, model, updaterLog);
        _updater.SnapshotUpdated += OnSnapshotUpdated;
    }

    public IReadOnlyList<CameraHudBarItemViewModel> Items { get; }

    /// <summary>
    /// Begins following the device. The items start hidden: an item is only shown once the readout
    /// has reported its camera property.
    /// </summary>
    public void Start()
    {
        if (_isStarted || _isDisposed)
        {
            return;
        }

        _isStarted = true;
        foreach (CameraHudBarItemViewModel item in Items)
        {
            item.IsVisible = false;
        }

        HasVisibleItems = false;
        _updater.Start();
    }

    /// <summary>
    /// Stops following the device. The items keep their last readout and visibility; the next
    /// <see cref="Start"/> re-reads the device and overwrites them.
    /// </summary>
    public void Stop()
    {
        if (!_isStarted)
        {
            return;
        }

        _isStarted = false;
        _updater.Stop();
    }

    /// <summary>
    /// Raised on the UI thread from the updater's refresh loop, so the items can be changed
    /// directly.
    /// </summary>
    private void OnSnapshotUpdated(object? sender, CameraHudSnapshot snapshot)
    {
        Apply(snapshot);
    }

    /// <summary>
    /// Every item is rewritten from each snapshot. An item the snapshot leaves out ends up hidden
    /// with a null value, rather than keeping a stale one.
    /// </summary>
    internal void Apply(CameraHudSnapshot snapshot)
    {
        foreach (CameraHudBarItemViewModel item in Items)
        {
            // Visibility is computed before the switch, because metering items can narrow it
            // further below.
            bool isShown = IsShown(item.Id, snapshot);
            switch (item)
            {
                case CameraHudBadgeViewModel badge:
                    // The lock shows only on a visible badge, so a hidden badge never carries a
                    // stale lock state.
                    badge.IsLocked = isShown && AutoModeOf(item.Id, snapshot).IsLocked;
                    break;
                case CameraHudValueViewModel value:
                    value.ValueText = snapshot.Values.GetValueOrDefault(item.Id)?.Text;

                    // A metering label with no matching glyph hides the item, even when IsShown
                    // allowed it. A label of null counts the same as an unknown term.
                    if (item.Id is CameraHudItemId.ExposureMetering or CameraHudItemId.FocusMetering)
                    {
                        // A metering mode is only shown when its term has a glyph of its own.
                        isShown &= CameraMeteringGlyphs.TryGetGlyph(
                            snapshot.Values.GetValueOrDefault(item.Id)?.OptionLabel,
                            out _);
                        // The label is cleared whenever the item is hidden, so it never holds onto
                        // the previous mode's term.
                        value.MeteringLabel = isShown
                            ? snapshot.Values.GetValueOrDefault(item.Id)?.OptionLabel
                            : null;
                    }

                    if (item.Id == CameraHudItemId.Temperature)
                    {
                        // The temperature is labelled by the auto-white-balance badge while that
                        // mode is active.
                        value.IsLabelledByBadge = snapshot.AutoWhiteBalance.IsActive;
                    }

                    break;
            }

            item.IsVisible = isShown;
        }

        // Computed after every item has been updated. It is false when the snapshot reports
        // nothing displayable.
        HasVisibleItems = Items.Any(item => item.IsVisible);
    }

    /// <summary>
    /// Whether the item belongs on the HUD at all — decided by the device, not by the user.
    /// </summary>
    internal static bool IsShown(CameraHudItemId id, CameraHudSnapshot snapshot)
    {
        // A metering or compensation value that is present still stays hidden while its auto mode
        // is off or locked, since the camera is not using it then.
        return id switch
        {
            CameraHudItemId.AutoExposure => snapshot.AutoExposure.IsActive,
            CameraHudItemId.AutoWhiteBalance => snapshot.AutoWhiteBalance.IsActive,
            CameraHudItemId.AutoFocus => snapshot.AutoFocus.IsActive,

            // These two are driven by the auto-exposure mode.
            CameraHudItemId.ExposureMetering or CameraHudItemId.ExposureCompensation =>
                IsUnlocked(snapshot.AutoExposure) && snapshot.Values.ContainsKey(id),

            // Focus metering is driven by the auto-focus mode.
            CameraHudItemId.FocusMetering =>
                IsUnlocked(snapshot.AutoFocus) && snapshot.Values.ContainsKey(id),

            // Anti-flicker is only shown while auto-exposure is active and it is not disabled.
            CameraHudItemId.AntiFlicker =>
                snapshot.AutoExposure.IsActive
                && snapshot.Values.TryGetValue(id, out CameraHudValue? af)
                && af.OptionLabel != "disabled",
            _ => snapshot.Values.ContainsKey(id)
        };
    }

    private static bool IsUnlocked(CameraAutoModeState autoMode)
    {
        return autoMode.IsActive && !autoMode.IsLocked;
    }

    private static CameraAutoModeState AutoModeOf(CameraHudItemId badge, CameraHudSnapshot snapshot)
    {
        return badge switch
        {
            CameraHudItemId.AutoExposure => snapshot.AutoExposure,
            CameraHudItemId.AutoWhiteBalance => snapshot.AutoWhiteBalance,
            _ => snapshot.AutoFocus
        };
    }

    private static IReadOnlyList<CameraHudBarItemViewModel> CreateItems(ILocalizationManager localization)
    {
        // The order of the list is the order the items appear in.
        return
        [
            Value(CameraHudItemId.Zoom, "Main_DeviceSettings_CameraZoomTitle"),
            Badge(
                CameraHudItemId.AutoExposure,
                "Main_DeviceSettings_AutoExposureTitle",
                "CameraHud_Badge_AutoExposure",
                "Main_DeviceSettings_AutoExposureLockTitle"),
            Value(CameraHudItemId.ExposureMetering, "Main_DeviceSettings_ExposureMeteringTitle"),
            Value(CameraHudItemId.ExposureCompensation, "CameraHud_ExposureCompensation"),
            Value(CameraHudItemId.ShutterSpeed, "Main_DeviceSettings_ShutterSpeedTitle"),
            Value(CameraHudItemId.Iso, "Main_DeviceSettings_ISOTitle"),
            Value(CameraHudItemId.DynamicRange, "Main_DeviceSettings_DynamicRangeTitle"),
            Badge(
                CameraHudItemId.AutoFocus,
                "Main_DeviceSettings_AutoFocusTitle",
                "CameraHud_Badge_AutoFocus",
                "Main_DeviceSettings_AutoFocusLockTitle"),
            Value(CameraHudItemId.FocusMetering, "Main_DeviceSettings_CameraFocusMeteringTitle"),
            Value(CameraHudItemId.Focus, "Main_DeviceSettings_FocusSettingGroupTitle"),
            Badge(
                CameraHudItemId.AutoWhiteBalance,
                "Main_DeviceSettings_AutoWhiteBalanceTitle",
                "CameraHud_Badge_AutoWhiteBalance",
                "Main_DeviceSettings_AutoWhiteBalanceLockTitle"),
            Value(CameraHudItemId.Temperature, "Main_DeviceSettings_CameraTemperatureTitle"),
            Value(CameraHudItemId.Tint, "Main_DeviceSettings_CameraTintTitle"),
            Value(CameraHudItemId.Brightness, "Main_DeviceSettings_CameraBrightnessTitle"),
            Value(CameraHudItemId.Contrast, "Main_DeviceSettings_CameraContrastTitle"),
            Value(CameraHudItemId.Saturation, "Main_DeviceSettings_CameraSaturationTitle"),
            Value(CameraHudItemId.Vibrance, "Main_DeviceSettings_CameraVibrancyTitle"),
            Value(CameraHudItemId.Sharpness, "Main_DeviceSettings_CameraSharpnessTitle"),
            Value(CameraHudItemId.NoiseReduction, "Main_DeviceSettings_NoiseReductionTitle", "CameraHud_Label_NoiseReduction"),
            Value(CameraHudItemId.AntiFlicker, "Main_DeviceSettings_AntiFlickerTitle")
        ];

        // Only noise reduction passes a separate label key; every other item has a null label.
        CameraHudValueViewModel Value(CameraHudItemId id, string nameKey, string? labelKey = null)
        {
            return new CameraHudValueViewModel(id, localization.Get(nameKey), labelKey is null ? null : localization.Get(labelKey));
        }

        CameraHudBadgeViewModel Badge(CameraHudItemId id, string nameKey, string textKey, string lockNameKey)
        {
            return new CameraHudBadgeViewModel(id, localization.Get(nameKey), localization.Get(textKey), localization.Get(lockNameKey));
        }
    }

    public void Dispose()
    {
        _isDisposed = true;
        // Unsubscribed before disposal so that a read still completing cannot push a snapshot into
        // a disposed HUD.
        _updater.SnapshotUpdated -= OnSnapshotUpdated;
        _updater.Dispose();
    }
}
