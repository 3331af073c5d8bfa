namespace Obvoto.Prompter.Views.Content.Chat.Status;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System.Windows.Input;

/// <summary>
/// Control for displaying individual chat connection status.
/// </summary>
public sealed partial class ChatStatusControl : UserControl
{
    public Obvoto.Prompter.ViewModels.Content.Chat.ChatConnectionViewModel ChatConnectionViewModel
    {
        get => (Obvoto.Prompter.ViewModels.Content.Chat.ChatConnectionViewModel)GetValue(ChatConnectionViewModelProperty);
        set => SetValue(ChatConnectionViewModelProperty, value);
    }

    public ICommand RemoveChatCommand
    {
        get => (ICommand)GetValue(RemoveChatCommandProperty);
        set => SetValue(RemoveChatCommandProperty, value);
    }

    /// <summary>
    /// Null until the host binds it; the x:Bind paths in the XAML read through it.
    /// </summary>
    public static readonly DependencyProperty ChatConnectionViewModelProperty = DependencyProperty.Register(nameof(ChatConnectionViewModel), typeof(Obvoto.Prompter.ViewModels.Content.Chat.ChatConnectionViewModel), typeof(ChatStatusControl), new PropertyMetadata(null));

    /// <summary>
    /// Receives the bound connection view model as its command parameter, so the command can tell
    /// which account to remove.
    /// </summary>
    public static readonly DependencyProperty RemoveChatCommandProperty = DependencyProperty.Register(nameof(RemoveChatCommand), typeof(ICommand), typeof(ChatStatusControl), new PropertyMetadata(null));

    #region Constructor

    public ChatStatusControl()
    {
        InitializeComponent();
    }

    #endregion Constructor

    #region Event Handlers

    /// <summary>
    /// Handles pointer entered event to ensure visual state is updated when mouse is over the control.
    /// </summary>
    private void ChatStatusControl_PointerEntered(object sender, PointerRoutedEventArgs e)
    {
        // The state names must match the VisualState names in the CommonStates group of the XAML;
        // GoToState finds no state for an unknown name.
        VisualStateManager.GoToState(this, "PointerOver", true);
    }

    /// <summary>
    /// Handles pointer exited event to ensure visual state returns to normal when mouse leaves the control.
    /// </summary>
    private void ChatStatusControl_PointerExited(object sender, PointerRoutedEventArgs e)
    {
        VisualStateManager.GoToState(this, "Normal", true);
    }

    /// <summary>
    /// Handles the click event for the temporarily unavailable info button to show/hide the teaching tip.
    /// </summary>
    private void OnTemporarilyUnavailableInfoClicked(object sender, RoutedEventArgs e)
    {
        PrompterChat_TemporarilyUnavailableTeachingTip.IsLightDismissEnabled = true;
        PrompterChat_TemporarilyUnavailableTeachingTip.PreferredPlacement = TeachingTipPlacementMode.Bottom;
        // Anchors the tip to the warning button so it opens below it rather than centred in the
        // window.
        PrompterChat_TemporarilyUnavailableTeachingTip.Target = PrompterChat_TemporarilyUnavailableInfoButton;
        // Toggles rather than always opening, so a second click on the info button closes the tip;
        // light dismiss also closes it on an outside click.
        PrompterChat_TemporarilyUnavailableTeachingTip.IsOpen = !PrompterChat_TemporarilyUnavailableTeachingTip.IsOpen;
    }

    #endregion Event Handlers
}
