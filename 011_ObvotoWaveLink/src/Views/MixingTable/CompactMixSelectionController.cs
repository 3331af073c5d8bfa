using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.Views.MixingTable;

/// <summary>
/// UI glue that translates a <see cref="MixingTableViewModel"/> into the compact channel
/// strip view's mix-selector picker model, and manages the mix-property subscription the
/// strip observes so fader/mute changes re-fan-out.
///
/// <para>
/// Deliberately NOT an MVVM controller: the VM layer holds no
/// <c>CompactMixSelector</c>/<c>ObservableCollection&lt;CompactMixSelector&gt;</c>
/// knowledge. This lives in the View assembly as a plain bridge between the VM and the
/// compact view's UI picker models.
/// </para>
/// </summary>
internal sealed class CompactMixSelectionController
{
    /// <summary>
    /// The picker entries the compact strip offers: the "All channels" entry
    /// (<see cref="CompactMixSelector.Mix"/> is <c>null</c>) followed by every output mix.
    /// The first entry is the default when there is no persisted prior selection.
    /// </summary>
    public ObservableCollection<CompactMixSelector> MixSelectors { get; } = new();

    /// <summary>
    /// Kept with the handler so Unobserve can detach from exactly the elements it attached to, even
    /// after the caller has moved on to another mix.
    /// </summary>
    private MixingTableOutputMixViewModel? _observedMix;
    private PropertyChangedEventHandler? _handler;

    /// <summary>The output mix whose elements are currently subscribed, or <c>null</c>.</summary>
    public MixingTableOutputMixViewModel? ObservedMix => _observedMix;

    /// <summary>
    /// Rebuilds <see cref="MixSelectors"/> from the output mixes currently loaded. The leading
    /// "All channels" entry has a <c>null</c> <see cref="CompactMixSelector.Mix"/>.
    /// </summary>
    public void Build(MixingTableViewModel? viewModel)
    {
        // Clearing first keeps repeated builds from stacking duplicate entries; the "All channels"
        // entry is always re-added at index 0, so RestoreOrDefault's fallback to MixSelectors[0]
        // never indexes an empty list.
        MixSelectors.Clear();
        MixSelectors.Add(new CompactMixSelector
        {
            DisplayName = LocalizedString.Get("MixingTable_Compact_AllChannels"),
        });
        // With a null view model the list still holds the single "All channels" entry.
        if (viewModel is not null)
        {
            foreach (MixingTableOutputMixViewModel mix in viewModel.OutputMixList)
            {
                // Entries hold the mix object itself, and the name is copied once here, so a later
                // rename of the mix is not reflected until Build runs again.
                MixSelectors.Add(new CompactMixSelector { Mix = mix, DisplayName = mix.Name });
            }
        }
    }

    /// <summary>
    /// Resolves the selector to restore from the persisted id: a real id -> the entry whose
    /// <see cref="MixingTableOutputMixViewModel.Id"/> matches; <c>null</c> or an id that no
    /// longer exists -> the first entry.
    /// </summary>
    public CompactMixSelector RestoreOrDefault(string? currentMixId)
        => (currentMixId is not null
            ? MixSelectors.FirstOrDefault(s => s.Mix?.Id == currentMixId)
            : null)
                ?? MixSelectors[0];

    /// <summary>
    /// Subscribes <paramref name="handler"/> to every <see cref="MixingTableElementViewModel"/>
    /// of <paramref name="mix"/>, releasing whatever was subscribed before.
    /// </summary>
    public void ObserveMix(MixingTableOutputMixViewModel mix, PropertyChangedEventHandler handler)
    {
        // Releasing the previous subscription first means a strip never receives events from two
        // mixes at once, and calling this twice with the same mix never attaches the handler
        // twice.
        Unobserve();
        _observedMix = mix;
        _handler = handler;
        // Only elements present now are subscribed; an element added to the mix afterwards raises
        // nothing until ObserveMix is called again.
        foreach (MixingTableElementViewModel element in mix.Elements)
        {
            element.PropertyChanged += handler;
        }
    }

    /// <summary>Unsubscribes from <see cref="ObservedMix"/>'s elements, if any.</summary>
    public void Unobserve()
    {
        // Both fields are set together in ObserveMix, so this check only skips work when nothing
        // is observed; calling Unobserve repeatedly is harmless.
        if (_observedMix is not null && _handler is not null)
        {
            foreach (MixingTableElementViewModel element in _observedMix.Elements)
            {
                element.PropertyChanged -= _handler;
            }
        }

        _observedMix = null;
        _handler = null;
    }
}

/// <summary>
/// One picker entry of the compact view's mix selector: either a real output mix
/// (<see cref="Mix"/> set) or the "All channels" entry (<see cref="Mix"/> <c>null</c>).
/// </summary>
public sealed class CompactMixSelector : ObservableObject
{
    /// <summary>The output mix, or <c>null</c> for the "All channels" entry.</summary>
    public MixingTableOutputMixViewModel? Mix { get; set; }

    public string DisplayName { get; set; } = string.Empty;
}
