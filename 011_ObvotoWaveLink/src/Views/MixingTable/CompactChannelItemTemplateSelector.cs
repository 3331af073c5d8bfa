/*
 * Picks a data template per item in a compact mixing-table list: element view models get
 * ElementTemplate, input channel view models get ChannelTemplate, anything else falls back to the
 * base selector.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.Views.MixingTable;

public sealed class CompactChannelItemTemplateSelector : DataTemplateSelector
{
    public DataTemplate ChannelTemplate { get; set; }
    public DataTemplate ElementTemplate { get; set; }

    protected override DataTemplate SelectTemplateCore(object item)
    {
        // The element check runs first, so an item matching both types gets ElementTemplate.
        if (item is MixingTableElementViewModel)
            return ElementTemplate;
        if (item is MixingTableInputChannelViewModel)
            return ChannelTemplate;
        return base.SelectTemplateCore(item);
    }

    /// <summary>
    /// Same mapping as the single-argument overload; the container only reaches the base fallback.
    /// </summary>
    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
    {
        if (item is MixingTableElementViewModel)
            return ElementTemplate;
        if (item is MixingTableInputChannelViewModel)
            return ChannelTemplate;
        return base.SelectTemplateCore(item, container);
    }
}
