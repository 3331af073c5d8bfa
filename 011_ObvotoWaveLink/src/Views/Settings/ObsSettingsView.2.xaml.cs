/*
 * Adds a lazily created async command to the page.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Settings;

public sealed partial class ObsSettingsView : Page {
    /// <summary>
    /// The ??= builds the command on first read, then reuses that instance.
    /// </summary>
    public IAsyncRelayCommand OpenObsDownloadPageCommand => openObsDownloadPageCommand ??= new AsyncRelayCommand(OpenObsDownloadPageAsync);
}
