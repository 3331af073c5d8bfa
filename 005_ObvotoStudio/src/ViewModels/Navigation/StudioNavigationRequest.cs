namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Describes the Studio page that should become the navigation selection.
/// </summary>
/// <param name="PageType">The page type to navigate to.</param>
/// <param name="Parameter">The optional page navigation parameter.</param>
internal sealed record StudioNavigationRequest(Type PageType, object? Parameter);
