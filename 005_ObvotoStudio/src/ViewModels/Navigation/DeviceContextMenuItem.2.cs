/*
 * Wraps a title, an icon glyph and a command from the primary constructor into an IMenuItem for a
 * context menu; only Tag can change after construction.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Helper;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// See: <a href="https://learn.microsoft.com/en-us/windows/apps/develop/ui/controls/menus-and-context-menus">WinUI Menus and Context Menus</a>.
/// </summary>
internal sealed class DeviceContextMenuItem(string title, string iconGlyph, ICommand command) : ObservableObject, IMenuItem
{
    /// <summary>
    /// Fixed at true, so this item cannot be disabled.
    /// </summary>
    public bool IsEnabled => true;
    public object? Tag { get; set; }
    public string Text { get; } = title;
    public MenuItemIcon Icon { get; } = new(iconGlyph);
    public ICommand Command { get; } = command;
    /// <summary>
    /// Has no setter or initializer, so it stays null.
    /// </summary>
    public object? CommandParameter { get; }
}
