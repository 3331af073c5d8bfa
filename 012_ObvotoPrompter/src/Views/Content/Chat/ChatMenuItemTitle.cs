/*
 * Supplies a fixed, always-enabled text heading for a menu, with a settable Tag but no command or
 * icon.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Helper;

namespace Obvoto.Prompter.Views.Content.Chat;

internal sealed partial class ChatMenuItemTitle(string text) : ObservableObject, IMenuItemTitle
{
    public string Text { get; } = text;
    public bool IsEnabled => true;

    public object? Tag { get; set; }
}
