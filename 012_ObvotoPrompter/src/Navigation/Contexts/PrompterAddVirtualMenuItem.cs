/*
 * A menu item that, when invoked, awaits the caller's async action through a generated command. It
 * is always enabled, has a fixed icon glyph, and uses the same title for Title and Text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Helper;

namespace Obvoto.Prompter.Navigation.Contexts;

/// <summary>
/// A split-button menu item for creating a new virtual prompter.
/// </summary>
internal partial class PrompterAddVirtualMenuItem(string title, Func<Task> action) : ObservableObject, IMenuItem
{
    public string Title { get; } = title;

    /// <summary>
    /// The attribute generates CreateVirtualCommand, an async relay command over CreateVirtual,
    /// which Command exposes.
    /// </summary>
    [RelayCommand]
    private async Task CreateVirtual() => await action();

    public bool IsEnabled => true;
    public object? Tag { get; set; }
    public string Text { get; } = title;
    public MenuItemIcon Icon { get; } = new("\uEA15");
    public ICommand Command => CreateVirtualCommand;
    public object? CommandParameter { get; }
}
