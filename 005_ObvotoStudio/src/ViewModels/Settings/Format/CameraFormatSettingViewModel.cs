/*
 * Builds the list of camera output formats a user can pick for one device and saves the picked one
 * through the recordings model. UpdateOptions reads the info model's selectable formats, puts a
 * fixed Auto entry first, and selects the saved format. It runs once in the constructor and again
 * when the info, the saved format or the HDR state changes. A flag held during the rebuild stops
 * the selection change it causes from being saved as a user choice. Changes on the shared format
 * state are passed on as change notices for the properties derived from it, and Dispose detaches
 * every handler the constructor attached.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Models.VideoDevice;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Obvoto.Studio.ViewModels.Settings.Format;

/// <summary>
/// View model for a camera's output format. Offers automatic selection or one of the device's
/// advertised formats.
/// </summary>
internal sealed partial class CameraFormatSettingViewModel
    : SettingItemViewModel
{
    /// <summary>
    /// After construction the first entry is the Auto option, followed by one entry per advertised
    /// format in the order the info model returns them.
    /// </summary>
    public ObservableCollection<CameraFormatOption> Options { get; } = [];

    private readonly ILocalizationManager _localization;
    private readonly CameraFormatOption _autoOption;
    private readonly IRecordingsModel _recordingsModel;
    private readonly IAudioVideoInfoModel _info;
    private readonly ICameraFormatState _state;
    private readonly ICameraHdrCoordinator? _hdr;
    /// <summary>
    /// True only while UpdateOptions assigns SelectedOption, so OnSelectedOptionChanged ignores
    /// that assignment instead of saving it.
    /// </summary>
    private bool _isUpdatingOptions;

    [ObservableProperty]
    public partial CameraFormatOption? SelectedOption { get; set; }

    public CameraFormatSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localization,
        IRecordingsModel recordingsModel,
        IAudioVideoInfoModel info,
        ICameraFormatState state,
        ICameraHdrCoordinator? hdr = null)
        : base(model, dispatcher, state)
    {
        _localization = localization;
        _recordingsModel = recordingsModel;
        _info = info;
        _state = state;
        _hdr = hdr;
        // A null Format stands for the camera default, and the empty group name and null header
        // keep this entry out of the resolution groups. It is built once, so the same instance can
        // be prepended on every rebuild and used as the selection fallback.
        _autoOption = new CameraFormatOption(
            Format: null,
            DisplayName: _localization.Get("Main_DeviceSettings_CameraFormat_Auto"),
            GroupName: string.Empty,
            GroupHeader: null);

        // The first build runs before any handler is attached, so Options and SelectedOption are
        // filled when the constructor returns.
        UpdateOptions();

        _info.InfoChanged += OnInfoChanged;
        _recordingsModel.RecordingFormatSettingChanged += OnRecordingFormatSettingChanged;
        _state.PropertyChanged += OnStatePropertyChanged;
        // The HDR coordinator is optional; without it no SDR or HDR tags are produced and no HDR
        // events are observed.
        if (_hdr is not null)
        {
            _hdr.StateChanged += OnHdrStateChanged;
        }
    }

    public bool IsVideoInUseByOtherApp => _state.IsVideoInUseByOtherApp;

    public AppInfo? AppUsingVideoDevice => _state.AppUsingVideoDevice;

    public string? VideoDeviceName => _state.VideoDeviceName;

    /// <summary>
    /// The preview format the other app is using, for the in-use badge; null while the badge is hidden.
    /// </summary>
    public VideoFormat? OtherAppFormat => _state.IsInUseByOtherAppBadgeVisible
        ? _info.VideoPreviewInfo?.Format
        : null;

    /// <summary>
    /// Enabled when settings may be modified, no other app is using the device, and there is more
    /// than the automatic option to choose from.
    /// </summary>
    public bool IsFormatSelectionEnabled =>
        _state.IsModifyingSettingsAllowed
        && !_state.IsVideoInUseByOtherApp
        && Options.Count > 1;

    private string DeviceId => _info.DeviceId;

    public override void Dispose()
    {
        _info.InfoChanged -= OnInfoChanged;
        _recordingsModel.RecordingFormatSettingChanged -= OnRecordingFormatSettingChanged;
        _state.PropertyChanged -= OnStatePropertyChanged;
        if (_hdr is not null)
        {
            _hdr.StateChanged -= OnHdrStateChanged;
        }
        base.Dispose();
    }

    internal override Task RestoreDefaultsAsync()
    {
        // When settings may not be modified, restoring defaults does nothing, not even dismissing
        // the HDR note.
        if (!_state.IsModifyingSettingsAllowed)
        {
            return Task.CompletedTask;
        }
        _hdr?.DismissNote();
        _recordingsModel.ResetCameraOutputFormat(DeviceId);
        return Task.CompletedTask;
    }

    private void OnHdrStateChanged(object? sender, System.EventArgs e)
    {
        // This handler rebuilds directly, while the info and saved-format handlers below queue the
        // rebuild on the dispatcher first.
        UpdateOptions();
    }

    private void OnInfoChanged(object? sender, System.EventArgs e)
    {
        // Options is bound to the UI, so the rebuild is queued on the dispatcher; if TryEnqueue
        // refuses, this refresh is skipped.
        _ = _dispatcher.TryEnqueue(() =>
        {
            UpdateOptions();
            OnPropertyChanged(nameof(OtherAppFormat));
        });
    }

    private void OnRecordingFormatSettingChanged(object? sender, System.EventArgs e)
    {
        _ = _dispatcher.TryEnqueue(UpdateOptions);
    }

    private void OnStatePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Each state property is mapped to the view model properties derived from it; property
        // names not listed here are ignored.
        switch (e.PropertyName)
        {
            case nameof(ICameraFormatState.IsVideoInUseByOtherApp):
                OnPropertyChanged(nameof(IsVideoInUseByOtherApp));
                OnPropertyChanged(nameof(IsFormatSelectionEnabled));
                break;
            case nameof(ICameraFormatState.IsInUseByOtherAppBadgeVisible):
                OnPropertyChanged(nameof(OtherAppFormat));
                break;
            case nameof(ICameraFormatState.IsModifyingSettingsAllowed):
                OnPropertyChanged(nameof(IsFormatSelectionEnabled));
                break;
            case nameof(ICameraFormatState.AppUsingVideoDevice):
                OnPropertyChanged(nameof(AppUsingVideoDevice));
                break;
            case nameof(ICameraFormatState.VideoDeviceName):
                OnPropertyChanged(nameof(VideoDeviceName));
                break;
        }
    }

    /// <summary>
    /// Rebuilds the option list from the device's advertised formats and selects the saved format
    /// (or Auto).
    /// </summary>
    internal void UpdateOptions()
    {
        // Both inputs are read before the flag is raised, so only the list and selection updates
        // run under it.
        var advertisedFormats = _info.GetSelectableCameraFormats();
        var savedFormat = _recordingsModel.GetCameraOutputFormat(DeviceId);
        _isUpdatingOptions = true;
        try
        {
            // With two advertised formats this gives three options: Auto, then the two formats in
            // advertised order.
            var options = advertisedFormats
                .Select(CreateOption)
                .Prepend(_autoOption)
                .ToList();
            // Options are records, so this compares all six members, including the tags. A change
            // in HDR support alone therefore also rebuilds the collection, while an identical list
            // leaves the bound collection untouched.
            if (!options.SequenceEqual(Options))
            {
                Options.Clear();
                foreach (var option in options)
                {
                    Options.Add(option);
                }
            }

            // Matching uses IsEquivalentTo on the formats, not record equality. Auto has a null
            // Format and never matches here, so it is chosen only as the fallback when nothing is
            // saved or the saved format is no longer advertised.
            SelectedOption = Options.FirstOrDefault(option => option.Format is { } format && savedFormat is { } saved && format.IsEquivalentTo(saved))
                ?? _autoOption;
        }
        finally
        {
            _isUpdatingOptions = false;
        }

        // Raised after every rebuild because the enabled state depends on Options.Count being
        // greater than one.
        OnPropertyChanged(nameof(IsFormatSelectionEnabled));
    }

    private CameraFormatOption CreateOption(VideoFormat format)
    {
        // All standard-definition formats share one group, and the rest are grouped by their
        // localized resolution. The same string is used as both group name and header.
        var resolutionGroup = format.IsStandardDefinition
            ? _localization.Get("Resolution_SD")
            : format.Resolution.GetLocalization(_localization);
        var hdrAllowed = _hdr?.IsSupported == true;
        // When HDR is supported, every option gets the SDR tag and HDR-capable formats also get
        // the HDR tag, so ToString lists both for them.
        var sdrTag = hdrAllowed ? _localization.Get("Main_DeviceSettings_CameraFormat_SdrTag") : null;
        var hdrTag = hdrAllowed && _hdr!.IsHdrCapable(format)
            ? _localization.Get("Main_DeviceSettings_CameraFormat_HdrTag")
            : null;
        return new CameraFormatOption(
            format,
            format.ToFullText(),
            resolutionGroup,
            resolutionGroup,
            sdrTag,
            hdrTag);
    }

    private static bool IsSameChoice(VideoFormat? a, VideoFormat? b)
    {
        // Two nulls count as the same choice (both Auto). A null on only one side does not, and
        // two formats are compared with IsEquivalentTo.
        return a is { } va ? b is { } vb && va.IsEquivalentTo(vb) : b is null;
    }

    partial void OnSelectedOptionChanged(CameraFormatOption? value)
    {
        if (_isUpdatingOptions)
        {
            return;
        }

        // A null selection, or one equivalent to the saved format, saves nothing, so re-selecting
        // the current entry causes no write.
        if (value is null || IsSameChoice(_recordingsModel.GetCameraOutputFormat(DeviceId), value.Format))
        {
            return;
        }

        // The note is dismissed before saving, and choosing Auto saves a null format.
        _hdr?.DismissNote();
        _recordingsModel.SetCameraOutputFormat(value.Format, DeviceId);
    }
}
