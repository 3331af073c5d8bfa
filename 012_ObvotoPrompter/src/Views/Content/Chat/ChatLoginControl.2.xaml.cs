/*
 * Supplies menu entry models for the chat login control, plus a control that holds its chat
 * settings view model in a dependency property so XAML bindings can supply it. Both entry kinds
 * report themselves as always enabled.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Content.Chat;

sealed class ChatMenuItemTitle(string text) : ObservableObject, IMenuItemTitle
{
    public string Text { get; } = text;
    public bool IsEnabled => true;
    public object? Tag { get; set; }
}

/// <summary>
/// Wraps an async command and exposes it as Command, passing no parameter.
/// </summary>
sealed class ChatMenuItem(string text, string glyph, IAsyncRelayCommand command) : ObservableObject, IMenuItem
{
    public string Text { get; } = text;
    /// <summary>
    /// The icon is built from the glyph once, at construction.
    /// </summary>
    public MenuItemIcon? Icon { get; } = new(glyph);
    public ICommand? Command => asc;
    public object? CommandParameter => null;
    public bool IsEnabled => true;
    public object? Tag { get; set; }

    IAsyncRelayCommand asc = command;
}

public sealed partial class ChatLoginControl : UserControl
{
    /// <summary>
    /// The default is null, so ViewModel stays null until a binding or caller sets it.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel),
        typeof(ChatSettingsViewModel), typeof(ChatLoginControl), new(null));

    internal ChatSettingsViewModel ViewModel
    {
        get => (ChatSettingsViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public ChatLoginControl() {
        InitializeComponent();
    }
}
