/*
 * Lists the camera output formats a device offers as a grouped list headed by an automatic entry,
 * and keeps the selection in step with the format saved in the recordings model for this device.
 * The list is rebuilt on creation and, through the dispatcher queue, whenever device info or the
 * saved recording format changes. Picking an option writes it back to the recordings model unless
 * the change came from a rebuild or matches what is already saved. State property changes are
 * relayed as this view model's own notifications, and Dispose detaches the three handlers attached
 * in the constructor.
 */
using Windows.Foundation;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.Studio.Models;
using Obvoto.Studio.ViewModels.Settings.Picture;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Models.VideoDevice;
using System.Collections.ObjectModel;

namespace Obvoto.Studio.ViewModels.Settings.Format;
using System.ComponentModel;
using BaseClasses.WinUI.Localization;
using BaseClasses.WinUI.Wrappers;
using CommunityToolkit.Mvvm.ComponentModel;

internal sealed partial class CameraFormatSettingViewModel : SettingItemViewModel
{
    private readonly ILocalizationManager _localization;
    public ObservableCollection<CameraFormatOption> Options { get; } = [];

    private readonly CameraFormatOption _autoOption;

    private readonly IRecordingsModel _recordingsModel;
    private readonly IAudioVideoInfoModel _info;
    private readonly ICameraFormatState _state;
    private bool _isUpdatingOptions;

    public CameraFormatSettingViewModel(IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localization,
        IRecordingsModel recordingsModel,
        IAudioVideoInfoModel info,
        ICameraFormatState state)
        : base(model, dispatcher, state)
    {
        _localization = localization;
        _recordingsModel = recordingsModel;
        _info = info;
        _state = state;
        // The automatic choice has no format. It must exist before UpdateOptions runs because
        // every option list starts with it.
        _autoOption = new CameraFormatOption(null, _localization.Get("Main_DeviceSettings_CameraFormat_Auto"), string.Empty, null);
        UpdateOptions();
        _info.InfoChanged += OnInfoChanged;
        _recordingsModel.RecordingFormatSettingChanged += OnRecordingFormatSettingChanged;
        _state.PropertyChanged += OnStatePropertyChanged;
    }

    [ObservableProperty]
    private CameraFormatOption _selectedOption;

    public bool IsVideoInUseByOtherApp => _state.IsVideoInUseByOtherApp;

    public AppInfo AppUsingVideoDevice => _state.AppUsingVideoDevice;

    public string VideoDeviceName => _state.VideoDeviceName;

    public VideoFormat? OtherAppFormat =>
        _state.IsInUseByOtherAppBadgeVisible ? _info.VideoPreviewInfo?.Format : null;

    /// <summary>
    /// The automatic option is always present, so Count &gt; 1 means the device offers at least one
    /// real format.
    /// </summary>
    public bool IsFormatSelectionEnabled => _state.IsModifyingSettingsAllowed
                                            && !_state.IsVideoInUseByOtherApp
                                            && Options.Count > 1;

    private string DeviceId => _info.DeviceId;

    public override void Dispose()
    {
        _info.InfoChanged -= OnInfoChanged;
        _recordingsModel.RecordingFormatSettingChanged -= OnRecordingFormatSettingChanged;
        _state.PropertyChanged -= OnStatePropertyChanged;
        base.Dispose();
    }

    internal override Task RestoreDefaultsAsync()
    {
        if (!_state.IsModifyingSettingsAllowed)
            return Task.CompletedTask;

        _recordingsModel.ResetCameraOutputFormat(DeviceId);
        return Task.CompletedTask;
    }

    private void OnInfoChanged(object? sender, EventArgs e)
        => _dispatcher.TryEnqueue(() =>
        {
            UpdateOptions();
            // The other-app resolution is only re-read when the info actually changes.
            OnPropertyChanged(nameof(OtherAppFormat));
        });

    private void OnRecordingFormatSettingChanged(object? sender, EventArgs e)
        => _dispatcher.TryEnqueue(UpdateOptions);

    /// <summary>
    /// Maps each state property to the properties of this view model that read it.
    /// IsFormatSelectionEnabled depends on two of them, and names not listed here raise nothing.
    /// </summary>
    private void OnStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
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

    internal void UpdateOptions()
    {
        var formats = _info.GetSelectableCameraFormats();
        var savedFormat = _recordingsModel.GetCameraOutputFormat(DeviceId);
        // Set while Options and SelectedOption are replaced so that OnSelectedOptionChanged does
        // not write the rebuilt selection back to the recordings model. The finally block clears
        // it even if the rebuild throws.
        _isUpdatingOptions = true;
        try
        {
            var newOptions = formats.Select(CreateOption).Prepend(_autoOption).ToList();
            // Record equality compares the two lists entry by entry. The collection is cleared and
            // refilled only when something differs, so an unchanged rebuild raises no collection
            // changes.
            if (!newOptions.SequenceEqual(Options))
            {
                Options.Clear();
                foreach (var option in newOptions)
                    Options.Add(option);
            }

            // Picks the first option equivalent to the saved format. A null saved format, or one
            // the device no longer offers, falls back to the automatic option.
            SelectedOption = Options.FirstOrDefault(option => option.Format is { } a
                                                              && savedFormat is { } b
                                                              && a.IsEquivalentTo(b))
                             ?? _autoOption;
        }
        finally
        {
            _isUpdatingOptions = false;
        }

        OnPropertyChanged(nameof(IsFormatSelectionEnabled));
    }

    private CameraFormatOption CreateOption(VideoFormat format)
    {
        // Standard-definition formats share one localized group; the others are grouped by the
        // localized name of their resolution, which serves as both group name and header.
        var groupName = format.IsStandardDefinition
            ? _localization.Get("Resolution_SD")
            : format.Resolution.GetLocalization(_localization);

        return new CameraFormatOption(format, format.ToFullText(), groupName, groupName);
    }

    /// <summary>
    /// Two nulls both mean the automatic choice, and a single null is a different choice; otherwise
    /// format equivalence decides.
    /// </summary>
    private static bool IsSameChoice(VideoFormat? a, VideoFormat? b)
        => a is { } valueA
            ? b is { } valueB && valueA.IsEquivalentTo(valueB)
            : b is null;

    partial void OnSelectedOptionChanged(CameraFormatOption? value)
    {
        // Skips rebuild-driven changes and re-selection of what is already saved. For example,
        // picking automatic while the saved format is null writes nothing.
        if (_isUpdatingOptions
            || value is null
            || IsSameChoice(_recordingsModel.GetCameraOutputFormat(DeviceId), value.Format))
            return;

        _recordingsModel.SetCameraOutputFormat(value.Format, DeviceId);
    }
}
