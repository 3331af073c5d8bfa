/*
 * Event handlers and template helpers for the sidebar editor's nested list views. Drag start
 * limits dropping to the source list and collapses inner lists while a section is dragged. Drag
 * completion reopens every list and hands the source list's new order to the dragged row's editor.
 * The keyboard and context-menu paths both find the row by walking up the visual tree, then run
 * the row's move command through `Move`. `Move` refocuses the row's container after a low-priority
 * layout pass.
 */
using System;
using System.Linq;
using Windows.System;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Icons;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
/// Coordinates the editor list interactions.
/// </summary>
internal static class SidebarEditorListInteraction
{
  /// <summary>
  /// Gets the item opacity.
  /// </summary>
  public static double GetRowOpacity(bool isShown)
  {
    // Hidden rows stay in the list but render at half opacity.
    return isShown ? 1 : 0.5;
  }

  /// <summary>
  /// Gets a glyph.
  /// </summary>
  public static string GetGlyph(string glyph)
  {
    return glyph ?? string.Empty;
  }

  /// <summary>
  /// Gets the text visibility.
  /// </summary>
  public static Visibility GetTextVisibility(string text)
  {
    return string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
  }

  /// <summary>
  /// Shows the drop slot for a started drag.
  /// </summary>
  public static void OnDragItemsStarting(ListViewBase sectionsList, ListViewDropSlot dropSlot, ListViewBase list, DragItemsStartingEventArgs e)
  {
    // Only a `SidebarEditorRow` as the first dragged item starts an editor drag; anything else
    // leaves drop flags and the drop slot untouched.
    if (e.Items.FirstOrDefault() is not SidebarEditorRow row)
    {
      return;
    }

    row.Editor.BeginDrag();
    // Each list accepts drops only if it is the drag source, so a row can only be reordered within
    // its own list. When a section is dragged from the outer list, every nested list is also
    // collapsed.
    sectionsList.AllowDrop = sectionsList == list;
    foreach (var descendant in sectionsList.FindDescendants().OfType<ListViewBase>())
    {
      descendant.AllowDrop = descendant == list;
      if (list == sectionsList)
      {
        descendant.Visibility = Visibility.Collapsed;
      }
    }

    dropSlot.Show(list, row);
  }

  /// <summary>
  /// Hides the drop slot and commits the source list order.
  /// </summary>
  public static void OnDragItemsCompleted(ListViewBase sectionsList, ListViewDropSlot dropSlot, ListViewBase list, DragItemsCompletedEventArgs args)
  {
    // Drop flags are restored on all lists, whichever list started the drag.
    dropSlot.Hide();
    sectionsList.AllowDrop = true;
    foreach (var descendant in sectionsList.FindDescendants().OfType<ListViewBase>())
    {
      descendant.AllowDrop = true;
    }

    if (list == sectionsList)
    {
      // Only header sections get their inner list shown again. Items without a realized container
      // are skipped because `ContainerFromItem` yields nothing for them.
      foreach (var section in sectionsList.Items.OfType<SidebarEditorRow>())
      {
        if (sectionsList.ContainerFromItem(section) is ListViewItem container &&
            container.FindDescendant<ListViewBase>() is { } innerList)
        {
          innerList.Visibility = section.IsHeader ? Visibility.Visible : Visibility.Collapsed;
        }
      }
    }

    if (args.Items.FirstOrDefault() is SidebarEditorRow row)
    {
      // The whole current order of the source list is committed, not just the dragged row's
      // position.
      row.Editor.CommitOrder(list.Items.OfType<SidebarEditorRow>().ToList());
    }
  }

  /// <summary>
  /// Updates row hover chrome.
  /// </summary>
  public static void SetHoverOverlay(object row, bool isHovered)
  {
    // This expects the template root to be a `Panel` whose first child is a `Border` overlay; any
    // other shape is ignored.
    if (row is Panel presenter && presenter.Children is { Count: >= 1 } children &&
        children[0] is Border overlay)
    {
      overlay.Opacity = isHovered ? 1 : 0;
    }
  }

  /// <summary>
  /// Resets virtualized row chrome.
  /// </summary>
  public static void OnContainerContentChanging(ContainerContentChangingEventArgs args)
  {
    // Containers are recycled, so hover chrome left over from a previous item is cleared before
    // the new item is bound.
    SetHoverOverlay(args.ItemContainer.ContentTemplateRoot, false);
    if (args.Item is not SidebarEditorRow row)
    {
      return;
    }

    AutomationProperties.SetName(args.ItemContainer, row.Label);

    // A locked row's reason is put before the move hint, giving "reason hint"; unlocked rows get
    // the hint alone.
    AutomationProperties.SetHelpText(
        args.ItemContainer,
        row.LockedReason is { } text
            ? $"{text} {LocalizedString.Get("Sidebar_MoveHelp")}"
            : LocalizedString.Get("Sidebar_MoveHelp"));
  }

  /// <summary>
  /// Handles Alt+Arrow reorder accelerators before the list selects an item.
  /// </summary>
  public static void OnPreviewKeyDown(KeyRoutedEventArgs e)
  {
    // `IsMenuKeyDown` is the Alt modifier. Plain arrows, or sources outside a row container, fall
    // through to normal list navigation.
    if (e.Key is not (VirtualKey.Up or VirtualKey.Down) || !e.KeyStatus.IsMenuKeyDown ||
        FindRow(e.OriginalSource, out var list) is not { } row)
    {
      return;
    }

    var command = e.Key == VirtualKey.Up ? row.MoveUpCommand : row.MoveDownCommand;
    if (command.CanExecute(null))
    {
      Move(list, row, command, FocusState.Keyboard);
    }
    // The key is consumed even when the move is disabled, so Alt+Arrow at the top or bottom does
    // not change the selection.
    e.Handled = true;
  }

  /// <summary>
  /// Shows the item context menu.
  /// </summary>
  public static void OnContextRequested(ContextRequestedEventArgs args)
  {
    // The event is ignored if it was already handled or the source has no realized row container
    // to anchor the menu.
    if (args.Handled || FindRow(args.OriginalSource, out var list) is not { } row ||
        list.ContainerFromItem(row) is not ListViewItem container)
    {
      return;
    }

    var menu = new MenuFlyout();
    menu.Items.Add(CreateItem("Sidebar_MoveUp", ObvotoIcons.ArrowUp_Outlined_M, row.CanMoveUp,
        () => Move(list, row, row.MoveUpCommand, FocusState.Programmatic)));
    menu.Items.Add(CreateItem("Sidebar_MoveDown", ObvotoIcons.ArrowDown_Outlined_M, row.CanMoveDown,
        () => Move(list, row, row.MoveDownCommand, FocusState.Programmatic)));
    if (row.IsHideable)
    {
      menu.Items.Add(new MenuFlyoutSeparator());
      var showItem = new ToggleMenuFlyoutItem
      {
        Text = LocalizedString.Get("Sidebar_Show"),
        IsChecked = row.IsShown,
      };
      AutomationProperties.SetAutomationId(showItem, "Sidebar_Show");
      // Setting `IsShown` runs the row's change hook, which forwards the new value to the editor.
      showItem.Click += (_, _) => row.IsShown = showItem.IsChecked;
      menu.Items.Add(showItem);
    }

    // Pointer invocation supplies a position. Keyboard invocation may not, so the menu then falls
    // back to the container's bottom-left edge.
    if (args.TryGetPosition(container, out var point))
    {
      menu.ShowAt(container, new FlyoutShowOptions { Position = point });
    }
    else
    {
      menu.ShowAt(container, new FlyoutShowOptions { Placement = FlyoutPlacementMode.BottomEdgeAlignedLeft });
    }
    args.Handled = true;
  }

  /// <summary>
  /// Creates a context-menu item.
  /// </summary>
  private static MenuFlyoutItem CreateItem(string textKey, string glyph, bool isEnabled, Action action)
  {
    var item = new MenuFlyoutItem { Text = LocalizedString.Get(textKey) };
    item.Icon = new FontIcon
    {
      Glyph = glyph,
      Style = Application.Current.Resources.TryGetValue("ObvotoFontIconM", out var style) ? style as Style : null,
    };
    item.IsEnabled = isEnabled;
    AutomationProperties.SetAutomationId(item, textKey);
    item.Click += (_, _) => action();
    return item;
  }

  /// <summary>
  /// Finds the row and list associated with an event source.
  /// </summary>
  private static SidebarEditorRow? FindRow(object source, out ListViewBase list)
  {
    // The walk stops at the nearest `ListViewItem` that its owning list maps to a
    // `SidebarEditorRow`, so a row inside a nested list wins over its enclosing section.
    for (DependencyObject? current = source as DependencyObject; current is not null;
        current = VisualTreeHelper.GetParent(current))
    {
      if (current is ListViewItem { } container &&
          ItemsControl.ItemsControlFromItemContainer(container) is ListViewBase { } owner &&
          owner.ItemFromContainer(container) is SidebarEditorRow { } row)
      {
        list = owner;
        return row;
      }
    }
    // `list` is meaningful only when a row is returned; callers test the row first.
    list = null!;
    return null;
  }

  /// <summary>
  /// Moves a row and preserves keyboard focus.
  /// </summary>
  private static void Move(ListViewBase list, SidebarEditorRow row, System.Windows.Input.ICommand command, FocusState focusState)
  {
    command.Execute(null);
    // Executing the command changes the collection and can replace the row's container. Focus is
    // therefore queued at low priority after a layout pass, and skipped if no container exists.
    list.DispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, () =>
    {
      list.UpdateLayout();
      (list.ContainerFromItem(row) as ListViewItem)?.Focus(focusState);
    });
  }
}
