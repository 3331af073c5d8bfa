/*
 * Wraps a label, an icon glyph and an async command as an IMenuItem entry that is always enabled
 * and passes no command parameter.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Helper;

namespace Obvoto.Prompter.Views.Content.Chat;

internal sealed partial class ChatMenuItem(string text, string glyph, IAsyncRelayCommand command) : ObservableObject, IMenuItem
{
    private readonly IAsyncRelayCommand _command = command;
    public string Text { get; } = text;
    public MenuItemIcon? Icon { get;} = new MenuItemIcon(glyph);

    /// <summary>
    /// The async command is handed out as a plain ICommand, which menu hosts can bind like any
    /// other command.
    /// </summary>
    public ICommand? Command => _command;

    public object? CommandParameter => null;
    public bool IsEnabled => true;

    public object? Tag { get; set; }
}
