using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.WindowsShell;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// One installed voice sync model or execution provider, as listed by
/// <see cref="VoiceSyncStorageSettingsViewModel"/>.
/// </summary>
internal sealed partial class VoiceSyncStorageItemViewModel(
    string name,
    string languages,
    string installedVersion,
    string remoteVersion,
    long sizeInBytes,
    string path,
    string displayPath,
    ILauncherWrapper launcher,
    Func<VoiceSyncStorageItemViewModel, Task> deleteAsync) : ObservableObject
{
    /// <summary>
    /// Opening uses Path, the absolute directory, never the shortened DisplayPath.
    /// </summary>
    private readonly ILauncherWrapper _launcher = launcher;
    /// <summary>
    /// The owner supplies the removal steps, which differ between models and execution providers.
    /// </summary>
    private readonly Func<VoiceSyncStorageItemViewModel, Task> _deleteAsync = deleteAsync;

    /// <summary>Gets the display name of the model or execution provider.</summary>
    public string Name { get; } = name;

    /// <summary>Gets the languages a model covers, or empty for an execution provider.</summary>
    public string Languages { get; } = languages;

    /// <summary>Gets the version currently installed locally.</summary>
    public string InstalledVersion { get; } = installedVersion;

    /// <summary>Gets the version currently being offered for download, or a placeholder.</summary>
    public string RemoteVersion { get; } = remoteVersion;

    /// <summary>Gets the space the entry uses on disk, in bytes.</summary>
    public long SizeInBytes { get; } = sizeInBytes;

    /// <summary>Gets the absolute directory the entry lives in on disk.</summary>
    public string Path { get; } = path;

    /// <summary>Gets the location shown in the UI, relative to the app data directory.</summary>
    public string DisplayPath { get; } = displayPath;

    /// <summary>
    /// Opens the entry's directory in Explorer.
    /// </summary>
    [RelayCommand]
    private Task OpenInExplorerAsync() => _launcher.LaunchFolderAsync(Path);

    /// <summary>
    /// Passes the item itself so the owner knows which path and name to act on; with the owner's
    /// delegates, failures surface as its DeleteError instead of throwing here.
    /// </summary>
    [RelayCommand]
    private Task DeleteAsync() => _deleteAsync(this);
}
