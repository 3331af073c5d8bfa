/*
 * Keeps three lists of chat connections for the demo settings panel in step with the chat service,
 * and sends add and remove requests back to that service. At construction it adopts the service's
 * current connections. It then subscribes to connect, disconnect and reconnect events, whose
 * handlers queue their list edits on the dispatcher. The lists change only through Track and those
 * handlers, so the commands never edit them: a new account or channel appears when ChatConnected
 * arrives. UpdateListStates recomputes the Has* flags after additions and removals, and Dispose
 * detaches the handlers.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Services.Chat;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

/// <summary>
/// Demo settings for the chat UI: mock accounts, watched channels and the signed-in accounts
/// reported by <see cref="IChatService"/>.
/// </summary>
internal sealed partial class ChatDemoSettingsViewModel : ObservableObject, IDisposable
{
    private readonly IChatService _chatService;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILocalizationManager _localization;
    private readonly ILogger _logger;

    [ObservableProperty]
    private ChatPlatform? _selectedPlatform;

    [ObservableProperty]
    private bool _hasSignedInAccounts;

    [ObservableProperty]
    private bool _hasMockAccounts;

    /// <summary>Signed-in authenticated accounts, tracked oldest-first.</summary>
    public ObservableCollection<SignedInChatAccountViewModel> SignedInAccounts { get; } = new();

    /// <summary>Added mock accounts, tracked oldest-first.</summary>
    public ObservableCollection<MockChatAccountViewModel> MockAccounts { get; } = new();

    /// <summary>All platforms selectable for account-creation.</summary>
    public IReadOnlyList<ChatPlatform> AvailablePlatforms { get; } = Enum.GetValues<ChatPlatform>();

    /// <summary>Watched (read-only, no-auth) demo channels, tracked oldest-first.</summary>
    public ObservableCollection<WatchedChatChannelViewModel> WatchedChannels { get; } = new();

    [ObservableProperty]
    private ChatPlatform? _selectedWatchPlatform;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddWatchedChannelCommand))]
    private string _watchChannelQuery = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasWatchChannelError))]
    private WatchedChannelAddResult? _watchChannelError;

    public bool HasWatchChannelError => WatchChannelError is not null;

    [ObservableProperty]
    private bool _hasWatchedChannels;

    public ChatDemoSettingsViewModel(IChatService chatService, IDispatcherQueueWrapper dispatcher, ILocalizationManager localization, ILogger logger)
    {
        _chatService = chatService;
        _dispatcher = dispatcher;
        _localization = localization;
        _logger = logger;

        // Both pickers start on the first enum value. Indexing [0] requires ChatPlatform to have
        // at least one member, and the commands use the same fallback when a selection is null.
        SelectedPlatform = AvailablePlatforms[0];
        SelectedWatchPlatform = AvailablePlatforms[0];

        // Adopt anything already connected when the panel is created.
        foreach (ConnectedChatModel model in _chatService.ConnectedChats)
        {
            Track(model);
        }

        UpdateListStates();

        // Each subscription here is matched by one in Dispose, which the owner must call to detach
        // this instance from the service's events.
        _chatService.ChatConnected += OnChatConnected;
        _chatService.ChatDisconnected += OnChatDisconnected;
        _chatService.ChatReconnected += OnChatReconnected;
    }

    /// <summary>
    /// Puts a connection into exactly one list and checks IsMock before IsWatchedChannel. A model
    /// with both flags set lands in MockAccounts, and one with neither flag counts as a signed-in
    /// account. Appending keeps each list oldest-first.
    /// </summary>
    private void Track(ConnectedChatModel model)
    {
        if (model.IsMock) { MockAccounts.Add(new MockChatAccountViewModel(model, _chatService, _logger)); return; }
        if (model.IsWatchedChannel) { WatchedChannels.Add(new WatchedChatChannelViewModel(model)); return; }
        SignedInAccounts.Add(new SignedInChatAccountViewModel(model));
    }

    private void OnChatConnected(object? sender, ConnectedChatModel model)
    {
        // The add and the flag refresh run in one dispatcher callback, so the bound collection and
        // the Has* flags change together.
        _dispatcher.TryEnqueue(() =>
        {
            Track(model);
            UpdateListStates();
        });
    }

    private void OnChatDisconnected(object? sender, ConnectedChatModel model)
    {
        // Searches all three lists by reference rather than by Id, since the list a model went
        // into is not recorded. Only the exact tracked instance is removed, and a model that was
        // never tracked leaves every list unchanged.
        _dispatcher.TryEnqueue(() =>
        {
            SignedInChatAccountViewModel? signedIn = SignedInAccounts.FirstOrDefault(a => ReferenceEquals(a.Model, model));
            if (signedIn is not null) { SignedInAccounts.Remove(signedIn); }

            MockChatAccountViewModel? mock = MockAccounts.FirstOrDefault(a => ReferenceEquals(a.Model, model));
            if (mock is not null) { MockAccounts.Remove(mock); }

            WatchedChatChannelViewModel? watched = WatchedChannels.FirstOrDefault(a => ReferenceEquals(a.Model, model));
            if (watched is not null) { WatchedChannels.Remove(watched); }

            UpdateListStates();
        });
    }

    private void OnChatReconnected(object? sender, (ConnectedChatModel Previous, ConnectedChatModel Reconnected) e)
    {
        // Only signed-in accounts are swapped here. ObservableCollection has no FindIndex, hence
        // the ToList copy. Assigning through the indexer keeps the entry's position: a previous
        // model at index 2 is replaced by a new view model at index 2. The count stays the same,
        // so the flags are not recomputed.
        _dispatcher.TryEnqueue(() =>
        {
            int index = SignedInAccounts.ToList().FindIndex(a => ReferenceEquals(a.Model, e.Previous));
            if (index >= 0)
            {
                SignedInAccounts[index] = new SignedInChatAccountViewModel(e.Reconnected);
            }
        });
    }

    [RelayCommand]
    private async Task AddMockAccountAsync()
    {
        try
        {
            // Falls back to the first platform when nothing is selected, and takes the display
            // name from localized resources. Every exception is logged and swallowed, so the
            // command does not fault.
            await _chatService.AddMockAccountAsync(SelectedPlatform ?? AvailablePlatforms[0], _localization.Get("Settings_ChatDemo_Mock_DefaultName"));
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Adding a mock chat account failed.");
        }
    }

    [RelayCommand]
    private async Task RemoveMockAccountAsync(MockChatAccountViewModel? account)
    {
        // A null binding parameter is ignored. This method leaves MockAccounts alone; entries
        // leave that list only through the disconnect handler.
        if (account == null) { return; }
        try
        {
            await _chatService.RemoveMockAccountAsync(account.Model.Id);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Removing mock chat account {Id} failed.", account.Model.Id);
        }
    }

    // Enabled as soon as a query has been typed.
    private bool CanAddWatchedChannel()
        => !string.IsNullOrWhiteSpace(WatchChannelQuery);

    [RelayCommand(CanExecute = nameof(CanAddWatchedChannel))]
    private async Task AddWatchedChannelAsync()
    {
        ChatPlatform platform = SelectedWatchPlatform ?? AvailablePlatforms[0];

        // Clearing the previous error first hides a stale message while the request is in flight.
        WatchChannelError = null;
        WatchedChannelAddResult result;
        try
        {
            result = await _chatService.AddWatchedChannelAsync(platform, WatchChannelQuery);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Adding a watched {Platform} channel failed.", platform);
            // Mapping an exception to Failed makes the panel show an error rather than nothing.
            result = WatchedChannelAddResult.Failed;
        }

        if (result == WatchedChannelAddResult.Success)
        {
            // Emptying the query on success also disables this command, through
            // NotifyCanExecuteChangedFor, until new text is typed. Any other result is kept as the
            // error to display.
            WatchChannelQuery = string.Empty;
        }
        else
        {
            WatchChannelError = result;
        }
    }

    [RelayCommand]
    private async Task RemoveWatchedChannelAsync(WatchedChatChannelViewModel? channel)
    {
        if (channel == null) { return; }
        try
        {
            await _chatService.RemoveWatchedChannelAsync(channel.Model.Id);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Removing watched chat channel {Id} failed.", channel.Model.Id);
        }
    }

    private void UpdateListStates()
    {
        HasSignedInAccounts = SignedInAccounts.Count > 0;
        HasMockAccounts = MockAccounts.Count > 0;
        HasWatchedChannels = WatchedChannels.Count > 0;
    }

    public void Dispose()
    {
        _chatService.ChatConnected -= OnChatConnected;
        _chatService.ChatDisconnected -= OnChatDisconnected;
        _chatService.ChatReconnected -= OnChatReconnected;
    }
}
