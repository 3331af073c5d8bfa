using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Navigation;

namespace Obvoto.Studio.ViewModels.Settings.Recording;

/// <summary>
/// ViewModel for recording max framerate setting that manages enum value too Enum view model converstion
/// </summary>
internal sealed partial class RecordingMaxFramerateSettingViewModel : SettingItemViewModel, IRecordingSettingRefreshable
{
    private const string HelpLinkName = "esthelp_recording_max_framerate";
    private readonly IObvotoLinkService _obvotoLinkService;
    private readonly IRecordingsModel _recordingsModel;

    private string DeviceId => Model.Info.Id;

    public RecordingMaxFramerateSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IRecordingsModel recordingsModel,
        CaptureDevicePageViewModel capturePage, IObvotoLinkService obvotoLinkService) : base(model, dispatcher)
    {
        _obvotoLinkService = obvotoLinkService;
        _recordingsModel = recordingsModel;
        CapturePage = capturePage;

        MaxFramerates = EnumViewModel<RecordingMaxFramerate>.CreateCollection();
        UpdateFromModel();

        // The subscription keeps this instance alive as long as the model, so Dispose must run to
        // detach it.
        _recordingsModel.RecordingFormatSettingChanged += OnRecordingFormatSettingChanged;
    }

    /// <summary>
    /// Gets the capture page that owns the active device session.
    /// </summary>
    public CaptureDevicePageViewModel CapturePage { get; }

    public System.Collections.ObjectModel.ObservableCollection<EnumViewModel<RecordingMaxFramerate>> MaxFramerates { get; }

    [ObservableProperty]
    public partial EnumViewModel<RecordingMaxFramerate> SelectedMaxFramerate { get; set; }

    /// <inheritdoc />
    public override void Dispose()
    {
        _recordingsModel.RecordingFormatSettingChanged -= OnRecordingFormatSettingChanged;
        base.Dispose();
    }

    private void OnRecordingFormatSettingChanged(object? sender, EventArgs e)
    {
        // The model event may be raised off the UI thread, so the refresh is queued on the
        // dispatcher before it touches a bound property.
        _dispatcher.TryEnqueue(UpdateFromModel);
    }

    private void UpdateFromModel()
    {
        // The cast assumes the model hands back a value that converts to an EnumViewModel;
        // assigning it raises OnSelectedMaxFramerateChanged, which then finds the stored value
        // equal and writes nothing back.
        SelectedMaxFramerate = (EnumViewModel<RecordingMaxFramerate>)_recordingsModel.GetRecordingsMaxFramerate(DeviceId, Model.IsCameraDevice);
    }

    public void RefreshFromModel()
    {
        UpdateFromModel();
    }

    /// <summary>
    /// Update setting on max framerate change
    /// </summary>
    /// <param name="value">new max frameratel</param>
    partial void OnSelectedMaxFramerateChanged(EnumViewModel<RecordingMaxFramerate>? value)
    {
        // A null selection, such as the binding clearing it, is ignored and leaves the stored
        // setting unchanged.
        if (value is not null)
        {
            // Comparing against the stored value first stops a refresh from the model from writing
            // the same value back and raising another format-changed event.
            if (_recordingsModel.GetRecordingsMaxFramerate(DeviceId, Model.IsCameraDevice) == value.Value)
            {
                return;
            }

            _recordingsModel.SetRecordingsMaxFramerate(value.Value, DeviceId, Model.IsCameraDevice);
        }
    }

    /// <summary>
    /// Command to open the help article for the selected recording max framerate option.
    /// </summary>
    /// <returns>Task which represents the asynchronous operation</returns>
    [RelayCommand]
    private async Task OpenHelpLinkAsync()
    {
        await _obvotoLinkService.LaunchAsync(HelpLinkName);
    }
}
