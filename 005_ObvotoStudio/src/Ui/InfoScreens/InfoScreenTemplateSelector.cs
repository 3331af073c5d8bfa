using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui.InfoScreens;

/// <summary>
/// Gives an info-screen view model the template keyed by its type's name with "ViewModel" replaced
/// by "Template" (GenericErrorScreenViewModel → GenericErrorScreenTemplate), from the application's
/// resources, which merge <see cref="InfoScreenDataTemplates"/>.
/// </summary>
public sealed partial class InfoScreenTemplateSelector : DataTemplateSelector
{
    private const string ViewModelSuffix = "ViewModel";

    protected override DataTemplate? SelectTemplateCore(object item)
    {
        if (item is null) return null;
        var name = item.GetType().Name;
        var key = name.EndsWith(ViewModelSuffix, StringComparison.Ordinal) ? name[..^ViewModelSuffix.Length] + "Template" : name;
        return Application.Current.Resources.TryGetValue(key, out var template) ? template as DataTemplate : null;
    }

    protected override DataTemplate? SelectTemplateCore(object item, DependencyObject container) => SelectTemplateCore(item);
}
