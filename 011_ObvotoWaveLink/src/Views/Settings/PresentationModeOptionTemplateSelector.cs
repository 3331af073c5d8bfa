using Obvoto.WaveLink.ViewModels.Settings;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

using Windows.Foundation;
using Windows.Foundation.Collections;

namespace Obvoto.WaveLink.Views.Settings;

/// <summary>
/// Maps each presentation-mode option view model to the template for its kind. Anything not
/// matched, including null, gets no template.
/// </summary>
public sealed class PresentationModeOptionTemplateSelector : DataTemplateSelector
{
    // Define your templates
    public DataTemplate EnabledTemplate { get; set; }
    public DataTemplate ToggleTemplate { get; set; }
    public DataTemplate MeterPatternsTemplate { get; set; }
    public DataTemplate FakeAppsTemplate { get; set; }
    public DataTemplate FakeDevicesTemplate { get; set; }

    /// <summary>
    /// Checks run in order and the first match wins, so a type that derives from another listed
    /// type must be tested before its base.
    /// </summary>
    private DataTemplate Select(object item)
    {
        // Have to check for more specific types first.
        if (item is PresentationModeFakeAppsOptionViewModel)
        {
            return FakeAppsTemplate;
        }
        else if (item is PresentationModeFakeDevicesOptionViewModel)
        {
            return FakeDevicesTemplate;
        }
        else if (item is PresentationModeEnabledOptionViewModel)
        {
            return EnabledTemplate; // Return the template based on the type of the view-model of the option view model.
        }
        else if (item is PresentationModeToggleOptionViewModel)
        {
            return ToggleTemplate;
        }
        else if (item is PresentationModeMeterPatternsOptionViewModel)
        {
            return MeterPatternsTemplate;
        }
        // Reached for null and for unknown option types.
        return null;
    }

    // Return the templates based on the type of the item
    protected override DataTemplate SelectTemplateCore(object item)
    {
        return Select(item);
    }
    /// <summary>
    /// Both overloads share one lookup, so the container never affects which template is chosen.
    /// </summary>
    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
    {
        return Select(item);
    }
}
