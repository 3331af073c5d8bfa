/*
 * Builds one selectable item per mix option for a dialog, in input order, and reports which ones
 * are selected.
 */
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

public sealed partial class SoundboardCreateInputDialogViewModel : ObservableObject
{
    public ObservableCollection<MixSelectionItemViewModel> Mixes { get; } = new();

    public SoundboardCreateInputDialogViewModel(IEnumerable<SoundboardMixOption> mixes)
    {
        foreach (var mix in mixes)
        {
            Mixes.Add(new MixSelectionItemViewModel(mix.Id, mix.Name));
        }
    }

    public IReadOnlyList<string> GetSelectedMixIds()
    {
        // Builds a new list on each call, in collection order; it is empty when nothing is
        // selected and keeps repeated ids.
        return Mixes.Where(m => m.IsSelected).Select(m => m.Id).ToList();
    }
}
