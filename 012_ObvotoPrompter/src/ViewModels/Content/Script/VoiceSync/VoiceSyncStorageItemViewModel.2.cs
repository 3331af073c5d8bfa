using System;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Obvoto.BaseClasses.Core.WindowsShell;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// View model for a voice sync storage item (installed voice or cached download).
/// </summary>
internal sealed partial class VoiceSyncStorageItemViewModel : ObservableObject
{
    /// <summary>
    /// Opening the folder goes through this wrapper rather than the shell, so tests can substitute
    /// it.
    /// </summary>
    private readonly ILauncherWrapper launcher;
    /// <summary>
    /// The owner supplies this callback, so the owner decides how to delete and how to refresh.
    /// This class never touches the file directly.
    /// </summary>
    private readonly Func<VoiceSyncStorageItemViewModel, Task> deleteAsync;

    /// <summary>
    /// Initializes a new instance of the <see cref="VoiceSyncStorageItemViewModel"/> class.
    /// </summary>
    /// <param name="name">Filename with extension.</param>
    /// <param name="languages">Comma separated language codes.</param>
    /// <param name="installedVersion">Installed version or empty.</param>
    /// <param name="remoteVersion">Remote version or empty.</param>
    /// <param name="sizeInBytes">Size in bytes.</param>
    /// <param name="path">Full path.</param>
    /// <param name="displayPath">Display path.</param>
    /// <param name="launcher">Launcher wrapper.</param>
    /// <param name="deleteAsync">Delete callback.</param>
    public VoiceSyncStorageItemViewModel(
        string name,
        string languages,
        string installedVersion,
        string remoteVersion,
        long sizeInBytes,
        string path,
        string displayPath,
        ILauncherWrapper launcher,
        Func<VoiceSyncStorageItemViewModel, Task> deleteAsync)
    {
        this.launcher = launcher;
        this.deleteAsync = deleteAsync;
        // The stored values never change after construction, so they raise no change notifications
        // despite the ObservableObject base.
        Name = name;
        Languages = languages;
        InstalledVersion = installedVersion;
        RemoteVersion = remoteVersion;
        SizeInBytes = sizeInBytes;
        Path = path;
        DisplayPath = displayPath;
    }

    /// <summary>
    /// Gets the filename.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Gets the comma-separated language codes.
    /// </summary>
    public string Languages { get; }

    /// <summary>
    /// Gets the installed version for a voice package.
    /// </summary>
    public string InstalledVersion { get; }

    /// <summary>
    /// Gets the remote version for a voice package.
    /// </summary>
    public string RemoteVersion { get; }

    /// <summary>
    /// Gets the size in bytes.
    /// </summary>
    public long SizeInBytes { get; }

    /// <summary>
    /// Gets the full path.
    /// </summary>
    public string Path { get; }

    /// <summary>
    /// Gets the display path.
    /// </summary>
    public string DisplayPath { get; }

    /// <summary>
    /// Launches the storage item location in Explorer.
    /// </summary>
    [RelayCommand]
    private Task OpenInExplorerAsync()
    {
        // Passes the full path, not DisplayPath, because the launcher needs a real filesystem
        // location. The task is returned unawaited, so launcher failures surface to the generated
        // command.
        return this.launcher.LaunchFolderAsync(Path);
    }

    /// <summary>
    /// Deletes the storage item.
    /// </summary>
    [RelayCommand]
    private Task DeleteAsync()
    {
        // The item passes itself so the owner can delete the backing file and remove this entry
        // from its own list. This class keeps no state about deletion, so the same item can be
        // deleted again if the owner does not remove it.
        return this.deleteAsync(this);
    }
}
