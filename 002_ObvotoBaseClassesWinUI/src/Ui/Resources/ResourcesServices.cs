using Microsoft.UI.Xaml;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources;

/// <summary>
/// <c>Resources</c> merges a resource dictionary into an element's resources, in place of the one set before, so
/// theme resources of the element's template can be overridden from code.
/// </summary>
public static class ResourcesServices
{
    public static readonly DependencyProperty ResourcesProperty = DependencyProperty.RegisterAttached(
        "Resources", typeof(ResourceDictionary), typeof(ResourcesServices), new PropertyMetadata(null, OnResourcesChanged));

    public static ResourceDictionary? GetResources(DependencyObject element) => (ResourceDictionary?)element.GetValue(ResourcesProperty);

    public static void SetResources(DependencyObject element, ResourceDictionary? value) => element.SetValue(ResourcesProperty, value);

    private static void OnResourcesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not FrameworkElement element)
        {
            return;
        }
        var merged = element.Resources.MergedDictionaries;
        if (e.OldValue is ResourceDictionary old)
        {
            merged.Remove(old);
        }
        if (e.NewValue is ResourceDictionary added)
        {
            merged.Add(added);
        }
        // Theme resources are looked up again only when the theme changes.
        var theme = element.RequestedTheme;
        element.RequestedTheme = theme == ElementTheme.Dark ? ElementTheme.Light : ElementTheme.Dark;
        element.RequestedTheme = theme;
    }
}
