/*
 * Exposes the shared capture page view model, which holds IsHdrEnabled, so the view can bind the
 * HDR toggle to it. It also offers a command that opens the HDR recording help.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Navigation;

namespace Obvoto.Studio.ViewModels.Settings.Recording;

/// <summary>
/// ViewModel for the Recording HDR setting.
/// </summary>
internal sealed partial class RecordingHdrSettingViewModel : SettingItemViewModel
{
    private readonly IObvotoLinkService _obvotoLinkService;

    public CaptureDevicePageViewModel CapturePage { get; }

    public RecordingHdrSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher,
        CaptureDevicePageViewModel capturePage, IObvotoLinkService obvotoLinkService)
        : base(model, dispatcher)
    {
        CapturePage = capturePage;
        _obvotoLinkService = obvotoLinkService;
    }

    /// <summary>
    /// The toolkit generates this as OpenHdrHelpLinkCommand, which passes the help key to the link
    /// service.
    /// </summary>
    [RelayCommand]
    private async Task OpenHdrHelpLinkAsync()
    {
        await _obvotoLinkService.LaunchAsync("estwhelp_hdr_recording");
    }
}
