using CommunityToolkit.Mvvm.Input;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Resolves selected navigation menu item content into pure request data.
/// </summary>
internal interface IStudioNavigationRequestFactory
{
    /// <summary>
    /// A null selection is accepted and still yields a resolution.
    /// </summary>
    StudioNavigationResolution Resolve(object? selectedItem, IAsyncRelayCommand<string> openSettingsCommand);
}
