/*
 * Keeps a UI-side list of chat connections in step with the chat service, splits it into
 * per-platform filtered views, and forwards chat messages and live/viewer metrics to the prompter
 * content controller. Connect, disconnect and reconnect events from the service are turned into
 * changes to ConnectedChats that run on the dispatcher. Each connection view model gets its
 * message and live-status handlers when it is created or rebound, and loses them before it is
 * removed or disposed. The sign-in and reconnect commands all go through RunLoginAsync, which
 * coordinates attempts per platform through _pendingLogins. Dispose unhooks the service and
 * controller events, releases the consumer registration, cancels pending logins and disposes every
 * connection.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EventTracking;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.Services.Chat;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

public partial class ChatSettingsViewModel : ObservableObject, IDisposable
{
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly PrompterContentController _prompterContentController;
    /// <summary>
    /// One shared cancellation source per platform while logins are pending. A successful sign-in
    /// removes and cancels it, so the next attempt creates a fresh one. An attempt that returns
    /// false, times out or fails leaves it in place until a later success or Dispose.
    /// </summary>
    private readonly Dictionary<ChatPlatform, CancellationTokenSource> _pendingLogins = new();
    /// <summary>
    /// Applied per attempt through a linked source, so a timeout ends only that attempt and leaves
    /// the platform's shared source untouched.
    /// </summary>
    private static readonly TimeSpan LoginTimeout = TimeSpan.FromMinutes(5);
    private readonly IChatService _chatService;
    private readonly IEventTrackerService _eventTrackerService;
    private readonly ILogger<ChatSettingsViewModel> _logger;

    private bool _isChatTabActive;
    private IDisposable? _chatConsumerRegistration;

    /// <summary>
    /// While true, a chat consumer is registered with the service; setting it to false disposes
    /// that registration. The equality guard together with ??= keeps repeated true assignments from
    /// registering twice or raising PropertyChanged.
    /// </summary>
    public bool IsChatTabActive
    {
        get => _isChatTabActive;
        set
        {
            if (_isChatTabActive == value) return;
            _isChatTabActive = value;
            if (value)
            {
                _chatConsumerRegistration ??= _chatService.RegisterChatConsumer();
            }
            else
            {
                _chatConsumerRegistration?.Dispose();
                _chatConsumerRegistration = null;
            }
            OnPropertyChanged();
        }
    }

    // ReSharper disable once NotAccessedField.Local
    [ObservableProperty]
    [property: ExcludeFromCodeCoverage]
    private int _totalViewerCount;

    /// <summary>
    /// Built in the constructor over ConnectedChats, each selecting by ChatModel.Platform, so they
    /// only change when ConnectedChats changes.
    /// </summary>
    public FilteredObservableCollection<ChatConnectionViewModel> TwitchConnections { get; }
    public FilteredObservableCollection<ChatConnectionViewModel> YouTubeConnections { get; }
    public FilteredObservableCollection<ChatConnectionViewModel> KickConnections { get; }

    internal ChatInformation.PlatformStatusViewModel TwitchStatus { get; } = new();
    internal ChatInformation.PlatformStatusViewModel YouTubeStatus { get; } = new();
    internal ChatInformation.PlatformStatusViewModel KickStatus { get; } = new();

    /// <summary>
    /// Source list for the three filtered views; the handlers in this class add to it and remove
    /// from it only through dispatcher callbacks.
    /// </summary>
    public ObservableCollection<ChatConnectionViewModel> ConnectedChats { get; } = [];

    /// <summary>
    /// The filtered views are created before the existing chats are seeded, so the queued additions
    /// from the seeding loop have views to land in. Event subscriptions follow; Dispose removes all
    /// four.
    /// </summary>
    internal ChatSettingsViewModel(IDispatcherQueueWrapper dispatcher, PrompterContentController prompterContentController, IChatService chatService, IEventTrackerService eventTrackerService,
        ILogger<ChatSettingsViewModel> logger)
    {
        _dispatcher = dispatcher;
        _prompterContentController = prompterContentController;
        _chatService = chatService;
        _eventTrackerService = eventTrackerService;
        _logger = logger;

        TwitchConnections = new FilteredObservableCollection<ChatConnectionViewModel>(ConnectedChats, c => c.ChatModel.Platform == ChatPlatform.Twitch);
        YouTubeConnections = new FilteredObservableCollection<ChatConnectionViewModel>(ConnectedChats, c => c.ChatModel.Platform == ChatPlatform.YouTube);
        KickConnections = new FilteredObservableCollection<ChatConnectionViewModel>(ConnectedChats, c => c.ChatModel.Platform == ChatPlatform.Kick);

        foreach (ConnectedChatModel connectedChatModel in _chatService.ConnectedChats)
        {
            AddConnectedChat(connectedChatModel);
        }

        _chatService.ChatConnected += OnChatConnected;
        _chatService.ChatDisconnected += OnChatDisconnected;
        _chatService.ChatReconnected += OnChatReconnected;

        // Whenever the controller raises ApiReady, reapply the renderer state of every connection.
        _prompterContentController.ApiReady += OnApiReady;
    }

    /// <summary>
    /// Runs the reapply on the dispatcher because it walks ConnectedChats, which is only changed
    /// there.
    /// </summary>
    private void OnApiReady(object? sender, EventArgs e)
    {
        _dispatcher.TryEnqueue(() =>
        {
            foreach (ChatConnectionViewModel connectionViewModel in ConnectedChats)
            {
                connectionViewModel.ReapplyRendererState();
            }
        });
    }

    /// <summary>
    /// Looks up the view model with == against its current ChatModel and does nothing when none
    /// matches. Handlers are detached right away so no more messages or status updates are
    /// forwarded while the removal and Dispose wait in the dispatcher queue.
    /// </summary>
    private void OnChatDisconnected(object? sender, ConnectedChatModel connectedChatModel)
    {
        var connectionViewModel = ConnectedChats.FirstOrDefault(c => c.ChatModel == connectedChatModel);
        if (connectionViewModel is null) return;

        connectionViewModel.ReceivedChatMessage -= OnChatMessageReceived;
        connectionViewModel.ReceivedLiveStatus -= OnLiveStatusReceived;

        _dispatcher.TryEnqueue(() =>
        {
            ConnectedChats.Remove(connectionViewModel);
            connectionViewModel.Dispose();
        });
    }

    private void OnChatConnected(object? sender, ConnectedChatModel connectedChatModel)
    {
        AddConnectedChat(connectedChatModel);
    }

    /// <summary>
    /// Keeps the existing view model and rebinds it with SwitchModel, so its place in
    /// ConnectedChats and the filtered views is preserved. Handlers are detached before the switch
    /// and reattached after it, so each ends up attached once; UpdateLiveStatus then pushes metrics
    /// that include the new model.
    /// </summary>
    private void OnChatReconnected(object? sender, (ConnectedChatModel OldModel, ConnectedChatModel NewModel) e)
    {
        _dispatcher.TryEnqueue(() =>
        {
            var connectionViewModel = ConnectedChats.FirstOrDefault(c => c.ChatModel == e.OldModel);
            if (connectionViewModel is null) return;

            connectionViewModel.ReceivedChatMessage -= OnChatMessageReceived;
            connectionViewModel.ReceivedLiveStatus -= OnLiveStatusReceived;

            connectionViewModel.SwitchModel(e.NewModel);

            UpdateLiveStatus(connectionViewModel);

            connectionViewModel.ReceivedChatMessage += OnChatMessageReceived;
            connectionViewModel.ReceivedLiveStatus += OnLiveStatusReceived;
        });
    }

    /// <summary>
    /// The reconnect command is picked by platform; a platform other than the three known ones gets
    /// a null ReconnectCommand. Handlers are attached before the view model joins ConnectedChats.
    /// </summary>
    private void AddConnectedChat(ConnectedChatModel connectedChatModel)
    {
        _dispatcher.TryEnqueue(() =>
        {
            var connectionViewModel = new ChatConnectionViewModel(_prompterContentController, connectedChatModel, _dispatcher)
            {
                ReconnectCommand = connectedChatModel.Platform switch
                {
                    ChatPlatform.Twitch => ReconnectTwitchCommand,
                    ChatPlatform.YouTube => ReconnectYouTubeCommand,
                    ChatPlatform.Kick => ReconnectKickCommand,
                    _ => null
                }
            };

            UpdateLiveStatus(connectionViewModel);

            connectionViewModel.ReceivedChatMessage += OnChatMessageReceived;
            connectionViewModel.ReceivedLiveStatus += OnLiveStatusReceived;

            ConnectedChats.Add(connectionViewModel);
        });
    }

    /// <summary>
    /// AllowConcurrentExecutions lets the user start another sign-in while an earlier popup is
    /// still open; RunLoginAsync settles the overlap through the platform's shared source.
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
    /// Mock accounts are removed one at a time by Id, while real accounts are removed for their
    /// whole platform.
    /// </summary>
    [RelayCommand]
    private async Task SignOutAsync(ChatConnectionViewModel chatConnectionViewModel)
    {
        var chatModel = chatConnectionViewModel.ChatModel;
        if (chatModel.IsMock)
        {
            await _chatService.RemoveMockAccountAsync(chatModel.Id);
        }
        else
        {
            await _chatService.RemoveProviderAsync(chatModel.Platform);
        }
    }

    /// <summary>
    /// The login tracking event is sent only when authentication returns true, because onSignedIn
    /// runs only after that check; the tracking data is disposed once the event has been tracked.
    /// </summary>
    private Task SignInAsync(ChatPlatform platform) => RunLoginAsync(platform, "Login",
        (windowId, token) => _chatService.AuthenticateProviderAsync(platform, windowId, token),
        onSignedIn: () =>
        {
            using TrackingData trackingData = EventDataFactory.PrompterChatLogin(platform.ToTrackingChatProvider());
            _eventTrackerService.TrackEvent(trackingData);
        });

    /// <summary>
    /// Same flow as sign-in, with no tracking event.
    /// </summary>
    private Task ReconnectAsync(ChatPlatform platform) => RunLoginAsync(platform, "Reconnect",
        (windowId, token) => _chatService.ReauthenticateProviderAsync(platform, windowId, token));

    /// <summary>
    /// Runs <paramref name="login"/> in the main window's context under a <see cref="LoginTimeout"/>, so an
    /// abandoned OAuth popup can't leave a login pending forever. All pending attempts for a
    /// <paramref name="platform"/> share one cancellation source: when one of them signs in, the others are
    /// cancelled and end with <see cref="OperationCanceledException"/>.
    /// </summary>
    private async Task RunLoginAsync(ChatPlatform platform, string operation, Func<Microsoft.UI.WindowId, CancellationToken, Task<bool>> login,
        Action? onSignedIn = null)
    {
        // Without a main window there is no WindowId to host the popup, so the attempt ends
        // quietly.
        if (ApplicationBase.Current.MainWindow is not { } window) return;

        // Example: Twitch attempts A and B both use source S. When A succeeds, S is removed and
        // cancelled. B's linked token is then cancelled, and B logs at information level.
        if (!_pendingLogins.TryGetValue(platform, out CancellationTokenSource? supersededLogin))
        {
            _pendingLogins[platform] = supersededLogin = new CancellationTokenSource();
        }

        // A source per attempt, linked to the shared one, is cancelled by either a winning sibling
        // or its own timeout; it is disposed when the attempt ends.
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(supersededLogin.Token);
        cts.CancelAfter(LoginTimeout);

        try
        {
            // False means not signed in, so the others are neither cancelled nor tracked.
            if (!await login(window.AppWindow.Id, cts.Token)) return;

            // Signed in: cancel the other attempts still pending for this platform
            if (_pendingLogins.Remove(platform, out CancellationTokenSource? current)) current.Cancel();

            onSignedIn?.Invoke();
        }
        catch (OperationCanceledException ex) when (cts.IsCancellationRequested)
        {
            _logger.LogInformation(ex, "{Operation} for {Platform} ended: another attempt signed in, or it took more than {Timeout}", operation, platform, LoginTimeout);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "{Operation} for {Platform} failed", operation, platform);
        }
    }

    /// <summary>
    /// Forwarded at Normal priority; the handler returns without waiting for the controller to
    /// accept the message.
    /// </summary>
    private void OnChatMessageReceived(object? sender, PrompterIncomingChatMessage msg)
    {
        _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterChatCommand.AddMessage, msg);
        }, Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
    }

    /// <summary>
    /// Ignores senders that are not connection view models.
    /// </summary>
    private void OnLiveStatusReceived(object? sender, EventArgs e)
    {
        if (sender is not ChatConnectionViewModel connection) return;
        UpdateLiveStatus(connection);
    }

    /// <summary>
    /// Recomputes metrics from every connection, not only the one passed in. Example: Twitch live
    /// with 120 viewers, YouTube offline, Kick live with 30 gives IsLive true and PlatformViewers
    /// [(Twitch,120),(Kick,30)]; with nothing live it gives false and an empty array.
    /// </summary>
    private void UpdateLiveStatus(ChatConnectionViewModel connection)
    {
        _dispatcher.TryEnqueue(async () =>
        {
            var liveConnections = ConnectedChats
                .Where(con => con.IsLive);

            var platformConnections = liveConnections.Select(model =>
            {
                return new PrompterPlatformViewerCount(
                    model.ChatModel.Platform.ToPrompterChatProvider(),
                    model.ViewerCount
                );
            }).ToArray();

            var viewerMetrics = new PrompterViewerMetrics(
                IsLive: ConnectedChats.Any(con => con.IsLive),
                PlatformViewers: platformConnections
            );

            await _prompterContentController.SetValue(PrompterChatCommand.ViewerMetrics, viewerMetrics);
        });
    }

    public void Dispose()
    {
        _prompterContentController.ApiReady -= OnApiReady;
        _chatService.ChatConnected -= OnChatConnected;
        _chatService.ChatDisconnected -= OnChatDisconnected;
        _chatService.ChatReconnected -= OnChatReconnected;
        _chatConsumerRegistration?.Dispose();
        _chatConsumerRegistration = null;
        // Abandon pending logins so a window closed mid-login doesn't leave the 5-minute timeout running
        foreach (CancellationTokenSource pendingLogin in _pendingLogins.Values) pendingLogin.Cancel();
        _pendingLogins.Clear();
        // Each connection is unhooked before disposal so no handler on this class outlives it.
        foreach (var connection in ConnectedChats)
        {
            connection.ReceivedChatMessage -= OnChatMessageReceived;
            connection.ReceivedLiveStatus -= OnLiveStatusReceived;
            connection.Dispose();
        }
    }
}
