using System.ComponentModel;

namespace Obvoto.BaseClasses.WinUI.Helper;

/// <summary>
/// Interface representing a menu item title with text.
/// </summary>
public interface IMenuItemTitle : IMenuItemBase, INotifyPropertyChanged
{
    /// <summary>
    /// The text to display in the menu item title.
    /// </summary>
    string Text { get; }
}
