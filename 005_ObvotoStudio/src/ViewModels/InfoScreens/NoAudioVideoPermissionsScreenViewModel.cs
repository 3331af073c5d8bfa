using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// Shown instead of the preview while the app may not use the camera or the microphone: one entry
/// per capability, each with its own request button. Once both are granted the page leaves this
/// screen.
/// </summary>
internal partial class NoAudioVideoPermissionsScreenViewModel : ObservableObject
{
    private const string WebcamCapability = "webcam";
    private const string MicrophoneCapability = "microphone";
    private readonly IObvotoLinkService _obvotoLinkService;

    public NoAudioVideoPermissionsScreenViewModel(IDispatcherQueueWrapper dispatcher, IObvotoLinkService obvotoLinkService, IAppCapabilityWrapperFactory capabilityWrapperFactory)
    {
        _obvotoLinkService = obvotoLinkService;
        // Each request asks for both capabilities, so one dialog covers what the preview needs.
        string[] capabilities = [WebcamCapability, MicrophoneCapability];
        PermissionModels =
        [
            new PermissionEntryViewModel(WebcamCapability, capabilityWrapperFactory, dispatcher, capabilities),
            new PermissionEntryViewModel(MicrophoneCapability, capabilityWrapperFactory, dispatcher, capabilities),
        ];

        foreach (var permission in PermissionModels)
        {
            permission.PropertyChanged += OnPermissionPropertyChanged;
        }
    }

    public ObservableCollection<PermissionEntryViewModel> PermissionModels { get; }

    public bool AreAllPermissionsGranted => PermissionModels.All(permission => permission.Granted);

    [RelayCommand]
    private Task OpenSupportLinkAsync() => _obvotoLinkService.LaunchAsync("esthelp_support");

    private void OnPermissionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(PermissionEntryViewModel.Granted))
        {
            OnPropertyChanged(nameof(AreAllPermissionsGranted));
        }
    }
}
