/*
 * Wraps a title, an icon glyph and a command as a menu item for a device's context menu. The
 * constructor fixes the text, icon and command, while the enabled flag and command parameter keep
 * their initial values for the item's lifetime.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Helper;
using System.Windows.Input;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// An <see cref="IMenuItem"/> for device context menu actions with an injectable command.
/// </summary>
internal sealed class DeviceContextMenuItem : ObservableObject, IMenuItem
{
    public DeviceContextMenuItem(string title, string iconGlyph, ICommand command)
    {
        Text = title;
        Icon = new MenuItemIcon(iconGlyph);
        Command = command;
    }

    /// <summary>
    /// Get-only with an initializer and never set in the constructor, so every item stays enabled
    /// and passes a null command parameter.
    /// </summary>
    public bool IsEnabled { get; } = true;
    public object? Tag { get; set; }
    public string Text { get; }
    public MenuItemIcon Icon { get; }
    public ICommand Command { get; }
    public object? CommandParameter { get; } = null;
}
