/*
 * Gives placeholder combo nodes (headers and dividers) the disabled container style, and every
 * other item the enabled one, including objects that are not IComboNode.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveCast.UI;

public class ComboBoxItemContainerStyleSelector : StyleSelector
{
    public Style EnabledItemStyle { get; set; } = null!;
    public Style DisabledItemStyle { get; set; } = null!;

    protected override Style SelectStyleCore(object item, DependencyObject container)
    {
        if (item is IComboNode comboNode && comboNode.IsPlaceholderItem)
        {
            return DisabledItemStyle;
        }

        return EnabledItemStyle;
    }
}
