/*
 * A format category whose single section holds the camera format setting plus any camera settings
 * swapped in through SetCameraSettings. The section's restore-defaults command calls the base
 * RestoreDefaultsAsync.
 */
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Settings;
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.Studio.ViewModels.Settings.Format;

internal sealed partial class FormatSettingCategoryViewModel : CaptureSettingCategoryViewModel
{
    public FormatSettingCategoryViewModel(IEnumerable<SettingItemViewModel> settings, ISettingsService settingsService, string deviceId) : base(settings)
        => Sections = [new CaptureSettingSectionViewModel(CaptureSettingSectionKind.CameraFormat, Settings, IsSectionEnabled: true, IsSectionVisible: true, settingsService, $"Format.{deviceId}", restoreDefaultsCommand: RestoreDefaultsCommand)];

    public IReadOnlyList<CaptureSettingSectionViewModel> Sections { get; }

    internal IEnumerable<SettingItemViewModel> CameraSettings =>
        _settings.Where(setting => setting is not CameraFormatSettingViewModel);

    internal void SetCameraSettings(params SettingItemViewModel?[] settings)
    {
        // ToList takes a snapshot because removing items would otherwise change the collection
        // being enumerated. Removed settings are disposed, and the format setting is kept.
        foreach (var setting in CameraSettings.ToList())
        {
            _settings.Remove(setting);
            setting.Dispose();
        }

        // Null entries are skipped, so callers can pass failed creations directly.
        foreach (var setting in settings)
            if (setting is not null)
                _settings.Add(setting);
    }

    [RelayCommand]
    private Task RestoreDefaults() => RestoreDefaultsAsync();
}
