// Ignore Spelling: Twitch

using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.Views.Dialogs;
using Obvoto.Prompter.Ui.Converters;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;

namespace Obvoto.Prompter.Views.Content.Chat;

/// <summary>
/// Shows the connected chat accounts and platform add-account controls.
/// </summary>
public sealed partial class ChatListControl : UserControl
{
    /// <summary>
    /// The dependency property that exposes the chat settings view model to XAML.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel),
                                                                                               typeof(ChatSettingsViewModel),
                                                                                               typeof(ChatListControl),
                                                                                               new PropertyMetadata(null, OnViewModelChanged));

    /// <summary>
    /// The dependency property that indicates whether another platform can be connected.
    /// </summary>
    public static readonly DependencyProperty CanAddAccountProperty = DependencyProperty.Register(nameof(CanAddAccount),
                                                                                                   typeof(bool),
                                                                                                   typeof(ChatListControl),
                                                                                                   new PropertyMetadata(true));

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatListControl"/> class.
    /// </summary>
    public ChatListControl()
    {
        // The property is get-only, so it must be assigned here, before InitializeComponent sets
        // up bindings.
        this.RemoveChatCommand = new AsyncRelayCommand<ChatConnectionViewModel>(this.RemoveAccountAsync);
        this.InitializeComponent();
    }

    /// <summary>
    /// Gets or sets the chat settings view model.
    /// </summary>
    public ChatSettingsViewModel? ViewModel
    {
        get => (ChatSettingsViewModel?)this.GetValue(ViewModelProperty);
        set => this.SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Gets a value indicating whether another account can be added.
    /// </summary>
    public bool CanAddAccount
    {
        get => (bool)this.GetValue(CanAddAccountProperty);
        // The setter is private, so only the menu rebuild changes this value. It stays true until
        // the first rebuild.
        private set => this.SetValue(CanAddAccountProperty, value);
    }

    /// <summary>
    /// Gets the remove account command.
    /// </summary>
    public IAsyncRelayCommand<ChatConnectionViewModel> RemoveChatCommand { get; }

    /// <summary>
    /// Gets the platform account menu display items.
    /// </summary>
    public ObservableCollection<IMenuItemBase> AddAccountMenuItems { get; } = new();

    /// <summary>
    /// Called when the view model dependency property changes.
    /// </summary>
    /// <param name="d">The dependency object that changed.</param>
    /// <param name="e">The dependency property changed event arguments.</param>
    private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // The callback is static, so the owning instance has to be recovered from the dependency
        // object.
        if (d is not ChatListControl control)
        {
            return;
        }

        // Unsubscribing from the old collection first stops its changes from rebuilding this
        // control's menu once a different view model is set.
        control.UnsubscribeFromViewModel(e.OldValue as ChatSettingsViewModel);
        control.SubscribeToViewModel(e.NewValue as ChatSettingsViewModel);
        // The new collection may already hold signed-in accounts, so the menu is rebuilt at once
        // rather than waiting for the next collection change.
        control.RebuildAddAccountMenuItems();
    }

    /// <summary>
    /// Determines whether a platform already has a signed-in account.
    /// </summary>
    /// <param name="platform">The chat platform.</param>
    /// <returns><see langword="true"/> when the platform has a signed-in account; otherwise, <see langword="false"/>.</returns>
    private bool HasSignedInAccount(ChatPlatform platform)
    {
        ChatSettingsViewModel? viewModel = this.ViewModel;
        if (viewModel is null)
        {
            return false;
        }

        // Both conditions must hold. A connection with a matching platform that is not a signed-in
        // account does not count.
        return viewModel.ConnectedChats.Any(connection => connection.ChatModel.Platform == platform &&
                                                          connection.IsSignedInAccount);
    }

    /// <summary>
    /// Subscribes to collection changes on the supplied view model.
    /// </summary>
    /// <param name="viewModel">The view model to subscribe to.</param>
    private void SubscribeToViewModel(ChatSettingsViewModel? viewModel)
    {
        if (viewModel is null)
        {
            return;
        }

        viewModel.ConnectedChats.CollectionChanged += this.OnConnectedChatsChanged;
    }

    /// <summary>
    /// Unsubscribes from collection changes on the supplied view model.
    /// </summary>
    /// <param name="viewModel">The view model to unsubscribe from.</param>
    private void UnsubscribeFromViewModel(ChatSettingsViewModel? viewModel)
    {
        if (viewModel is null)
        {
            return;
        }

        viewModel.ConnectedChats.CollectionChanged -= this.OnConnectedChatsChanged;
    }

    /// <summary>
    /// Refreshes the add-account menu when connected account data changes.
    /// </summary>
    /// <param name="sender">The changed collection.</param>
    /// <param name="e">The collection change event arguments.</param>
    private void OnConnectedChatsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Any change, including a reset, rebuilds the whole menu instead of patching individual
        // entries.
        this.RebuildAddAccountMenuItems();
    }

    /// <summary>
    /// Rebuilds the add-account menu display items from the current connection state.
    /// </summary>
    private void RebuildAddAccountMenuItems()
    {
        // Cleared before the null check, so a missing view model leaves an empty menu instead of
        // entries bound to stale commands.
        this.AddAccountMenuItems.Clear();

        if (this.ViewModel is null)
        {
            return;
        }

        // The title is always the first entry whenever a view model is set.
        this.AddAccountMenuItems.Add(new ChatMenuItemTitle(LocalizedString.Get("PrompterChat_AddAccount")));

        // A platform is offered only while it has no signed-in account. A watched channel on that
        // platform does not hide it.
        if (!this.HasSignedInAccount(ChatPlatform.Twitch))
        {
            this.AddAccountMenuItems.Add(new ChatMenuItem(ChatPlatformNameConverter.GetName(ChatPlatform.Twitch),
                                                          "\uEDF0",
                                                          this.ViewModel.SignInTwitchCommand));
        }

        if (!this.HasSignedInAccount(ChatPlatform.YouTube))
        {
            this.AddAccountMenuItems.Add(new ChatMenuItem(ChatPlatformNameConverter.GetName(ChatPlatform.YouTube),
                                                          "\uEE22",
                                                          this.ViewModel.SignInYouTubeCommand));
        }

        if (!this.HasSignedInAccount(ChatPlatform.Kick))
        {
            this.AddAccountMenuItems.Add(new ChatMenuItem(ChatPlatformNameConverter.GetName(ChatPlatform.Kick),
                                                          "\uED6D",
                                                          this.ViewModel.SignInKickCommand));
        }

        // True while at least one platform lacks a signed-in account, which matches the menu
        // having at least one entry after the title. For example, with Twitch and YouTube signed
        // in and Kick not, this is true and the menu holds the title plus Kick.
        this.CanAddAccount = !this.HasSignedInAccount(ChatPlatform.Twitch)
                             || !this.HasSignedInAccount(ChatPlatform.YouTube)
                             || !this.HasSignedInAccount(ChatPlatform.Kick);
    }

    /// <summary>
    /// Removes an account connection from the chat control.
    /// </summary>
    /// <param name="chatConnection">The chat connection to remove.</param>
    private async Task RemoveAccountAsync(ChatConnectionViewModel? chatConnection)
    {
        // A null command parameter does nothing.
        if (chatConnection is null)
        {
            return;
        }

        ChatSettingsViewModel? viewModel = this.ViewModel;
        if (viewModel is null)
        {
            return;
        }

        // Watched channels are removed at once; only signed-in accounts go through the
        // confirmation dialog below.
        if (chatConnection.IsWatchedChannel)
        {
            await viewModel.SignOutCommand.ExecuteAsync(chatConnection);
            return;
        }

        // The dialog needs an owner window, so when none exists the account is left in place and
        // nothing is shown.
        IWindowBase? mainWindow = ApplicationBase.Current.MainWindow;
        if (mainWindow is null)
        {
            return;
        }

        ContentDialogResult result = await this._dialogService.ShowDialogAsync<SignOutConfirmationDialog>(mainWindow,
            dialog =>
            {
                dialog.DisplayName = chatConnection.DisplayName;
                dialog.PlatformName = ChatPlatformNameConverter.GetName(chatConnection.ChatModel.Platform);
            },
                                                                                                            DialogBehaviors.None);

        // Only the primary button confirms. Cancel, or closing the dialog, keeps the account
        // connected.
        if (result == ContentDialogResult.Primary)
        {
            await viewModel.SignOutCommand.ExecuteAsync(chatConnection);
        }
    }

    /// <summary>
    /// Gets the dialog service.
    /// </summary>
    private readonly IDialogService _dialogService = ApplicationBase.Current.Services.GetRequiredService<IDialogService>();
}
