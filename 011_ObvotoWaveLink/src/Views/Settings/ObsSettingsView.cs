using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI.Animations;
using Microsoft.UI.Xaml.Controls;
using Windows.System;

namespace Obvoto.WaveLink.Views.Settings;

[INotifyPropertyChanged]
public sealed partial class ObsSettingsView : Page
{
    /// <summary>
    /// Hands the download off to the default browser; this method fetches and installs nothing
    /// itself.
    /// </summary>
    public async Task DownloadRequest()
    {
        // Open the OBS Studio website in the default browser
        await Launcher.LaunchUriAsync(new Uri("https://obsproject.com"));
    }
}
