using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Services;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// Shown when the device or its capture session failed: what went wrong, when known, a support
/// link and a button that builds the session again.
/// </summary>
internal partial class GenericErrorScreenViewModel : ObservableObject
{
    private readonly IObvotoLinkService _obvotoLinkService;

    public GenericErrorScreenViewModel(AudioVideoControllerViewModel audioVideoController, IObvotoLinkService obvotoLinkService)
    {
        AudioVideoController = audioVideoController;
        _obvotoLinkService = obvotoLinkService;
    }

    public AudioVideoControllerViewModel AudioVideoController { get; }

    public string ErrorDetails => AudioVideoController.LastErrorDetails;

    public bool HasErrorDetails => !string.IsNullOrEmpty(ErrorDetails);

    [RelayCommand]
    private Task OpenSupportLinkAsync() => _obvotoLinkService.LaunchAsync("esthelp_support");

    [RelayCommand]
    private Task ReinitializeAsync() => AudioVideoController.ReinitializeAsync();
}
