using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.ViewModels.HWSWMixerTransition;

/// <summary>
/// Lets the user choose which channels the XLR Pro hardware mixer keeps when there are more than
/// it can hold. XLR Pro channels always stay: they come first, selected and not selectable.
/// </summary>
public sealed partial class XLRProSelectChannelsViewModel : ObservableObject
{
    /// <summary>The hardware mixer holds this many channels besides the XLR Pro's own.</summary>
    public const int MaxNonXlrProChannels = 8;

    public XLRProSelectChannelsViewModel(IReadOnlyDictionary<string, InputSettings> inputSettings, IReadOnlyDictionary<string, Guid>? deviceIcons)
    {
        IEnumerable<XLRProSelectChannelItemViewModel> items = inputSettings
            .OrderBy(kvp => kvp.Value.WaveDeviceType == WaveDeviceType.WaveXLRPro ? 0 : 1)
            .Select(kvp => new XLRProSelectChannelItemViewModel(
                kvp.Key,
                kvp.Value.InputName,
                deviceIcons is not null && deviceIcons.TryGetValue(kvp.Key, out Guid icon) ? icon : Guid.Empty,
                isXlrPro: kvp.Value.WaveDeviceType == WaveDeviceType.WaveXLRPro));

        Channels = new ObservableCollection<XLRProSelectChannelItemViewModel>(items);
        foreach (XLRProSelectChannelItemViewModel channel in Channels)
        {
            channel.PropertyChanged += OnChannelPropertyChanged;
        }
    }

    public ObservableCollection<XLRProSelectChannelItemViewModel> Channels { get; }

    public int MaxAllowed => MaxNonXlrProChannels;

    /// <summary>Selected channels that count against the limit (XLR Pro channels don't).</summary>
    public int SelectedCount => Channels.Count(channel => channel.IsSelected && channel.IsSelectable);

    public bool IsOverLimit => SelectedCount > MaxAllowed;

    public bool CanConfirm => !IsOverLimit;

    public IEnumerable<string> GetSelectedInputKeys() => Channels.Where(channel => channel.IsSelected).Select(channel => channel.Key);

    private void OnChannelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(XLRProSelectChannelItemViewModel.IsSelected))
        {
            OnPropertyChanged(nameof(SelectedCount));
            OnPropertyChanged(nameof(IsOverLimit));
            OnPropertyChanged(nameof(CanConfirm));
        }
    }
}
