/*
 * Pairs a mix's id and name, which are fixed at construction, with an observable IsRouted flag,
 * the only value that can change and notify bindings later.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

public sealed partial class MixRoutingItemViewModel : ObservableObject
{
    [ObservableProperty]
    private bool _isRouted;

    public string MixId { get; }

    public string MixName { get; }

    public MixRoutingItemViewModel(string mixId, string mixName, bool isRouted)
    {
        MixId = mixId;
        MixName = mixName;
        _isRouted = isRouted;
    }
}
