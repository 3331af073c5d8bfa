/*
 * Picks a combo item container style so that placeholder nodes get the disabled style and real
 * items get the enabled one.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.UI;

public sealed class WaveCastComboBoxItemContainerStyleSelector : StyleSelector
{
    public Style? EnabledItemStyle { get; set; }
    public Style? DisabledItemStyle { get; set; }

    protected override Style? SelectStyleCore(
        object? item,
        DependencyObject? container)
    {
        if (item is IComboNode node)
        {
            return node.IsPlaceholderItem ? DisabledItemStyle : EnabledItemStyle;
        }

        // Items that are not IComboNode fall back to the enabled style.
        return EnabledItemStyle;
    }
}
