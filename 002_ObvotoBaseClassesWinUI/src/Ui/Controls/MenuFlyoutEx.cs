/*
 * Rebuilds the flyout's items each time ItemsSource is replaced: the change callback clears Items,
 * then adds whatever CreateItems yields for the new value. CreateItems maps each source object by
 * the interface it implements and calls CreateSubItem for nested menus, which feeds back into
 * CreateItems. Only replacing ItemsSource triggers a rebuild.
 */
using System.Collections;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.WinUI.Helper;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>
/// A menu flyout built from <see cref="ItemsSource"/>: <see cref="IMenuItem"/>s become menu items,
/// <see cref="IMenuRadioItem"/>s radio items, <see cref="IMenuSubItem"/>s sub-menus, <see cref="IMenuItemTitle"/>s
/// disabled captions and anything else a separator.
/// </summary>
public partial class MenuFlyoutEx : MenuFlyout
{
    public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
        nameof(ItemsSource), typeof(IEnumerable), typeof(MenuFlyoutEx), new PropertyMetadata(null, OnItemsSourceChanged));

    public IEnumerable? ItemsSource
    {
        get => (IEnumerable?)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var flyout = (MenuFlyoutEx)d;
        flyout.Items.Clear();
        foreach (var item in CreateItems(e.NewValue as IEnumerable))
        {
            flyout.Items.Add(item);
        }
    }

    private static IEnumerable<MenuFlyoutItemBase> CreateItems(IEnumerable? items)
    {
        // A null source yields no items and leaves the flyout empty.
        foreach (var item in items ?? Array.Empty<object>())
        {
            // Order matters: the radio case comes before IMenuItem, so a radio item, which Fill
            // also accepts as an IMenuItem, becomes a radio item and not a plain one.
            MenuFlyoutItemBase element = item switch
            {
                IMenuRadioItem radio => Fill(new RadioMenuFlyoutItem { GroupName = radio.GroupName, IsChecked = radio.IsChecked }, radio),
                IMenuItem menuItem => Fill(new MenuFlyoutItem(), menuItem),
                IMenuSubItem subItem => CreateSubItem(subItem),
                IMenuItemTitle title => new MenuFlyoutItem { Text = title.Text ?? string.Empty, IsEnabled = false },
                _ => new MenuFlyoutSeparator(),
            };
            // Objects that are not IMenuItemBase keep the element's defaults: no tag and visible.
            if (item is IMenuItemBase itemBase)
            {
                element.Tag = itemBase.Tag;
                element.Visibility = itemBase.IsVisible ? Visibility.Visible : Visibility.Collapsed;
            }
            yield return element;
        }
    }

    private static MenuFlyoutItem Fill(MenuFlyoutItem element, IMenuItem item)
    {
        element.Text = item.Text ?? string.Empty;
        // Only the icon's glyph is copied. No icon means no icon element.
        element.Icon = item.Icon is { } icon ? new FontIcon { Glyph = icon.Glyph } : null;
        element.Command = item.Command;
        element.CommandParameter = item.CommandParameter;
        element.IsEnabled = item.IsEnabled;
        return element;
    }

    private static MenuFlyoutSubItem CreateSubItem(IMenuSubItem item)
    {
        var element = new MenuFlyoutSubItem { Text = item.Text, Icon = new FontIcon { Glyph = item.Icon.Glyph }, IsEnabled = item.IsEnabled };
        // Children are built with the same mapping, so sub-menus can nest to any depth.
        foreach (var child in CreateItems(item.Items))
        {
            element.Items.Add(child);
        }
        return element;
    }
}
