using System.ComponentModel;
using System.Windows.Input;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Helper;

/// <summary>
/// Members shared by menu titles and menu items. Tag is the only settable member and holds
/// arbitrary caller data.
/// </summary>
public interface IMenuItemBase : INotifyPropertyChanged
{
    bool IsEnabled { get; }

    /// <summary>Whether the item is shown; items are unless they say otherwise.</summary>
    bool IsVisible => true;
    object? Tag { get; set; }
}

/// <summary>
/// A menu entry that shows text only, with no icon or command.
/// </summary>
public interface IMenuItemTitle : IMenuItemBase
{
    string? Text { get; }
}

/// <summary>
/// A menu entry that can be clicked; Command receives CommandParameter when the entry is invoked.
/// </summary>
public interface IMenuItem : IMenuItemBase
{
    string? Text { get; }
    MenuItemIcon? Icon { get; }
    ICommand? Command { get; }
    object? CommandParameter { get; }
}

/// <summary>
/// A line between groups of menu entries; it has no text and can't be clicked.
/// </summary>
public interface IMenuItemSeparator : IMenuItemBase
{
}
