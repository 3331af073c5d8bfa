using System.Collections;
using System.ComponentModel;

namespace Obvoto.BaseClasses.WinUI.Helper;

/// <summary>
/// Interface representing a menu sub-item with text, icon, and sub-items.
/// </summary>
public interface IMenuSubItem : IMenuItemBase, INotifyPropertyChanged
{
    /// <summary>
    /// The text to display in the menu sub-item.
    /// </summary>
    string Text { get; }

    /// <summary>
    /// The icon to display in the menu sub-item.
    /// </summary>
    MenuItemIcon Icon { get; }

    /// <summary>
    /// The sub-items of the menu sub-item. Can be <c>null</c>.
    /// </summary>
    IEnumerable? Items { get; }
}
