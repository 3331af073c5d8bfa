using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>Binds a property of an item's container to a member of the item.</summary>
internal static class ItemContainerBindings
{
    /// <summary>
    /// Binds <paramref name="property"/> of <paramref name="container"/> to the member of <paramref name="item"/>
    /// at <paramref name="path"/> (the item itself without one), through <paramref name="converter"/>. Without a
    /// path and a converter nothing is bound.
    /// </summary>
    public static void Bind(FrameworkElement container, DependencyProperty property, object item, string? path, IValueConverter? converter = null)
    {
        if (string.IsNullOrEmpty(path) && converter is null)
        {
            return;
        }
        container.SetBinding(property, new Binding
        {
            Source = item,
            Path = new PropertyPath(path ?? string.Empty),
            Converter = converter,
            Mode = BindingMode.OneWay,
        });
    }
}
