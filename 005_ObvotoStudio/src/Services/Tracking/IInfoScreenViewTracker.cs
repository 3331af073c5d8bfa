using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.InfoScreens;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Counts how often the "No Obvoto device found" info screen promotes specific products.
/// </summary>
internal interface IInfoScreenViewTracker
{
    /// <summary>
    /// Tracks the currently displayed permission info screen (media permission, Windows
    /// camera privacy, device missing). Call whenever into or out of the screen.
    /// </summary>
    /// <param name="controller">The viewmodel carrying connected devices.</param>
    /// <param name="permissionScreen">The permission screen, or null if none is displayed.</param>
    void SetPermissionScreen(
        AudioVideoControllerViewModel controller,
        InfoScreen? permissionScreen);

    /// <summary>
    /// Counts a view of the "No Obvoto device found" screen.
    /// </summary>
    void TrackNoDeviceFound();
}
