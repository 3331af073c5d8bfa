/*
 * Gathers a device's format setting items into one expandable section, whose persistence scope is
 * built from the device id. Every item that is not a CameraFormatSettingViewModel counts as a
 * camera setting. SetCameraSettings disposes and replaces those items while leaving any format
 * item in place. Restoring defaults runs on the camera settings first, then on the format items.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Settings;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obvoto.Studio.ViewModels.Settings.Format;

/// <summary>
/// The "Format" tiles on the camera settings screen.
/// </summary>
internal sealed partial class FormatSettingCategoryViewModel
    : CaptureSettingCategoryViewModel
{
    public IReadOnlyList<CaptureSettingSectionViewModel> Sections { get; }

    /// <summary>
    /// Evaluated lazily over _settings, so callers that change _settings while iterating copy it to
    /// a list first.
    /// </summary>
    internal IEnumerable<SettingItemViewModel> CameraSettings => _settings.Where(s => s is not CameraFormatSettingViewModel);

    public FormatSettingCategoryViewModel(IEnumerable<SettingItemViewModel> settings, ISettingsService settingsService, string deviceId)
        : base(settings)
    {
        // For a device id "cam1", the persistence scope is "Format.cam1".
        Sections =
        [
            new(
                CaptureSettingSectionKind.DeviceFormat,
                Settings,
                isExpandable: true,
                isVisible: true,
                settingsService: settingsService,
                persistenceScope: "Format." + deviceId,
                restoreDefaultsCommand: RestoreDefaultsCommand),
        ];
    }

    internal void SetCameraSettings(params SettingItemViewModel?[] settings)
    {
        // The list copy allows removal during the loop; each removed item is disposed before being
        // dropped.
        foreach (var setting in CameraSettings.ToList())
        {
            _settings.Remove(setting);
            setting.Dispose();
        }

        // Null entries are skipped, so a caller can pass settings that failed to create.
        foreach (var setting in settings)
        {
            if (setting is not null)
            {
                _settings.Add(setting);
            }
        }
    }

    internal override async Task RestoreDefaultsAsync()
    {
        foreach (var setting in CameraSettings.ToList())
        {
            await setting.RestoreDefaultsAsync();
        }

        // Format items are restored only after every camera setting has finished restoring.
        foreach (var setting in _settings.OfType<CameraFormatSettingViewModel>().ToList())
        {
            await setting.RestoreDefaultsAsync();
        }
    }

    [RelayCommand]
    private Task RestoreDefaults() => RestoreDefaultsAsync();
}
