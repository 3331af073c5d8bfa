using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.HWSWMixerTransition;

/// <summary>
/// One channel in the XLR Pro channel selection; an XLR Pro channel stays selected.
/// </summary>
public sealed partial class XLRProSelectChannelItemViewModel : ObservableObject
{
    public XLRProSelectChannelItemViewModel(string key, string name, Guid selectedIcon, bool isXlrPro)
    {
        Key = key;
        Name = name;
        SelectedIcon = selectedIcon;
        IsSelectable = !isXlrPro;
        _isSelected = true;
    }

    public string Key { get; }

    public string Name { get; }

    public Guid SelectedIcon { get; }

    /// <summary>The channel icon is drawn from the selected icon alone.</summary>
    public ObservableCollection<IAsyncInputDescription> InputChannels { get; } = [];

    public bool IsSelectable { get; }

    [ObservableProperty]
    private bool _isSelected;

    partial void OnIsSelectedChanged(bool value)
    {
        if (!value && !IsSelectable)
        {
            IsSelected = true;
        }
    }
}
