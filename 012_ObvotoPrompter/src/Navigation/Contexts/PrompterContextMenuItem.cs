/*
 * A menu item whose text, icon glyph and command come from the constructor. It is always enabled,
 * and CommandParameter is never assigned, so the command receives null.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Helper;

namespace Obvoto.Prompter.Navigation.Contexts;

/// <summary>
/// Represents a context menu item for editor actions.
/// </summary>
internal sealed partial class PrompterContextMenuItem : ObservableObject, IMenuItem
{
    public PrompterContextMenuItem(string title, string iconGlyph, ICommand command)
    {
        Text = title;
        Icon = new MenuItemIcon(iconGlyph);
        Command = command;
    }


    public bool IsEnabled => true;

    public object? Tag { get; set; }

    public string Text { get; }

    public MenuItemIcon Icon { get; }

    public ICommand Command { get; }

    public object? CommandParameter { get; }
}
