using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Services;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// Shown while a capture card streams but gets no signal from its source; links to the support
/// article.
/// </summary>
internal partial class NoInputSignalScreenViewModel(IObvotoLinkService obvotoLinkService) : ObservableObject
{
    [RelayCommand]
    private Task OpenSupportLinkAsync() => obvotoLinkService.LaunchAsync("esthelp_support");
}
