/*
 * Builds the recording settings panel for one capture device. Create assembles the setting view
 * models, adding the HDR one only when the device reports tonemapping support, and hands them to
 * the constructor. The constructor splits them into filtered video and audio lists and wraps each
 * list in a section with its own restore-defaults command. Restoring video defaults resets this
 * device's stored values in the recordings model, refreshes the capture page, and then has each
 * refreshable setting reread the model. EnsureHdrSetting can add the HDR setting later, and
 * Dispose releases both filtered lists before the base class.
 */
using System.Collections.Generic;
using System.Linq;

using CommunityToolkit.Mvvm.Input;

using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Settings;

namespace Obvoto.Studio.ViewModels.Settings.Recording;

/// <summary>
/// ViewModel for recording settings that displays all recording-related settings
/// in dedicated sections instead of collapsing them under a generic Video header.
/// </summary>
internal sealed partial class RecordingSettingCategoryViewModel : CaptureSettingCategoryViewModel
{
    private readonly IRecordingsModel _recordingsModel;
    private readonly CaptureDevicePageViewModel _capturePage;
    /// <summary>
    /// The device id and camera flag are kept so that the restore commands, which run long after
    /// construction, reset values for the same device the panel was built for.
    /// </summary>
    private readonly string _deviceId;
    private readonly bool _isCameraDevice;

    public RecordingSettingCategoryViewModel(ICollection<SettingItemViewModel> settings,
        IRecordingsModel recordingsModel, CaptureDevicePageViewModel capturePage,
        ISettingsService settingsService, string deviceId, bool isCameraDevice)
        : base(settings)
    {
        _recordingsModel = recordingsModel;
        _capturePage = capturePage;
        _deviceId = deviceId;
        _isCameraDevice = isCameraDevice;

        // Both sections share one per-device key: a device id of "dev1" gives "Recording.dev1".
        string settingsKey = $"Recording.{deviceId}";

        // Video takes every shown setting that is not the audio source setting. Because IsShown is
        // registered as an observed property, the filter can also be re-evaluated when that
        // property changes, not only when the list changes.
        VideoSettings = new FilteredObservableCollection<SettingItemViewModel>(_settings,
            setting => setting is not AudioSourceSettingViewModel && setting.IsShown);
        VideoSettings.SetObservedProperties(nameof(SettingItemViewModel.IsShown));

        AudioSettings = new FilteredObservableCollection<SettingItemViewModel>(_settings,
            setting => setting is AudioSourceSettingViewModel && setting.IsShown);
        AudioSettings.SetObservedProperties(nameof(SettingItemViewModel.IsShown));

        // The video section is always visible. The audio section's visibility is computed once
        // here from whether an audio source setting exists, so it does not follow later changes to
        // the list.
        Sections =
        [
            new CaptureSettingSectionViewModel(
                CaptureSettingSectionKind.Video,
                VideoSettings,
                isExpandable: true,
                isVisible: true,
                settingsService,
                settingsKey,
                showDivider: true,
                restoreDefaultsCommand: RestoreVideoDefaultsCommand),
            new CaptureSettingSectionViewModel(
                CaptureSettingSectionKind.Audio,
                AudioSettings,
                isExpandable: true,
                isVisible: _settings.Any(setting => setting is AudioSourceSettingViewModel),
                settingsService,
                settingsKey,
                showDivider: true,
                restoreDefaultsCommand: RestoreAudioDefaultsCommand)
        ];
	}

    /// <summary>
    /// Gets the collection of video settings.
    /// </summary>
    public FilteredObservableCollection<SettingItemViewModel> VideoSettings { get; }

    /// <summary>
    /// Gets the collection of audio settings.
    /// </summary>
    public FilteredObservableCollection<SettingItemViewModel> AudioSettings { get; }

    /// <summary>
    /// Gets a value indicating whether audio settings are available.
    /// </summary>
    public bool HasAudioSettings => _settings.Any(setting => setting is AudioSourceSettingViewModel);

    /// <summary>
    /// Gets the recording panel sections rendered by setting type.
    /// </summary>
    public IReadOnlyList<CaptureSettingSectionViewModel> Sections { get; }

    /// <summary>
    /// Factory method to create a RecordingSettingsCategoryViewModel with all settings.
    /// </summary>
    /// <param name="model">The video device model.</param>
    /// <param name="dispatcher">The dispatcher queue wrapper.</param>
    /// <param name="recordingsModel">The recordings model.</param>
    /// <param name="capturePageViewModel">The capture page ViewModel.</param>
    /// <returns>A RecordingSettingsCategoryViewModel with video and audio settings organized by type.</returns>
    public static RecordingSettingCategoryViewModel Create(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher,
        IRecordingsModel recordingsModel, CaptureDevicePageViewModel capturePageViewModel,
        IObvotoLinkService obvotoLinkService, ISettingsService settingsService)
    {
        // The audio source setting is built from the capture page's shared audio source selection
        // rather than from the recordings model.
        var settings = new List<SettingItemViewModel>
        {
            new RecordingResolutionSettingViewModel(model, dispatcher, capturePageViewModel, obvotoLinkService),
            new RecordingMaxFramerateSettingViewModel(model, dispatcher, recordingsModel, capturePageViewModel, obvotoLinkService),
            new RecordingQualitySettingViewModel(model, dispatcher, recordingsModel, capturePageViewModel, obvotoLinkService),
            new RecordingFormatSettingViewModel(model, dispatcher, recordingsModel, capturePageViewModel, obvotoLinkService),
            new AudioSourceSettingViewModel(model, dispatcher, capturePageViewModel.AudioSourceSelection)
        };

        // HDR is appended after the fixed settings only for devices that report tonemapping
        // support.
        if (model.Capabilities.DeviceSupportCapabilities.IsHDRTonemappingSupported)
        {
            settings.Add(new RecordingHdrSettingViewModel(model, dispatcher, capturePageViewModel, obvotoLinkService));
        }

        return new RecordingSettingCategoryViewModel(settings, recordingsModel, capturePageViewModel, settingsService, model.Info.Id, model.IsCameraDevice);
    }

    /// <summary>
    /// Restores all video-related recording settings to their model defaults.
    /// </summary>
    [RelayCommand]
    private void RestoreVideoDefaults()
    {
        // Each reset targets this device id, and only the framerate reset also takes the camera
        // flag. The model is reset first so that the refreshes that follow read the defaults
        // rather than the old values.
        _recordingsModel.ResetMaximumResolution(_deviceId);
        _recordingsModel.ResetRecordingsQualityPreset(_deviceId);
        _recordingsModel.ResetRecordingsMaxFramerate(_deviceId, _isCameraDevice);
        _recordingsModel.ResetRecordingQualityMode(_deviceId);
        _recordingsModel.ResetEncodingFormat(_deviceId);
        _recordingsModel.ResetIsHdrEnabled(_deviceId);
        _capturePage.RefreshScopedRecordingSettingsFromModel();

        // Only settings that implement IRecordingSettingRefreshable reread the model; the
        // resolution setting shown here does not. For max framerate, the reread value matches the
        // model, so its change handler returns without writing back.
        foreach (var setting in _settings.OfType<IRecordingSettingRefreshable>())
        {
            setting.RefreshFromModel();
        }
    }

    /// <summary>
    /// Restores audio settings for the recording setting panel.
    /// </summary>
    [RelayCommand]
    private void RestoreAudioDefaults()
    {
        // Audio defaults are restored through the capture page's shared audio source selection; no
        // recordings model values are reset here.
        _capturePage.AudioSourceSelection.RestoreDefaults();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The two filtered lists are disposed only on an explicit dispose, before the base
            // class cleans up the shared settings.
            VideoSettings.Dispose();
            AudioSettings.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Does nothing if the device lacks tonemapping support or an HDR setting already exists, so
    /// repeated calls add at most one. The new entry is added to _settings, where the video filter
    /// can pick it up.
    /// </summary>
    internal void EnsureHdrSetting(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CaptureDevicePageViewModel capturePageViewModel, IObvotoLinkService obvotoLinkService)
    {
        if (!model.Capabilities.DeviceSupportCapabilities.IsHDRTonemappingSupported)
        {
            return;
        }

        var existingSetting = _settings.OfType<RecordingHdrSettingViewModel>().FirstOrDefault();
        if (existingSetting is not null)
        {
            return;
        }

        _settings.Add(new RecordingHdrSettingViewModel(model, dispatcher, capturePageViewModel, obvotoLinkService));
    }
}
