using Obvoto.BaseClasses.Core.WindowsShell;
using Windows.Storage;
using Windows.System;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>Opens folders in Explorer and links in the default browser (Windows.System.Launcher).</summary>
public sealed class LauncherWrapper : ILauncherWrapper
{
    public async Task LaunchFolderAsync(string folder) => await Launcher.LaunchFolderPathAsync(folder);

    /// <summary>Opens the folder with the named file selected.</summary>
    public async Task LaunchFolderAsync(string folder, string selectedFileName)
    {
        var options = new FolderLauncherOptions();
        options.ItemsToSelect.Add(await StorageFile.GetFileFromPathAsync(Path.Combine(folder, selectedFileName)));
        await Launcher.LaunchFolderPathAsync(folder, options);
    }

    public async Task LaunchInBrowserAsync(Uri url) => await Launcher.LaunchUriAsync(url);
}
