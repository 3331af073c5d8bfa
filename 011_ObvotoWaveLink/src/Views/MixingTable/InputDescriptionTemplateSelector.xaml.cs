/*
 * Picks a XAML data template per item: empty input descriptions get the channel icon template,
 * everything else gets the async image template.
 */
namespace Obvoto.WaveLink.Views.MixingTable;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using ViewModels.MixingTable;

public sealed class InputDescriptionTemplateSelector : DataTemplateSelector
{    
    public DataTemplate AsyncImageTemplate { set; get; }
    public DataTemplate ChannelIconTemplate { set; get; }
    
    protected override DataTemplate? SelectTemplateCore(object item)
    {
        // The base selector is consulted only when the chosen template property was left null.
        return Select(item) ?? base.SelectTemplateCore(item);
    }

    protected override DataTemplate? SelectTemplateCore(object item, DependencyObject container)
    {
        return Select(item) ?? base.SelectTemplateCore(item, container);
    }

    private DataTemplate? Select(object item)
    {
        // A null item also gets AsyncImageTemplate, since null never matches the negated type
        // pattern.
        return item switch 
        {
            not IEmptyInputDescription => AsyncImageTemplate,
            _ => ChannelIconTemplate
        };
    }
}
