/*
 * Builds a chat account list control's "add account" menu and sign-out flow around a
 * ChatSettingsViewModel set through a dependency property. When the view model is replaced, the
 * control moves its CollectionChanged handlers from the old view model's Twitch, YouTube and Kick
 * connection collections to the new one's. It then rebuilds the menu, and does so again on each
 * change to those collections. The menu offers sign-in commands only for platforms with no real
 * signed-in account. Removing an account asks for confirmation in a dialog before the view model's
 * sign-out command runs.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.Icons;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.Views.Dialogs;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;

namespace Obvoto.Prompter.Views.Content.Chat;

public sealed partial class ChatListControl : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
      nameof(ViewModel),
      typeof(ChatSettingsViewModel),
      typeof(ChatListControl),
      new PropertyMetadata(default(ChatSettingsViewModel), OnViewModelChanged));

    public ChatSettingsViewModel? ViewModel
    {
        get => (ChatSettingsViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public IAsyncRelayCommand<ChatConnectionViewModel> RemoveChatCommand { get; }

    public ObservableCollection<IMenuItemBase> AddAccountMenuItems { get; } = [];

    /// <summary>
    /// Resolved from the application's service container when the control is constructed;
    /// GetRequiredService throws if no IDialogService is registered.
    /// </summary>
    private readonly IDialogService _dialogService = ApplicationBase.Current.Services.GetRequiredService<IDialogService>();

    public ChatListControl()
    {
        // Assigned before InitializeComponent so the getter-only property already holds the
        // command while the XAML content is being loaded.
        RemoveChatCommand = new AsyncRelayCommand<ChatConnectionViewModel?>(RemoveAccountAsync);

        this.InitializeComponent();
    }

    private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not ChatListControl control)
        {
            return;
        }

        // The old view model is detached first so its collections stop rebuilding this control's
        // menu once it has been replaced.
        control.UnsubscribeFromViewModel(e.OldValue as ChatSettingsViewModel);
        control.SubscribeToViewModel(e.NewValue as ChatSettingsViewModel);
        // Rebuilt at once because the new view model, or null, may have different signed-in
        // platforms.
        control.RebuildAddAccountMenuItems();
    }

    private bool AreAllConnectedInverted(ICollection provider, ICollection provider2, ICollection provider3) =>
        !this.AreAllConnected(provider, provider2, provider3);

    /// <summary>
    /// The result depends only on the view model's ConnectedChats, checked per platform, and is
    /// true only when all three platforms have a real account.
    /// </summary>
    private bool AreAllConnected(ICollection provider, ICollection provider2, ICollection provider3) =>
        this.HasSignedInAccount(ChatPlatform.Twitch) &&
        this.HasSignedInAccount(ChatPlatform.YouTube) &&
        this.HasSignedInAccount(ChatPlatform.Kick);

    private bool HasSignedInAccount(ChatPlatform platform)
    {
        var viewModel = this.ViewModel;
        if (viewModel is null)
        {
            return false;
        }

        // Mock connections are excluded, so a platform with only a mock entry still counts as not
        // signed in and keeps its sign-in menu item.
        return viewModel.ConnectedChats.Any(connection => connection.ChatModel.Platform == platform &&
                                                       !connection.IsMock);
    }

    private Visibility IsConnected(ICollection provider) =>
        provider.Count > 0
            ? Visibility.Visible
            : Visibility.Collapsed;

    /// <summary>
    /// Inverse of IsConnected: an empty collection (Count 0) gives Visible, and any entries give
    /// Collapsed.
    /// </summary>
    private Visibility IsNotConnected(ICollection provider) =>
        this.IsConnected(provider) != Visibility.Visible
            ? Visibility.Visible
            : Visibility.Collapsed;

    private void SubscribeToViewModel(ChatSettingsViewModel? viewModel)
    {
        if (viewModel is null)
        {
            return;
        }

        viewModel.TwitchConnections.CollectionChanged += this.OnConnectedProvidersChanged;
        viewModel.YouTubeConnections.CollectionChanged += this.OnConnectedProvidersChanged;
        viewModel.KickConnections.CollectionChanged += this.OnConnectedProvidersChanged;
    }

    private void UnsubscribeFromViewModel(ChatSettingsViewModel? viewModel)
    {
        if (viewModel is null)
        {
            return;
        }

        viewModel.TwitchConnections.CollectionChanged -= this.OnConnectedProvidersChanged;
        viewModel.YouTubeConnections.CollectionChanged -= this.OnConnectedProvidersChanged;
        viewModel.KickConnections.CollectionChanged -= this.OnConnectedProvidersChanged;
    }

    private void OnConnectedProvidersChanged(object? sender, NotifyCollectionChangedEventArgs e) =>
        this.RebuildAddAccountMenuItems();

    private void RebuildAddAccountMenuItems()
    {
        // Cleared before the null check, so a null view model leaves the menu empty rather than
        // holding stale items.
        this.AddAccountMenuItems.Clear();

        if (this.ViewModel is null)
        {
            return;
        }

        // The title is always the first entry. With Twitch signed in and the other two not, the
        // menu ends up with three entries: the title, YouTube and Kick. With all three signed in,
        // only the title remains.
        this.AddAccountMenuItems.Add(new ChatMenuItemTitle(LocalizedString.Get("PrompterChat_AddAccount")));

        if (!this.HasSignedInAccount(ChatPlatform.Twitch))
        {
            this.AddAccountMenuItems.Add(new ChatMenuItem(LocalizedString.Get("PrompterChat_Twitch_Title"),
                                                          ObvotoIcons.LogoTwitch_Outlined_L,
                                                          this.ViewModel.SignInTwitchCommand));
        }

        if (!this.HasSignedInAccount(ChatPlatform.YouTube))
        {
            this.AddAccountMenuItems.Add(new ChatMenuItem(LocalizedString.Get("PrompterChat_YouTube_Title"),
                                                          ObvotoIcons.LogoYoutube_Outlined_L,
                                                          this.ViewModel.SignInYouTubeCommand));
        }

        if (!this.HasSignedInAccount(ChatPlatform.Kick))
        {
            this.AddAccountMenuItems.Add(new ChatMenuItem(LocalizedString.Get("PrompterChat_Kick_Title"),
                                                          ObvotoIcons.LogoKick_Outlined_L,
                                                          this.ViewModel.SignInKickCommand));
        }
    }

    private async Task RemoveAccountAsync(ChatConnectionViewModel? chatConnection)
    {
        // A null connection, a missing view model or a missing main window ends the method
        // silently with no dialog shown.
        if (chatConnection is null)
        {
            return;
        }

        if (this.ViewModel is null)
        {
            return;
        }

        var mainWindow = ApplicationBase.Current.MainWindow;
        if (mainWindow is null)
        {
            return;
        }

        SignOutConfirmationDialog? dialogInstance = null;
        // The callback sets the dialog's display name and the platform enum's name before the
        // dialog is shown.
        var outcome = await _dialogService.ShowDialogAsync<SignOutConfirmationDialog>(
            mainWindow,
            dialog =>
            {
                dialogInstance = dialog;
                dialog.DisplayName = chatConnection.DisplayName;
                dialog.PlatformName = chatConnection.ChatModel.Platform.ToString();
            });

        // Only the primary button signs out; any other dialog result leaves the account connected.
        if (outcome == ContentDialogResult.Primary)
        {
            await this.ViewModel.SignOutCommand.ExecuteAsync(chatConnection);
        }
    }
}
