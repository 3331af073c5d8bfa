using System.ComponentModel;
using System.Windows.Input;

namespace Obvoto.BaseClasses.WinUI.Helper;

/// <summary>
/// Interface representing a menu item with text, icon, command, and command parameter.
/// </summary>
public interface IMenuItem : IMenuItemBase, INotifyPropertyChanged
{
    /// <summary>
    /// The text to display in the menu item.
    /// </summary>
    string Text { get; }

    /// <summary>
    /// The icon to display in the menu item.
    /// </summary>
    MenuItemIcon Icon { get; }

    /// <summary>
    /// The command to execute when the menu item is activated.
    /// </summary>
    ICommand? Command { get; }

    /// <summary>
    /// The parameter to pass to the command when the menu item is activated.
    /// </summary>
    object? CommandParameter { get; }
}
