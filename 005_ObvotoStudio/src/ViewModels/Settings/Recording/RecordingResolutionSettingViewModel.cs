using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Navigation;

namespace Obvoto.Studio.ViewModels.Settings.Recording;

/// <summary>
/// Lightweight ViewModel for recording max resolution setting.
/// Context class that exposes DeviceId for the MaxResolutionControl binding.
/// </summary>
internal sealed partial class RecordingResolutionSettingViewModel : SettingItemViewModel
{
    /// <summary>
    /// Passed to the link service as a key, not a link; each setting has its own key.
    /// </summary>
    private const string HelpLinkName = "esthelp_recording_max_resolution";
    private readonly IObvotoLinkService _obvotoLinkService;

    /// <summary>
    /// Holds no recordings model and does not implement IRecordingSettingRefreshable, so Restore
    /// Video Defaults does not refresh it directly; its control reads the value from the capture
    /// page.
    /// </summary>
    public RecordingResolutionSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CaptureDevicePageViewModel capturePage, IObvotoLinkService obvotoLinkService) : base(model, dispatcher)
    {
        CapturePage = capturePage;
        _obvotoLinkService = obvotoLinkService;
    }

    /// <summary>
    /// Gets the capture page that owns the active device session.
    /// </summary>
    public CaptureDevicePageViewModel CapturePage { get; }

    /// <summary>
    /// Command to open the help article for the selected recording resolution option.
    /// </summary>
    /// <returns>Task which represents the asynchronous operation</returns>
    [RelayCommand]
    private async Task OpenHelpLinkAsync()
    {
        await _obvotoLinkService.LaunchAsync(HelpLinkName);
    }
}
