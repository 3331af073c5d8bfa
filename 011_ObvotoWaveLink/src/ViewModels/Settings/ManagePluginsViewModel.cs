/*
 * Lists the plugin host's added, incompatible, broken and instrument plugins as observable
 * collections, with Has* flags for the view's visibility bindings. RefreshAsync runs the four host
 * queries inside Task.Run and gathers the results into plain lists. Once the await returns, it
 * replaces each collection's contents and raises change notices for the flags. The flags are
 * computed from the collections and raise no change notices of their own. Deleting one broken
 * plugin, or unblocking all of them, clears the host's blacklist and then refreshes.
 */
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel;
using System.Threading;
using System.Windows.Input;

namespace Obvoto.WaveLink.ViewModels.Settings;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

using CommunityToolkit.Mvvm.Input;

/// <summary>
/// Each broken-plugin row holds the same delete command, and FilePath is the value that tells the
/// rows apart.
/// </summary>
internal record BlockedPluginItemViewModel(
    string DisplayName,
    string FilePath,
    ICommand DeleteCommand);

internal partial class ManagePluginsViewModel : ObservableObject
{
    private IAudioPluginHostService _aph;

    public ObservableCollection<string> AddedPluginNames { get; }
    public ObservableCollection<string> IncompatiblePluginNames { get; }
    public ObservableCollection<BlockedPluginItemViewModel> BrokenPlugins { get; }
    public ObservableCollection<string> InstrumentPluginNames { get; }

    // Computed properties so the XAML can bind visibility without a converter.
    public bool HasScannedContent => AddedPluginNames.Count > 0 || IncompatiblePluginNames.Count > 0;
    public bool HasAddedPlugins => AddedPluginNames.Count > 0;
    public bool HasIncompatiblePlugins => IncompatiblePluginNames.Count > 0;
    public bool HasBlockedContent => BrokenPlugins.Count > 0 || InstrumentPluginNames.Count > 0;
    public bool HasBrokenPlugins => BrokenPlugins.Count > 0;
    public bool HasInstrumentPlugins => InstrumentPluginNames.Count > 0;

    [RelayCommand]
    private async Task DeletePlugin(string filePath)
    {
        // The refresh waits until the blacklist entry is cleared, so the lists show the host's
        // updated state.
        await _aph.ClearBlacklistedPluginAsync(filePath);
        await RefreshAsync();
    }

    public async Task RefreshAsync(CancellationToken ct = default)
    {
        // The command is read once before the background work, so every broken row built there
        // shares this one instance.
        var deleteCmd = DeletePluginCommand;

        List<string> added = new();
        List<string> incompatible = new();
        List<BlockedPluginItemViewModel> broken = new();
        List<string> instruments = new();

        // Only plain lists are built inside Task.Run; the observable collections are changed after
        // the await.
        await Task.Run(() =>
        {
            added = _aph.GetAllAudioPlugins()
                .Select(p => p.GetDisplayName())
                .ToList();

            incompatible = _aph.GetIncompatiblePluginFilenames()
                .Select(f => Path.GetFileNameWithoutExtension(f) ?? f)
                .ToList();

            broken = _aph.GetBrokenPluginFilenames()
                .Select(f => new BlockedPluginItemViewModel(
                    Path.GetFileNameWithoutExtension(f) ?? f,
                    f,
                    deleteCmd))
                .ToList();

            instruments = _aph.GetInstrumentPluginFilenames()
                .Select(f => Path.GetFileNameWithoutExtension(f) ?? f)
                .ToList();
        }, ct);

        // If cancellation comes after the work finishes, this returns and leaves the previous
        // contents in place. A token already cancelled before the task starts makes the await
        // throw instead.
        if (ct.IsCancellationRequested) return;

        // Clear then re-add raises one Reset followed by an Add for each item.
        AddedPluginNames.Clear();
        foreach (var name in added) AddedPluginNames.Add(name);

        IncompatiblePluginNames.Clear();
        foreach (var name in incompatible) IncompatiblePluginNames.Add(name);

        BrokenPlugins.Clear();
        foreach (var item in broken) BrokenPlugins.Add(item);

        InstrumentPluginNames.Clear();
        foreach (var name in instruments) InstrumentPluginNames.Add(name);

        // These notices are needed because the Has* properties only read Count and can't report
        // their own changes.
        OnPropertyChanged(nameof(HasScannedContent));
        OnPropertyChanged(nameof(HasAddedPlugins));
        OnPropertyChanged(nameof(HasIncompatiblePlugins));
        OnPropertyChanged(nameof(HasBlockedContent));
        OnPropertyChanged(nameof(HasBrokenPlugins));
        OnPropertyChanged(nameof(HasInstrumentPlugins));
    }

    public async Task UnblockAllAsync()
    {
        // A full refresh follows, so all four lists reflect the cleared blacklist.
        await _aph.ClearAllBlacklistedPluginsAsync();
        await RefreshAsync();
    }

    public ManagePluginsViewModel(IAudioPluginHostService audioPluginHostService)
    {
        _aph = audioPluginHostService;
        AddedPluginNames = new System.Collections.ObjectModel.ObservableCollection<string>();
        IncompatiblePluginNames = new System.Collections.ObjectModel.ObservableCollection<string>();
        BrokenPlugins = new System.Collections.ObjectModel.ObservableCollection<BlockedPluginItemViewModel>();
        InstrumentPluginNames = new System.Collections.ObjectModel.ObservableCollection<string>();
    }
}
