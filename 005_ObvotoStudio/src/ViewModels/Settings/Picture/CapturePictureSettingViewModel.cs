/*
 * Maps one brightness, contrast or saturation control of a capture device to a 0 to 100 slider.
 * TryCreateAsync reads the device's minimum, maximum and current value, and returns null if that
 * read fails. A slider change stores the converted device value in a pending slot, and a single
 * write loop drains that slot. Values read from the device are applied through ApplyFromModel, so
 * OnPercentChanged ignores them and does not write them back.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Obvoto.Studio.ViewModels.Settings.Picture;

/// <summary>
/// View model for a capture device picture setting (brightness/contrast/saturation), exposed as a
/// 0..100 percent slider stretched over the device's discrete range. Writes are coalesced so a
/// slider drag issues far fewer device writes.
/// </summary>
internal sealed partial class CapturePictureSettingViewModel
    : SettingItemViewModel
{
    /// <summary>
    /// Restoring defaults writes the midpoint of the device range. For a range of 0 to 255,
    /// ToDeviceValue gives 0 + round(127.5) = 128.
    /// </summary>
    internal const double DefaultPercent = 50.0;
    /// <summary>
    /// The range comes from the last successful read and is used for every conversion in both
    /// directions.
    /// </summary>
    private int _deviceMin;
    private int _deviceMax;
    /// <summary>
    /// Holds only the latest value not yet written, so quick slider moves overwrite each other here
    /// instead of queuing writes.
    /// </summary>
    private int? _pendingDeviceValue;
    /// <summary>
    /// While true, new slider values only update the pending slot, and the running loop picks them
    /// up.
    /// </summary>
    private bool _isWriting;

    private CapturePictureSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState audioVideoState,
        ILocalizationManager localization,
        CapturePictureSetting setting)
        : base(model, dispatcher, audioVideoState)
    {
        Setting = setting;
        (Title, Icon, AutomationId) = setting switch
        {
            CapturePictureSetting.Brightness => (localization.Get("Main_DeviceSettings_CameraBrightnessTitle"), "\uEAC2", "DeviceSetting_CaptureBrightness"),
            CapturePictureSetting.Contrast => (localization.Get("Main_DeviceSettings_CameraContrastTitle"), "\uEB61", "DeviceSetting_CaptureContrast"),
            CapturePictureSetting.Saturation => (localization.Get("Main_DeviceSettings_CameraSaturationTitle"), "\uEF5A", "DeviceSetting_CaptureSaturation"),
            _ => throw new ArgumentOutOfRangeException(nameof(setting), setting, null),
        };
    }

    public CapturePictureSetting Setting { get; }
    public string Title { get; }
    public string Icon { get; }
    public string AutomationId { get; }
    public double DefaultValue => DefaultPercent;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DisplayValue))]
    public partial double Percent { get; set; }

    public string DisplayValue => CameraUiValueFormatter.FormatPercent(Percent, 0);

    public static async Task<CapturePictureSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState audioVideoState,
        ILocalizationManager localization,
        CapturePictureSetting setting)
    {
        var vm = new CapturePictureSettingViewModel(model, dispatcher, audioVideoState, localization, setting);
        if (await vm.UpdateFromModelAsync())
        {
            return vm;
        }
        vm.Dispose();
        return null;
    }

    internal static double ToPercent(int value, int min, int max)
    {
        // For a range of -10 to 10 and a device value of 0, this gives (0 + 10) * 100 / 20 = 50.
        return Math.Round((value - min) * 100.0 / (max - min));
    }

    internal static int ToDeviceValue(double percent, int min, int max)
    {
        // The percent is clamped to 0 to 100 before scaling, so the result stays within min to
        // max. For example, 150 percent over 0 to 255 gives 255.
        return min + (int)Math.Round(Math.Clamp(percent, 0.0, 100.0) * (max - min) / 100.0);
    }

    /// <summary>
    /// Drains the latest requested value to the device, one write at a time. Slider drags collapse
    /// into far fewer writes; on failure the control snaps back to the device's current value.
    /// </summary>
    private async Task WritePendingAsync()
    {
        _isWriting = true;
        try
        {
            // Each pass takes the latest value and clears the slot before awaiting, so a value set
            // during the write starts another pass.
            while (_pendingDeviceValue is { } requestedValue)
            {
                _pendingDeviceValue = null;
                var isSet = await Model.SetPictureSettingAsync(Setting, requestedValue);
                // After a failed write, the device is re-read only when no newer value is waiting,
                // so the snap-back never replaces a newer request.
                if (!isSet && _pendingDeviceValue is null)
                {
                    await UpdateFromModelAsync();
                }
            }
        }
        catch (Exception)
        {
            // Keep the settings window smooth even if the driver rejects a transient read/write.
        }
        finally
        {
            // Cleared even after an exception, so the next slider change starts a new loop.
            _isWriting = false;
        }
    }

    internal override async Task RestoreDefaultsAsync()
    {
        // Percent is set through ApplyFromModel so that no pending write is queued. The default is
        // then written directly, and the device is re-read so the slider shows what the device
        // actually holds.
        ApplyFromModel(() => Percent = DefaultPercent);
        await Model.SetPictureSettingAsync(Setting, ToDeviceValue(DefaultPercent, _deviceMin, _deviceMax));
        await UpdateFromModelAsync();
    }

    private async Task<bool> UpdateFromModelAsync()
    {
        // Returns false when the result does not deconstruct into minimum, maximum and value; the
        // cached range and Percent are then left unchanged.
        if (await Model.GetPictureSettingAsync(Setting) is not (var min, var max, var value))
        {
            return false;
        }

        _deviceMin = min;
        _deviceMax = max;
        ApplyFromModel(() => Percent = ToPercent(value, min, max));
        return true;
    }

    partial void OnPercentChanged(double value)
    {
        if (IsApplyingFromModel)
        {
            return;
        }

        _pendingDeviceValue = ToDeviceValue(value, _deviceMin, _deviceMax);
        if (!_isWriting)
        {
            // The write loop is started without awaiting, and only when none is running.
            _ = WritePendingAsync();
        }
    }
}
