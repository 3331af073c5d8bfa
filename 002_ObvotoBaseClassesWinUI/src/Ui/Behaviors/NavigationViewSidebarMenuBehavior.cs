/*
 * Builds and shows a per-item context menu each time the NavigationView raises ContextRequested.
 * The event source is walked up to its item container and mapped back to a SidebarItem. A fresh
 * MenuFlyoutEx is then filled from three groups: the view model's own menu items, the layout
 * actions, and the customize command. A separator precedes each group except the first. The menu
 * is shown only if at least one entry was added, and every added action is queued on the
 * dispatcher rather than run inside its Click handler.
 */
using System.Windows.Input;
using Obvoto.BaseClasses.Core.Sidebar;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.Xaml.Interactivity;
using Obvoto.Icons;

namespace Obvoto.BaseClasses.WinUI.Ui.Behaviors;

/// <summary>
/// Adds the sidebar's context menu — Move Up / Move Down / Hide, a common separator and
/// <c>Customize Sidebar</c> — to a <see cref="NavigationView"/> by handling
/// <see cref="UIElement.ContextRequested"/> (which also catches the context-menu keyboard key, so
/// the menu is keyboard-reachable).
/// </summary>
public sealed class NavigationViewSidebarMenuBehavior : Behavior<NavigationView>
{
    /// <summary>
    /// All three properties default to null. Without ViewModel no menu is built; a null Actions or
    /// CustomizeCommand just leaves out that group.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(SidebarNavigationViewModel), typeof(NavigationViewSidebarMenuBehavior), new PropertyMetadata(null));

    public static readonly DependencyProperty ActionsProperty =
        DependencyProperty.Register(nameof(Actions), typeof(SidebarItemActions), typeof(NavigationViewSidebarMenuBehavior), new PropertyMetadata(null));

    public static readonly DependencyProperty CustomizeCommandProperty =
        DependencyProperty.Register(nameof(CustomizeCommand), typeof(ICommand), typeof(NavigationViewSidebarMenuBehavior), new PropertyMetadata(null));

    public SidebarNavigationViewModel? ViewModel { get => (SidebarNavigationViewModel?)GetValue(ViewModelProperty); set => SetValue(ViewModelProperty, value); }
    public SidebarItemActions? Actions { get => (SidebarItemActions?)GetValue(ActionsProperty); set => SetValue(ActionsProperty, value); }
    public ICommand? CustomizeCommand { get => (ICommand?)GetValue(CustomizeCommandProperty); set => SetValue(CustomizeCommandProperty, value); }

    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.ContextRequested += OnContextRequested;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.ContextRequested -= OnContextRequested;
        base.OnDetaching();
    }

    private void OnContextRequested(UIElement sender, ContextRequestedEventArgs args)
    {
        // Requests that another handler has already consumed are left alone.
        if (args.Handled || ViewModel is not { } viewModel)
        {
            return;
        }

        var container = FindContainer(args.OriginalSource);
        // Only non-footer SidebarItems get a menu. Sources outside any container, or containers
        // holding another item type, fall through unhandled so other handlers may act.
        if (container is null || AssociatedObject.MenuItemFromContainer(container) is not SidebarItem item || viewModel.FooterNavigationItems.Contains(item))
        {
            return;
        }

        var flyout = new MenuFlyoutEx();
        // The sequence is materialized once so the Count check and ItemsSource see the same items.
        var contextMenuItems = viewModel.GetContextMenuItems(item).ToList();
        if (contextMenuItems.Count > 0)
        {
            flyout.ItemsSource = contextMenuItems;
            // The flyout is built per request, so on close its ItemsSource is cleared to detach it
            // from the view model's items.
            flyout.Closed += (_, _) => flyout.ItemsSource = null;
        }

        // Move and hide entries need both an Actions instance and a layout key for the item; items
        // with no key get neither.
        if (Actions is { } actions &&
            viewModel.GetLayoutKey(item) is { } key)
        {
            AddSeparatorAfterItems(flyout);
            // CanMove and Move receive the same predicate, which asks the view model whether an id
            // in the key's group is listed; -1 is passed for up and 1 for down.
            flyout.Items.Add(CreateItem(container, "Sidebar_MoveUp", ObvotoIcons.ArrowUp_Outlined_M, actions.CanMove(key, -1, id => viewModel.IsListed(new(key.Group, id))), () => actions.Move(key, -1, id => viewModel.IsListed(new(key.Group, id)))));
            flyout.Items.Add(CreateItem(container, "Sidebar_MoveDown", ObvotoIcons.ArrowDown_Outlined_M, actions.CanMove(key, 1, id => viewModel.IsListed(new(key.Group, id))), () => actions.Move(key, 1, id => viewModel.IsListed(new(key.Group, id)))));
            // Move entries are always added, at worst disabled, while Hide appears only when
            // CanHide allows it.
            if (actions.CanHide(key))
            {
                flyout.Items.Add(CreateItem(container, "Sidebar_Hide", ObvotoIcons.ViewOff_Outlined_M, true, () => actions.Hide(key)));
            }
        }

        if (CustomizeCommand is { } customize)
        {
            AddSeparatorAfterItems(flyout);
            // CanExecute is read once when the menu opens and is not re-queried while it stays
            // open.
            flyout.Items.Add(CreateItem(container, "Sidebar_Customize", ObvotoIcons.PanelLeft_Outlined_M, customize.CanExecute(null), () => customize.Execute(null)));
        }

        // With nothing to show, the event stays unhandled.
        if (flyout.Items.Count == 0)
        {
            return;
        }

        // A keyboard-invoked request yields no position, so the menu is anchored to the
        // container's right edge instead of the pointer point.
        if (args.TryGetPosition(container, out var point))
        {
            flyout.ShowAt(container, new FlyoutShowOptions { Position = point });
        }
        else
        {
            flyout.ShowAt(container, new FlyoutShowOptions { Placement = FlyoutPlacementMode.RightEdgeAlignedTop });
        }

        // Marking the event handled keeps ancestors from opening a second menu.
        args.Handled = true;
    }

    /// <summary>
    /// Adds a separator only when something precedes it. For example, with no view-model items,
    /// Move Up becomes the first entry with no separator above it.
    /// </summary>
    private static void AddSeparatorAfterItems(MenuFlyout flyout)
    {
        if (flyout.Items.Count > 0)
        {
            flyout.Items.Add(new MenuFlyoutSeparator());
        }
    }

    /// <summary>
    /// Checks the source itself first, then each visual parent, returning the first
    /// NavigationViewItemBase. A source that is not a DependencyObject gives null.
    /// </summary>
    private static NavigationViewItemBase? FindContainer(object? source)
    {
        for (DependencyObject? current = source as DependencyObject; current is not null; current = VisualTreeHelper.GetParent(current))
        {
            if (current is NavigationViewItemBase container)
            {
                return container;
            }
        }

        return null;
    }

    /// <summary>
    /// The text key serves both as the localization key and as the automation id. The icon gets the
    /// ObvotoFontIconM style only when the application resources contain it.
    /// </summary>
    private static MenuFlyoutItem CreateItem(FrameworkElement target, string textKey, string glyph, bool isEnabled, Action action)
    {
        var item = new MenuFlyoutItem { Text = LocalizedString.Get(textKey) };
        item.Icon = new FontIcon
        {
            Glyph = glyph,
            Style = Application.Current.Resources.TryGetValue("ObvotoFontIconM", out var style) ? style as Style : null
        };
        item.IsEnabled = isEnabled;
        AutomationProperties.SetAutomationId(item, textKey);
        // The action is enqueued at Low priority so it runs after the Click handler returns rather
        // than inside it.
        item.Click += (_, _) => target.DispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, () => action());
        return item;
    }
}
