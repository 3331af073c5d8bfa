/*
 * Displays the status of a YouTube chat connection, with a host supplying the connection view
 * model and a remove command through two dependency properties. Two visibility helpers map an
 * enabled flag and a has-broadcasts flag to Visible or Collapsed.
 */
using System.Windows.Input;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Content.Chat.Status;

public sealed partial class YouTubeChatStatusControl : UserControl
{
    public YouTubeChatStatusControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Registered with a null default, so the property reads null until a host sets or binds it.
    /// </summary>
    public static readonly DependencyProperty ChatConnectionViewModelProperty
        = DependencyProperty.Register(
            nameof(ChatConnectionViewModel),
            typeof(ChatConnectionViewModel),
            typeof(YouTubeChatStatusControl),
            new PropertyMetadata(null));

    public ChatConnectionViewModel ChatConnectionViewModel
    {
        get => (ChatConnectionViewModel)GetValue(ChatConnectionViewModelProperty);
        set => SetValue(ChatConnectionViewModelProperty, value);
    }

    /// <summary>
    /// Also defaults to null; the control supplies no fallback command.
    /// </summary>
    public static readonly DependencyProperty RemoveChatCommandProperty
        = DependencyProperty.Register(
            nameof(RemoveChatCommand),
            typeof(ICommand),
            typeof(YouTubeChatStatusControl),
            new PropertyMetadata(null));

    public ICommand RemoveChatCommand
    {
        get => (ICommand)GetValue(RemoveChatCommandProperty);
        set => SetValue(RemoveChatCommandProperty, value);
    }

    /// <summary>
    /// Example: (true, false) gives Collapsed, and (false, true) gives Collapsed.
    /// </summary>
    private Visibility BroadcastsVisibility(bool isEnabled, bool hasBroadcasts)
    {
        return isEnabled && hasBroadcasts ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Mirrors BroadcastsVisibility on the broadcasts flag, so at most one of the two is Visible,
    /// and when isEnabled is false both are Collapsed.
    /// </summary>
    private Visibility EmptyStateVisibility(bool isEnabled, bool hasBroadcasts)
    {
        return isEnabled && !hasBroadcasts ? Visibility.Visible : Visibility.Collapsed;
    }
}
