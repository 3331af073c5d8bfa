using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Navigation;

namespace Obvoto.Studio.ViewModels.Settings.Recording;

/// <summary>
/// ViewModel for recording format quality setting that manages preset selection
/// </summary>
internal sealed partial class RecordingQualitySettingViewModel : SettingItemViewModel, IRecordingSettingRefreshable
{
    private const string HelpLinkName = "esthelp_recording_quality";
    private readonly IObvotoLinkService _obvotoLinkService;
    private readonly IRecordingsModel _recordingsModel;

    private string DeviceId => Model.Info.Id;

    public RecordingQualitySettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IRecordingsModel recordingsModel,
        CaptureDevicePageViewModel capturePage, IObvotoLinkService obvotoLinkService) : base(model, dispatcher)
    {
        _obvotoLinkService = obvotoLinkService;
        _recordingsModel = recordingsModel;
        CapturePage = capturePage;

        QualityPresets = EnumViewModel<QualityPreset>.CreateCollection();
        UpdateFromModel();

        _recordingsModel.RecordingFormatSettingChanged += OnRecordingFormatSettingChanged;
        // Subscribed so the estimate follows the live signal's height and frame rate; Dispose
        // detaches it.
        Model.SignalStatusChanged += OnSignalStatusChanged;
    }

    /// <summary>
    /// Gets the capture page that owns the active device session.
    /// </summary>
    public CaptureDevicePageViewModel CapturePage { get; }

    public System.Collections.ObjectModel.ObservableCollection<EnumViewModel<QualityPreset>> QualityPresets { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedPresetValue))]
    public partial QualityPreset SelectedPreset { get; set; }

    public int SelectedPresetValue
    {
        get => (int)SelectedPreset;
        set 
        {
            // Integers outside the QualityPreset range fall back to Standard rather than storing an
            // undefined enum value.
            var preset = System.Enum.IsDefined(typeof(QualityPreset), value) ? (QualityPreset)value : QualityPreset.Standard;
            SelectedPreset = preset;
        }
    }

    [ObservableProperty]
    public partial decimal EstimatedBitrateValue { get; set; }

    /// <inheritdoc />
    public override void Dispose()
    {
        _recordingsModel.RecordingFormatSettingChanged -= OnRecordingFormatSettingChanged;
        Model.SignalStatusChanged -= OnSignalStatusChanged;
        base.Dispose();
    }

    private void OnRecordingFormatSettingChanged(object? sender, EventArgs e)
    {
        _dispatcher.TryEnqueue(UpdateFromModel);
    }

    private void OnSignalStatusChanged(object? sender, EventArgs e)
    {
        // A signal change alters only the estimate, not the chosen preset, so just the bitrate is
        // refreshed.
        _dispatcher.TryEnqueue(UpdateEstimatedBitrate);
    }

    private void UpdateFromModel()
    {
        SelectedPreset = _recordingsModel.GetRecordingsQualityPreset(DeviceId);
        UpdateEstimatedBitrate();
    }

    public void RefreshFromModel()
    {
        UpdateFromModel();
    }

    /// <summary>
    /// Update setting on quality preset change
    /// </summary>
    /// <param name="value">new quality preset</param>
    partial void OnSelectedPresetChanged(QualityPreset value)
    {
        // This runs on every change, including when UpdateFromModel assigns the stored preset, so
        // the same preset is written back to the model at that point.
        _recordingsModel.SetRecordingsQualityPreset(value, DeviceId);
        UpdateEstimatedBitrate();
    }

    /// <summary>
    /// Refresh estimated bitrate based on current preset and signal status
    /// </summary>
    private void UpdateEstimatedBitrate()
    {
        var maxResolution = _recordingsModel.GetMaximumResolution(DeviceId);
        uint height = maxResolution.ToHeight();

        // The preset is read back from the model rather than taken from SelectedPreset, so the
        // estimate follows what was stored.
        var preset = _recordingsModel.GetRecordingsQualityPreset(DeviceId);
        var format = _recordingsModel.GetEncodingFormat(DeviceId);
        var maxFramerateSetting = _recordingsModel.GetRecordingsMaxFramerate(DeviceId, Model.IsCameraDevice);
        var maxFramerate = maxFramerateSetting.ToFraction();

        // Default framerate to max if no signal
        Fraction framerate = maxFramerate;

        // If we have a signal, use its height and framerate
        if (Model.SignalStatus.HasSignal)
        {
            var signalFormat = Model.SignalStatus.Format;
            // The height only ever shrinks to the signal's height; a signal taller than the
            // maximum resolution setting is still estimated at the maximum.
            if (signalFormat.Height < height)
            {
                height = signalFormat.Height;
            }

            var signalFramerate = signalFormat.Framerate;
            var signalFramerateValue = signalFramerate.ToDecimal();

            // A zero or negative signal rate is treated as unknown, so the estimate keeps the
            // configured maximum rate.
            if (signalFramerateValue > 0)
            {
                // The signal rate is used when the cap is Max or the signal is no faster than the
                // cap; otherwise the cap wins. For example, a 60 fps signal under a 30 fps cap is
                // estimated at 30 fps, and a 24 fps signal under the same cap at 24 fps.
                framerate = maxFramerateSetting.IsMax() || (signalFramerateValue <= maxFramerate.ToDecimal())
                    ? signalFramerate
                    : maxFramerate;
            }
        }

        EstimatedBitrateValue = RecordingQualityBitrateLookup.GetEstimatedMegabytesPerMinute(height, preset, format, framerate);
    }

    /// <summary>
    /// Command to open the help article for the selected recording quality option.
    /// </summary>
    /// <returns>Task which represents the asynchronous operation</returns>
    [RelayCommand]
    private async Task OpenHelpLinkAsync()
    {
        await _obvotoLinkService.LaunchAsync(HelpLinkName);
    }
}
