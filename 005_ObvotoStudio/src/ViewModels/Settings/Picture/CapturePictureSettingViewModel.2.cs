/*
 * Maps one picture setting (brightness, contrast or saturation) between the device's integer range
 * and a 0–100 percent slider. TryCreateAsync returns the view model only when the first read
 * yields a range and value. Slider changes are queued as device values and written by a single
 * loop in WritePendingAsync, so rapid moves collapse into the latest value. Values applied while
 * IsApplyingFromModel is set are not written back.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.ViewModels.Settings.Picture;

using BaseClasses.WinUI.Localization;
using BaseClasses.WinUI.Wrappers;
using Common.Services;
using Models.VideoDevice;

internal sealed partial class CapturePictureSettingViewModel : SettingItemViewModel
{
    internal const double DefaultPercent = 50;

    private int _deviceMin;
    private int _deviceMax;
    private int? _pendingDeviceValue;
    private bool _isWriting;

    public CapturePictureSetting Setting { get; }

    public string Title { get; }

    public string Icon { get; }

    public string AutomationId { get; }

    public double DefaultValue => DefaultPercent;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DisplayValue))]
    private double _percent;

    public string DisplayValue => CameraUiValueFormatter.FormatPercent(Percent);

    private CapturePictureSettingViewModel(
        IVideoDeviceModel        model,
        IDispatcherQueueWrapper  dispatcher,
        IAudioVideoState         audioVideoState,
        ILocalizationManager     localization,
        CapturePictureSetting    setting) : base(model, dispatcher, audioVideoState)
    {
        Setting = setting;
        (Title, Icon, AutomationId) = setting switch
        {
            CapturePictureSetting.Brightness => (localization.Get("Main_DeviceSettings_CameraBrightnessTitle"),
                "\uEAC2",
                "DeviceSetting_CaptureBrightness"),
            CapturePictureSetting.Contrast => (localization.Get("Main_DeviceSettings_CameraContrastTitle"),
                "\uEB61",
                "DeviceSetting_CaptureContrast"),
            CapturePictureSetting.Saturation => (localization.Get("Main_DeviceSettings_CameraSaturationTitle"),
                "\uEF5A",
                "DeviceSetting_CaptureSaturation"),
            _ => throw new ArgumentOutOfRangeException(nameof(setting), setting, null)
        };
    }

    public static async Task<CapturePictureSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel       model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState        audioVideoState,
        ILocalizationManager    localization,
        CapturePictureSetting   setting)
    {
        var vm = new CapturePictureSettingViewModel(model, dispatcher, audioVideoState, localization, setting);
        // When the first read yields no range and value, the view model is disposed and null is
        // returned.
        if (await vm.UpdateFromModelAsync())
            return vm;

        vm.Dispose();
        return null;
    }

    /// <summary>
    /// Example: value 128 in 0..255 gives round(12800 / 255) = round(50.2) = 50. Going back,
    /// ToDeviceValue(50, 0, 255) = 0 + round(127.5) = 128, because Math.Round rounds halves to
    /// even. Percent is clamped to 0..100 on the way back.
    /// </summary>
    internal static double ToPercent(int value, int min, int max)
        => Math.Round((value - min) * 100.0 / (max - min));
    internal static int ToDeviceValue(double percent, int min, int max)
        => min + (int)Math.Round(Math.Clamp(percent, 0, 100) * (max - min) / 100.0);

    private async Task WritePendingAsync()
    {
        _isWriting = true;
        try
        {
            // Each pass takes the newest queued value, and a slider move that arrives during the
            // await queues another pass. After a failed write with nothing newer queued, the value
            // is re-read so the slider shows the device's state.
            while (_pendingDeviceValue is { } pending)
            {
                _pendingDeviceValue = null;
                if (!await Model.SetPictureSettingAsync(Setting, pending) && _pendingDeviceValue is null)
                    await UpdateFromModelAsync();
            }
        }
        catch
        {
            // swallow; next change or refresh writes again.
        }
        finally
        {
            _isWriting = false;
        }
    }

    internal override async Task RestoreDefaultsAsync()
    {
        ApplyFromModel(() => Percent = DefaultPercent);
        // Uses the range from the last successful read.
        await Model.SetPictureSettingAsync(Setting, ToDeviceValue(DefaultPercent, _deviceMin, _deviceMax));
        // Read back so the slider reflects the device's actual value.
        await UpdateFromModelAsync();
    }

    private async Task<bool> UpdateFromModelAsync()
    {
        // A result that does not deconstruct into min, max and value leaves the stored range and
        // Percent untouched and reports failure.
        if (await Model.GetPictureSettingAsync(Setting) is not (var min, var max, var value))
            return false;

        _deviceMin = min;
        _deviceMax = max;
        ApplyFromModel(() => Percent = ToPercent(value, min, max));
        return true;
    }

    partial void OnPercentChanged(double value)
    {
        if (IsApplyingFromModel)
            return;

        // Only the latest value is kept. A running loop picks it up; otherwise a new loop starts
        // without being awaited.
        _pendingDeviceValue = ToDeviceValue(value, _deviceMin, _deviceMax);
        if (!_isWriting)
            _ = WritePendingAsync();
    }
}
