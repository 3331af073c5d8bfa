/*
 * Keeps one device's recording encoding format in sync with the recordings model in both
 * directions and tells the view which formats to disable. The constructor builds the full format
 * list and the subset the model supports, reads the current format, then subscribes to model
 * changes and to the capture page's property changes. Dispose removes both handlers. A selection
 * made in the view is written to the model only when it differs from what the model already holds,
 * and HDR toggles make the view re-check which formats are disabled.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Navigation;

namespace Obvoto.Studio.ViewModels.Settings.Recording;

/// <summary>
/// ViewModel for the recording format setting that allows users to select the video encoding format.
/// </summary>
internal sealed partial class RecordingFormatSettingViewModel : SettingItemViewModel, IRecordingSettingRefreshable
{
    private const string HelpLinkName = "esthelp_recording_format";

    /// <summary>
    /// The device's settings key, used for every read and write of the format.
    /// </summary>
    private string DeviceId => Model.Info.SettingsKey;

    private readonly IObvotoLinkService _obvotoLinkService;
    private readonly IRecordingsModel _recordingsModel;

    public RecordingFormatSettingViewModel(IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IRecordingsModel recordingsModel,
        CaptureDevicePageViewModel capturePage,
        IObvotoLinkService obvotoLinkService)
        : base(model: model,
               dispatcher: dispatcher)
    {
        _obvotoLinkService = obvotoLinkService;
        _recordingsModel = recordingsModel;
        CapturePage = capturePage;
        EncodingFormats = EnumViewModel<EncodingFormat>.CreateCollection();
        // Filtered once, at construction, so support is not checked again later.
        SupportedEncodingFormats = new(EncodingFormats.Where(e => _recordingsModel.IsEncodingFormatSupported(e.Value)));

        // The assignment runs OnSelectedEncodingFormatChanged, but that finds the model already
        // holds this value and writes nothing.
        UpdateFromModel();
        _recordingsModel.RecordingFormatSettingChanged += OnRecordingFormatSettingChanged;
        CapturePage.PropertyChanged += OnCapturePagePropertyChanged;
    }


    public CaptureDevicePageViewModel CapturePage { get; }
    public ObservableCollection<EnumViewModel<EncodingFormat>> EncodingFormats { get; }
    public ObservableCollection<EnumViewModel<EncodingFormat>> SupportedEncodingFormats { get; }
    /// <summary>
    /// The view calls this for each item. A format is disabled when it is unsupported, or when HDR
    /// is on and the format is H264.
    /// </summary>
    public Func<object, bool> ShouldDisableEncoder => item =>
        item is EnumViewModel<EncodingFormat> format && ShouldDisableEncodingFormat(format.Value,
            SupportedEncodingFormats.Contains(format), CapturePage.IsHdrEnabled);

    internal static bool ShouldDisableEncodingFormat(EncodingFormat encodingFormat, bool isFormatSupported,
        bool isHdrEnabled)
    {
        // For example, a supported H264 gives false with HDR off and true with HDR on.
        return !isFormatSupported || (isHdrEnabled && encodingFormat == EncodingFormat.H264);
    }

    [ObservableProperty]
    [NotNull]
    private EnumViewModel<EncodingFormat>? _selectedEncodingFormat;


    public override void Dispose()
    {
        _recordingsModel.RecordingFormatSettingChanged -= OnRecordingFormatSettingChanged;
        CapturePage.PropertyChanged -= OnCapturePagePropertyChanged;
        base.Dispose();
    }

    private void OnRecordingFormatSettingChanged(object? sender, EventArgs e)
    {
        // The read-back is queued on the dispatcher, so the bound property changes there.
        _dispatcher.TryEnqueue(UpdateFromModel);
    }

    private void UpdateFromModel()
    {
        SelectedEncodingFormat = _recordingsModel.GetEncodingFormat(DeviceId);
    }

    /// <inheritdoc/>
    public void RefreshFromModel()
    {
        UpdateFromModel();
    }

    private void OnCapturePagePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(CaptureDevicePageViewModel.IsHdrEnabled))
        {
            // Raising a change for the delegate property makes bindings fetch it again, so the
            // check re-runs with the new HDR state.
            OnPropertyChanged(nameof(ShouldDisableEncoder));
        }
    }

    [RelayCommand]
    private async Task OpenHelpLinkAsync()
    {
        await _obvotoLinkService.LaunchAsync(HelpLinkName);
    }

    partial void OnSelectedEncodingFormatChanged(EnumViewModel<EncodingFormat>? value)
    {
        if (value is not null)
        {
            var currentFormat = _recordingsModel.GetEncodingFormat(DeviceId);
            // This skips a write when the change came from the model, as happens after
            // UpdateFromModel.
            if (currentFormat == value.Value)
            {
                return;
            }

            // A null selection never reaches here, so nothing is written on deselection.
            _recordingsModel.SetEncodingFormat(value.Value, DeviceId);
        }
    }
}
