/*
 * Keeps an ordered, observable list of chat connections in step with the chat service, and relays
 * each connection's messages, removals, live status and account list to the prompter renderer
 * through PrompterContentController.SetValue. Service events for connect, disconnect and reconnect
 * are moved onto the dispatcher before ConnectedChats is touched. The CollectionChanged handler
 * then hooks or unhooks per-connection handlers, refreshes HasChannels and re-sends the account
 * list. Three platform-filtered views over the same list feed the UI. Sign-in and reconnect
 * commands run through RunLoginAsync, which shares one cancellation source per platform and bounds
 * each attempt with a timeout.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EventTracking;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Chat;
using Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

public partial class ChatSettingsViewModel : ObservableObject, IDisposable
{
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly PrompterContentController _prompterContentController;
    private readonly IChatService _chatService;
    private readonly IEventTrackerService _eventTrackerService;
    private readonly ILauncherWrapper _launcher;
    private readonly ILogger<ChatSettingsViewModel> _logger;
    private bool _isChatTabActive;
    /// <summary>
    /// Holds the service's chat-consumer registration. It is non-null only while the chat tab is
    /// active, and it is cleared on deactivation and in Dispose.
    /// </summary>
    private IDisposable? _chatConsumerRegistration;

    // How long a sign-in may stay open before it is abandoned.
    private static readonly TimeSpan LoginTimeout = TimeSpan.FromMinutes(5);
    /// <summary>
    /// One shared cancellation source per platform with a login in flight. The first attempt
    /// creates the entry. A successful attempt removes and cancels it, and Dispose cancels and
    /// clears all of them. An attempt that returns false leaves the entry in place for the next
    /// attempt to reuse.
    /// </summary>
    private readonly Dictionary<ChatPlatform, CancellationTokenSource> _pendingLogins = new();

    /// <summary>
    /// The setter is written by hand so it can register or release the chat consumer. The equality
    /// check stops a repeated true from notifying again and a repeated false from disposing twice.
    /// </summary>
    public bool IsChatTabActive
    {
        get => _isChatTabActive;
        set
        {
            if (_isChatTabActive == value)
            {
                return;
            }

            _isChatTabActive = value;
            if (value)
            {
                // Start receiving live chat only while the user is looking at it. Re-activating
                // the tab doesn't stack registrations.
                _chatConsumerRegistration ??= _chatService.RegisterChatConsumer();
            }
            else
            {
                // Nulling the field after disposing lets the next activation register again
                // through the ??= above.
                _chatConsumerRegistration?.Dispose();
                _chatConsumerRegistration = null;
            }

            OnPropertyChanged(nameof(IsChatTabActive));
        }
    }

    [ObservableProperty]
    public partial int TotalViewerCount { get; set; }

    // Whether at least one channel is connected.
    [ObservableProperty]
    public partial bool HasChannels { get; set; }

    internal PlatformStatusViewModel TwitchStatus { get; } = new();

    internal PlatformStatusViewModel YouTubeStatus { get; } = new();

    internal PlatformStatusViewModel KickStatus { get; } = new();

    /// <summary>
    /// Stays in ListOrder order because the only insertion, in AddConnectedChat, goes through
    /// InsertionIndex. It is changed only inside dispatcher callbacks.
    /// </summary>
    public ObservableCollection<ChatConnectionViewModel> ConnectedChats { get; } = [];

    // Per-platform views over ConnectedChats, which ChatControl binds to choose between sign-in and list.
    public FilteredObservableCollection<ChatConnectionViewModel> TwitchConnections { get; }
    public FilteredObservableCollection<ChatConnectionViewModel> YouTubeConnections { get; }
    public FilteredObservableCollection<ChatConnectionViewModel> KickConnections { get; }

    /// <summary>
    /// ChatMessageForwarded passes the connection that produced a message. LiveStatusChanged is
    /// raised on the dispatcher after a connection reports a live-status change.
    /// </summary>
    internal event EventHandler<ChatConnectionViewModel>? ChatMessageForwarded;
    internal event EventHandler? LiveStatusChanged;

    internal ChatSettingsViewModel(IDispatcherQueueWrapper dispatcher, PrompterContentController prompterContentController,
        IChatService chatService, IEventTrackerService eventTrackerService, ILauncherWrapper launcher, ILogger<ChatSettingsViewModel> logger)
    {
        _dispatcher = dispatcher;
        _prompterContentController = prompterContentController;
        _chatService = chatService;
        _eventTrackerService = eventTrackerService;
        _launcher = launcher;
        _logger = logger;
        // The filtered views are built before anything is added, so every seeded or later
        // connection lands in the view for its platform.
        TwitchConnections = new FilteredObservableCollection<ChatConnectionViewModel>(ConnectedChats, c => c.ChatModel.Platform == ChatPlatform.Twitch);
        YouTubeConnections = new FilteredObservableCollection<ChatConnectionViewModel>(ConnectedChats, c => c.ChatModel.Platform == ChatPlatform.YouTube);
        KickConnections = new FilteredObservableCollection<ChatConnectionViewModel>(ConnectedChats, c => c.ChatModel.Platform == ChatPlatform.Kick);

        // Hooked before seeding because AddConnectedChat only enqueues work. The existing chats
        // are inserted later on the dispatcher and pass through this handler like any other
        // addition.
        ConnectedChats.CollectionChanged += OnConnectedChatsChanged;

        foreach (var connectedChatModel in _chatService.ConnectedChats)
        {
            AddConnectedChat(connectedChatModel);
        }

        _chatService.ChatConnected += OnChatConnected;
        _chatService.ChatDisconnected += OnChatDisconnected;
        _chatService.ChatReconnected += OnChatReconnected;
        _prompterContentController.ApiReady += OnApiReady;
    }

    // Once the renderer becomes reachable, re-send everything it needs.
    private void OnApiReady(object? sender, EventArgs e) => _dispatcher.TryEnqueue(() =>
    {
        // Each connection replays its own renderer state first, then the account list is sent. The
        // send's task is discarded, so a failure isn't observed here.
        foreach (var connection in ConnectedChats)
        {
            connection.ReapplyRendererState();
        }

        _ = PushChatAccountsAsync();
    });

    /// <summary>
    /// Tells the renderer which accounts are connected.
    /// </summary>
    private Task PushChatAccountsAsync()
    {
        // Takes a snapshot in list order with one entry per connection, converting the model id to
        // a string. With no connections it sends an empty array.
        var accounts = ConnectedChats.Select(connection => new PrompterChatAccount(
            connection.ChatModel.Platform.ToPrompterChatProvider(),
            connection.ChatModel.Id.ToString(),
            connection.DisplayName)).ToArray();

        return _prompterContentController.SetValue(PrompterChatCommand.ChatAccounts, accounts);
    }

    private void OnConnectedChatsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Item lists can be null, for example on Reset, so they fall back to an empty sequence. On
        // a Move the same item is in both lists, and unhooking before hooking leaves it with
        // exactly one handler.
        foreach (var connectionViewModel in e.OldItems?.OfType<ChatConnectionViewModel>() ?? [])
        {
            connectionViewModel.PropertyChanged -= OnConnectionPropertyChanged;
        }

        foreach (var connectionViewModel in e.NewItems?.OfType<ChatConnectionViewModel>() ?? [])
        {
            connectionViewModel.PropertyChanged += OnConnectionPropertyChanged;
        }

        // Recomputed from the count on every change. The account list is then re-sent so the
        // renderer follows additions and removals.
        HasChannels = ConnectedChats.Count > 0;
        _ = PushChatAccountsAsync();
    }

    // Connected accounts sit above watched channels, and mock sessions come first among
    // accounts of the same provider. Watched-ness, then provider, then mock-first.
    private static (int Watched, int Platform, int Real) ListOrder(ConnectedChatModel model)
    {
        // Every platform other than Twitch and YouTube, Kick included, shares rank 2.
        var platform = model.Platform switch
        {
            ChatPlatform.Twitch => 0,
            ChatPlatform.YouTube => 1,
            _ => 2
        };

        // ValueTuple compares element by element. A mock Twitch account is (0,0,0), a real Twitch
        // account (0,0,1), a real Kick account (0,2,1) and a watched YouTube channel (1,1,1), so
        // they sort in that order.
        return (model.IsWatchedChannel ? 1 : 0, platform, model.IsMock ? 0 : 1);
    }

    /// <summary>
    /// Where a connected chat belongs in the ordered list.
    /// </summary>
    private int InsertionIndex(ConnectedChatModel model)
    {
        // Scans for the first item that sorts strictly after the new one, so ties go after
        // existing entries in arrival order. With [(0,0,1), (1,0,1)], a new (0,1,1) returns 1. An
        // empty list returns 0.
        var order = ListOrder(model);
        for (var index = 0; index < ConnectedChats.Count; index++)
        {
            if (ListOrder(ConnectedChats[index].ChatModel).CompareTo(order) > 0)
            {
                return index;
            }
        }

        return ConnectedChats.Count;
    }

    private void OnConnectionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The account list carries DisplayName, so a rename has to be re-sent. Other property
        // changes are ignored here.
        if (e.PropertyName == nameof(ChatConnectionViewModel.DisplayName))
        {
            _ = PushChatAccountsAsync();
        }
    }

    private void OnChatDisconnected(object? sender, ConnectedChatModel connectedChatModel)
    {
        // Matches by model reference. An unknown model, for example one already removed, is
        // ignored.
        var viewModel = ConnectedChats.FirstOrDefault(c => c.ChatModel == connectedChatModel);
        if (viewModel == null)
        {
            return;
        }

        // Detached at once on the raising thread, so nothing more from this connection is
        // forwarded while its removal waits on the dispatcher.
        viewModel.ReceivedChatMessage -= OnChatMessageReceived;
        viewModel.ReceivedChatRemoval -= OnChatRemovalReceived;
        viewModel.ReceivedLiveStatus -= OnLiveStatusReceived;

        _dispatcher.TryEnqueue(() =>
        {
            // The removal passes through OnConnectedChatsChanged, which unhooks PropertyChanged,
            // updates HasChannels and re-sends the accounts.
            ConnectedChats.Remove(viewModel);
            viewModel.Dispose();

            // Evict this channel's messages from the renderer.
            viewModel.ClearRendererMessages();

            // Dropping a channel changes the viewer metrics.
            UpdateLiveStatus(viewModel);
        });
    }

    /// <summary>
    /// Adds nothing directly; AddConnectedChat enqueues the work.
    /// </summary>
    private void OnChatConnected(object? sender, ConnectedChatModel connectedChatModel) => AddConnectedChat(connectedChatModel);

    private void OnChatReconnected(object? sender,
        (ConnectedChatModel Old, ConnectedChatModel New) e) => _dispatcher.TryEnqueue(() =>
    {
        // A reconnect keeps the same view model, its list position and its platform view, and only
        // swaps the model underneath. Detaching the three handlers around SwitchModel keeps
        // anything raised during the swap from reaching this class.
        var viewModel = ConnectedChats.FirstOrDefault(c => c.ChatModel == e.Old);
        if (viewModel == null)
        {
            return;
        }

        viewModel.ReceivedChatMessage -= OnChatMessageReceived;
        viewModel.ReceivedChatRemoval -= OnChatRemovalReceived;
        viewModel.ReceivedLiveStatus -= OnLiveStatusReceived;

        viewModel.SwitchModel(e.New);
        UpdateLiveStatus(viewModel);

        // Sent explicitly because swapping the model leaves ConnectedChats unchanged, so
        // OnConnectedChatsChanged won't run. The account entry is built from the model that just
        // changed.
        _ = PushChatAccountsAsync();

        viewModel.ReceivedChatMessage += OnChatMessageReceived;
        viewModel.ReceivedChatRemoval += OnChatRemovalReceived;
        viewModel.ReceivedLiveStatus += OnLiveStatusReceived;
    });

    /// <summary>
    /// Runs entirely on the dispatcher, the same thread that changes ConnectedChats elsewhere.
    /// OpenChannelCommand reads connectionVm.ChatModel when it runs, so after a reconnect it opens
    /// the new model's channel.
    /// </summary>
    private void AddConnectedChat(ConnectedChatModel connectedChatModel) => _dispatcher.TryEnqueue(() =>
    {
        // Only platforms that support reconnecting get a reconnect command.
        var connectionVm = new ChatConnectionViewModel(_prompterContentController, connectedChatModel,
            _dispatcher)
        {
            ReconnectCommand = connectedChatModel.Platform switch
            {
                ChatPlatform.Twitch => ReconnectTwitchCommand,
                ChatPlatform.YouTube => ReconnectYouTubeCommand,
                ChatPlatform.Kick => ReconnectKickCommand,
                _ => null
            }
        };

        // Opens the connection's channel in the browser.
        connectionVm.OpenChannelCommand = new AsyncRelayCommand(() => OpenChannelAsync(connectionVm.ChatModel));

        // Queues a separate dispatcher callback that rebuilds the metrics from the whole list,
        // rather than updating inline.
        UpdateLiveStatus(connectionVm);

        // These handlers are attached before insertion. PropertyChanged is attached by
        // OnConnectedChatsChanged when Insert fires.
        connectionVm.ReceivedChatMessage += OnChatMessageReceived;
        connectionVm.ReceivedChatRemoval += OnChatRemovalReceived;
        connectionVm.ReceivedLiveStatus += OnLiveStatusReceived;

        ConnectedChats.Insert(InsertionIndex(connectedChatModel), connectionVm);
    });

    /// <summary>
    /// AllowConcurrentExecutions lets another click start a second attempt while one is waiting.
    /// The per-platform cancellation in RunLoginAsync settles which attempt wins.
    /// </summary>
    [RelayCommand(AllowConcurrentExecutions = true)]
    private Task SignInTwitchAsync() => SignInAsync(ChatPlatform.Twitch);

    [RelayCommand(AllowConcurrentExecutions = true)]
    private Task SignInYouTubeAsync() => SignInAsync(ChatPlatform.YouTube);

    [RelayCommand(AllowConcurrentExecutions = true)]
    private Task SignInKickAsync() => SignInAsync(ChatPlatform.Kick);

    [RelayCommand(AllowConcurrentExecutions = true)]
    private Task ReconnectTwitchAsync() => ReconnectAsync(ChatPlatform.Twitch);

    [RelayCommand(AllowConcurrentExecutions = true)]
    private Task ReconnectYouTubeAsync() => ReconnectAsync(ChatPlatform.YouTube);

    [RelayCommand(AllowConcurrentExecutions = true)]
    private Task ReconnectKickAsync() => ReconnectAsync(ChatPlatform.Kick);

    /// <summary>
    /// Removes one connection: a mock account, a watched channel, or the provider's account.
    /// The service routes each to its own remove call.
    /// </summary>
    [RelayCommand]
    private async Task SignOutAsync(ChatConnectionViewModel chatConnectionViewModel)
    {
        // IsMock is checked first, so a mock that is also a watched channel goes to
        // RemoveMockAccountAsync. Anything neither mock nor watched removes the whole provider.
        // This class removes items from ConnectedChats only in OnChatDisconnected.
        var model = chatConnectionViewModel.ChatModel;

        if (model.IsMock)
        {
            await _chatService.RemoveMockAccountAsync(model.Id);
        }
        else if (model.IsWatchedChannel)
        {
            await _chatService.RemoveWatchedChannelAsync(model.Id);
        }
        else
        {
            await _chatService.RemoveProviderAsync(model.Platform);
        }
    }

    /// <summary>
    /// Opens the channel in the browser.
    /// </summary>
    private async Task OpenChannelAsync(ConnectedChatModel model)
    {
        // This call can't be cancelled. A null URL means nothing is opened.
        var url = await model.GetChannelUrlAsync(CancellationToken.None);
        if (url != null)
        {
            await _launcher.LaunchInBrowserAsync(url);
        }
    }

    /// <summary>
    /// Connects a platform's account interactively.
    /// </summary>
    private Task SignInAsync(ChatPlatform platform)
        => RunLoginAsync(platform, "Login",
            (windowId, cancellationToken) => _chatService.AuthenticateProviderAsync(platform, windowId, cancellationToken),
            () =>
            {
                // RunLoginAsync calls this callback only after login returns true, so only
                // successful sign-ins are tracked. The event data is disposed once tracked.
                using var trackingData = EventDataFactory.PrompterChatLogin(platform.ToTrackingChatProvider());
                _eventTrackerService.TrackEvent(trackingData);
            });

    /// <summary>
    /// Reconnects a platform's existing account.
    /// </summary>
    private Task ReconnectAsync(ChatPlatform platform)
        => RunLoginAsync(platform, "Reconnect",
            (windowId, cancellationToken) => _chatService.ReauthenticateProviderAsync(platform, windowId, cancellationToken));

    /// <summary>
    /// Runs one login attempt through <paramref name="login"/>, bounded by the login timeout and
    /// cancelled when another attempt for the same provider signs in or on teardown.
    /// </summary>
    private async Task RunLoginAsync(ChatPlatform platform, string operation,
        Func<WindowId, CancellationToken, Task<bool>> login,
        Action? onSignedIn = null)
    {
        // Without a main window there is no parent window id for the sign-in, so the attempt ends
        // silently.
        var parentWindow = ApplicationBase.Current.MainWindow;
        if (parentWindow == null)
        {
            return;
        }

        // Concurrent attempts for a provider share one cancellation source, so the first
        // to sign in cancels the rest.
        if (!_pendingLogins.TryGetValue(platform, out var pending))
        {
            // Example: Twitch sign-ins A and B overlap. A creates the source and B finds it. When
            // A succeeds it removes and cancels the source, B's linked token fires, and B ends in
            // the cancellation catch if its login honours the token.
            _pendingLogins[platform] = pending = new CancellationTokenSource();
        }

        // Linked to the shared source, so a sibling's success or Dispose also cancels this
        // attempt. CancelAfter adds a limit that applies to this attempt alone.
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(pending.Token);
        cts.CancelAfter(LoginTimeout);

        try
        {
            // A false result ends the attempt quietly. Other attempts keep running and the shared
            // source stays in place.
            if (!await login(parentWindow.AppWindow.Id, cts.Token))
            {
                return;
            }

            // Cancel any other attempt still running for this provider.
            if (_pendingLogins.Remove(platform, out var superseded))
            {
                // This also cancels the current attempt's linked token, but its login has already
                // finished. The next attempt creates a fresh source.
                superseded.Cancel();
            }

            onSignedIn?.Invoke();
        }
        catch (OperationCanceledException ex) when (cts.IsCancellationRequested)
        {
            // Reached only when this attempt's own token was cancelled, by timeout, a sibling's
            // success or Dispose. A cancellation from any other token goes to the error branch
            // instead.
            _logger.LogInformation(ex, "{Operation} for {Platform} ended: another attempt signed in, or it took more than {Timeout}", operation, platform, LoginTimeout);
        }
        catch (Exception ex)
        {
            // Any other failure is logged and swallowed, so the command's task completes normally.
            _logger.LogError(ex, "{Operation} for {Platform} failed", operation, platform);
        }
    }

    private void OnChatMessageReceived(object? sender, PrompterIncomingChatMessage msg)
    {
        // The renderer call goes through the dispatcher and isn't awaited. ChatMessageForwarded
        // below is raised on the calling thread, so it can fire before the message is added.
        _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterChatCommand.AddMessage, msg);
        }, DispatcherQueuePriority.Normal);

        // Lets listeners know which connection the message came from.
        if (sender is ChatConnectionViewModel connection)
        {
            ChatMessageForwarded?.Invoke(this, connection);
        }
    }

    private void OnChatRemovalReceived(object? sender, ChatRemoval removal)
    {
        // Each removal kind maps to its renderer command along with its ids. An unrecognised kind
        // sends nothing.
        _dispatcher.EnqueueAsync(() => removal switch
        {
            ChatMessageRemoval messageRemoval
                => _prompterContentController.SetValue(PrompterChatCommand.RemoveMessage,
                    messageRemoval.SourceId, messageRemoval.MessageId),

            ChatUserMessagesRemoval userRemoval
                => _prompterContentController.SetValue(PrompterChatCommand.RemoveUserMessages,
                    userRemoval.SourceId, userRemoval.UserId),

            ChatSourceClear sourceClear
                => _prompterContentController.SetValue(PrompterChatCommand.ClearSourceMessages,
                    sourceClear.SourceId),

            _ => Task.CompletedTask
        }, DispatcherQueuePriority.Normal);
    }

    private void OnLiveStatusReceived(object? sender, EventArgs _)
    {
        // Only connection view models carry the live state and viewer count that the metrics read.
        if (sender is not ChatConnectionViewModel connection)
        {
            return;
        }

        UpdateLiveStatus(connection);

        // Raised on the dispatcher, and queued after the metrics refresh requested just above.
        _dispatcher.TryEnqueue(() => LiveStatusChanged?.Invoke(this, EventArgs.Empty));
    }

    private void UpdateLiveStatus(ChatConnectionViewModel connection) => _dispatcher.TryEnqueue(async () =>
    {
        // Viewers on the prompter only count when at least one channel is actually live.
        await UpdateViewerMetrics();
    });

    /// <summary>
    /// Example: live Twitch with 120 viewers, offline YouTube and live Kick with 30 give (true,
    /// [Twitch 120, Kick 30]); with nothing live the result is (false, []). Entries are per
    /// connection and not summed, so two live Twitch connections give two Twitch entries.
    /// </summary>
    private async Task UpdateViewerMetrics()
    {
        // Viewers are counted per live channel.
        var metrics = new PrompterViewerMetrics(
            ConnectedChats.Any(con => con.IsLive),
            ConnectedChats.Where(con => con.IsLive).Select(con => new PrompterPlatformViewerCount(con.ChatModel.Platform.ToPrompterChatProvider(), con.ViewerCount)).ToArray()
        );

        await _prompterContentController.SetValue(PrompterChatCommand.ViewerMetrics, metrics);
    }

    public void Dispose()
    {
        // Service and controller events are detached first, so no new connections, reconnects or
        // renderer replays arrive during teardown.
        _prompterContentController.ApiReady -= OnApiReady;
        ConnectedChats.CollectionChanged -= OnConnectedChatsChanged;
        _chatService.ChatConnected -= OnChatConnected;
        _chatService.ChatDisconnected -= OnChatDisconnected;
        _chatService.ChatReconnected -= OnChatReconnected;
        _chatConsumerRegistration?.Dispose();
        _chatConsumerRegistration = null;

        // Cancelling each shared source ends any sign-in still waiting, through the cancellation
        // branch of RunLoginAsync.
        foreach (var pending in _pendingLogins.Values)
        {
            pending.Cancel();
        }

        _pendingLogins.Clear();

        // CollectionChanged is already unhooked, so PropertyChanged has to be detached here along
        // with the other handlers before each connection is disposed.
        foreach (var connection in ConnectedChats)
        {
            connection.PropertyChanged -= OnConnectionPropertyChanged;
            connection.ReceivedChatMessage -= OnChatMessageReceived;
            connection.ReceivedChatRemoval -= OnChatRemovalReceived;
            connection.ReceivedLiveStatus -= OnLiveStatusReceived;
            connection.Dispose();
        }
    }
}
