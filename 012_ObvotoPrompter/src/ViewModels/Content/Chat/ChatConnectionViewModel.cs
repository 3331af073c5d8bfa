/*
 * Wraps one connected chat model for the UI. It copies the model's profile, live status and auth
 * error into observable properties, and it builds one child view model for each broadcast. Model
 * events that change UI state are queued onto the dispatcher, but chat messages and removals are
 * re-raised right away. It also drives the prompter renderer through
 * PrompterContentController.SetValue: it switches demo generation on and off, sets source
 * visibility and clears messages for every source id it has recorded. The constructor, SwitchModel
 * and Dispose share the same subscribe and unsubscribe pairs, so a new model event must be handled
 * in all three.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Rendering;
using JetBrains.Annotations;
using Microsoft.UI.Dispatching;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

[PublicAPI]
public partial class ChatConnectionViewModel : ObservableObject, IDisposable
{
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly PrompterContentController _prompterContentController;
    /// <summary>
    /// Holds every source id sent toward the renderer: chat model ids, broadcast ids and demo
    /// source ids. It is never pruned, so ClearRendererMessages also clears sources of models
    /// replaced by SwitchModel and of removed broadcasts.
    /// </summary>
    private readonly HashSet<string> _rendererSourceIds = [];
    private ConnectedChatModel _chatModel;
    /// <summary>
    /// Holds the source id for which demo generation was last enabled, so
    /// StopRendererDemoGeneration can turn it off. Disabling a different id leaves it unchanged.
    /// </summary>
    private string? _rendererDemoSourceId;
    
    internal event EventHandler<PrompterIncomingChatMessage>? ReceivedChatMessage;
    internal event EventHandler<ChatRemoval>? ReceivedChatRemoval;
    internal event EventHandler? ReceivedLiveStatus;
    
    internal ConnectedChatModel ChatModel => _chatModel;
    /// <summary>
    /// A new value is made for each instance, as 32 hex digits without hyphens, and it stays the
    /// same across SwitchModel.
    /// </summary>
    internal string ConnectionId { get; } = Guid.NewGuid().ToString("N");
    public ObservableCollection<ChatBroadcastViewModel> Broadcasts { get; }
    public bool SupportsBroadcasts => _chatModel.SupportsMultipleBroadcasts;
    public ChatPlatform Platform => _chatModel.Platform;
    public bool IsMock => _chatModel.IsMock;
    public bool IsSignedInAccount => _chatModel.IsSignedInAccount;
    public bool IsWatchedChannel => _chatModel.IsWatchedChannel;
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanOpenChannel))]
    public partial bool HasAuthError { get; set; }
    /// <summary>
    /// HasAuthError's NotifyPropertyChangedFor raises the change notification for this property,
    /// while IsMock is read from the model on each access.
    /// </summary>
    public bool CanOpenChannel => !IsMock && !HasAuthError;
    [ObservableProperty]
    public partial bool IsEnabled { get; set; } = true;
    [ObservableProperty]
    public partial bool IsLive { get; set; }
    [ObservableProperty]
    public partial bool IsProfilePlaceholder { get; set; }
    [ObservableProperty]
    public partial bool HasBroadcasts { get; set; }
    [ObservableProperty]
    public partial string? DisplayName { get; set; }
    [ObservableProperty]
    public partial Uri? ProfileImageUrl { get; set; }
    [ObservableProperty]
    public partial int ViewerCount { get; set; }
    [ObservableProperty]
    public partial int AccountViewerCount { get; set; }
    /// <summary>
    /// The setter is private and only UpdateStatus writes it.
    /// </summary>
    [ObservableProperty]
    public partial ChatChannelStatus Status { get; private set; }
    
    internal IAsyncRelayCommand? ReconnectCommand { get; set; }
    internal IAsyncRelayCommand? OpenChannelCommand { get; set; }

    /// <summary>
    /// The generated setters call the OnXChanged hooks only when a value actually changes. If every
    /// initial value equals its default, no hook fires, so the explicit UpdateStatus call makes
    /// sure Status matches the initial state.
    /// </summary>
    internal ChatConnectionViewModel(PrompterContentController prompterContentController, ConnectedChatModel connectedChatModel, IDispatcherQueueWrapper dispatcher)
    {
        Broadcasts = [];
        _dispatcherQueueWrapper = dispatcher;
        _prompterContentController = prompterContentController;
        _chatModel = connectedChatModel;
        _rendererSourceIds.Add(connectedChatModel.Id.ToString());
        DisplayName = connectedChatModel.DisplayName;
        ProfileImageUrl = connectedChatModel.Thumbnail;
        IsLive = connectedChatModel.LiveStatus.IsLive;
        ViewerCount = connectedChatModel.LiveStatus.ViewerCount;
        HasAuthError = connectedChatModel.IsAuthError;
        IsProfilePlaceholder = connectedChatModel.IsProfilePlaceholder;
        UpdateStatus();
        _chatModel.ReceivedLiveStatus += OnLiveStatusReceived;
        _chatModel.ReceivedChatMessage += OnReceivedChatMessage;
        _chatModel.ReceivedChatRemoval += OnReceivedChatRemoval;
        _chatModel.AuthError += OnAuthError;
        _chatModel.ForceLiveDemoModeChanged += OnForceLiveDemoModeChanged;
        _chatModel.UserInfoChanged += OnUserInfoChanged;
        SubscribeBroadcasts(_chatModel);

        // If the model is already in forced demo mode when it is wrapped, the renderer is told at
        // once to start generating for that source.
        if (connectedChatModel.ForceLiveDemoSourceId is {} forceLiveDemoSourceId)
        {
            ApplyForceLiveDemoModeToRenderer(true, forceLiveDemoSourceId);
        }
    }

    /// <summary>
    /// Replaces the wrapped model while keeping this instance, its ConnectionId, IsEnabled and its
    /// external event subscribers. The old model is detached before the new one is assigned. Status
    /// and AccountViewerCount are refreshed through the change hooks of the properties set below.
    /// </summary>
    internal void SwitchModel(ConnectedChatModel newModel)
    {
        // Remove old model subscriptions and stop local demo action generation; account ids stay in the renderer cache
        _chatModel.ReceivedLiveStatus -= OnLiveStatusReceived;
        _chatModel.ReceivedChatMessage -= OnReceivedChatMessage;
        _chatModel.ReceivedChatRemoval -= OnReceivedChatRemoval;
        _chatModel.AuthError -= OnAuthError;
        _chatModel.ForceLiveDemoModeChanged -= OnForceLiveDemoModeChanged;
        _chatModel.UserInfoChanged -= OnUserInfoChanged;
        UnsubscribeBroadcasts(_chatModel);
        ClearBroadcasts();
        // This must run before _chatModel is reassigned, because ApplyForceLiveDemoModeToRenderer
        // reads the provider and broadcaster id from the current model.
        StopRendererDemoGeneration();

        _chatModel = newModel;
        _rendererSourceIds.Add(newModel.Id.ToString());
        _chatModel.ReceivedLiveStatus += OnLiveStatusReceived;
        _chatModel.ReceivedChatMessage += OnReceivedChatMessage;
        _chatModel.ReceivedChatRemoval += OnReceivedChatRemoval;
        _chatModel.AuthError += OnAuthError;
        _chatModel.ForceLiveDemoModeChanged += OnForceLiveDemoModeChanged;
        _chatModel.UserInfoChanged += OnUserInfoChanged;
        SubscribeBroadcasts(_chatModel);

        DisplayName = newModel.DisplayName;
        ProfileImageUrl = newModel.Thumbnail;
        IsLive = newModel.LiveStatus.IsLive;
        ViewerCount = newModel.LiveStatus.ViewerCount;
        HasAuthError = newModel.IsAuthError;
        IsProfilePlaceholder = newModel.IsProfilePlaceholder;

        if (newModel.ForceLiveDemoSourceId is {} forceLiveDemoSourceId)
            ApplyForceLiveDemoModeToRenderer(true, forceLiveDemoSourceId);
    }

    /// <summary>
    /// Only models that support multiple broadcasts get the broadcast events. Broadcasts that
    /// already exist are added at once on the calling thread, while later additions are queued
    /// through OnBroadcastAdded.
    /// </summary>
    private void SubscribeBroadcasts(ConnectedChatModel model)
    {
        if (!model.SupportsMultipleBroadcasts)
        {
            return;
        }

        model.BroadcastAdded += OnBroadcastAdded;
        model.BroadcastRemoved += OnBroadcastRemoved;
        foreach (var broadcast in model.Broadcasts)
        {
            AddBroadcast(broadcast);
        }
    }

    private void UnsubscribeBroadcasts(ConnectedChatModel model)
    {
        if (!model.SupportsMultipleBroadcasts)
        {
            return;
        }

        model.BroadcastAdded -= OnBroadcastAdded;
        model.BroadcastRemoved -= OnBroadcastRemoved;
    }

    private void OnBroadcastAdded(object? sender, LiveBroadcastModel broadcast)
    {
        // The event can arrive on any thread, so changes to the collection and its properties are
        // queued onto the dispatcher.
        _ = _dispatcherQueueWrapper.TryEnqueue(() => AddBroadcast(broadcast));
    }

    private void OnBroadcastRemoved(object? sender, LiveBroadcastModel broadcast)
    {
        _ = _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            // The loop walks backwards so that RemoveAt does not shift indices it has not yet
            // visited. Matching is by reference, so every child that wraps this instance is
            // detached, disposed and removed.
            for (int i = Broadcasts.Count - 1; i >= 0; i--)
            {
                if (ReferenceEquals(Broadcasts[i].Broadcast, broadcast))
                {
                    Broadcasts[i].PropertyChanged -= OnBroadcastPropertyChanged;
                    Broadcasts[i].Dispose();
                    Broadcasts.RemoveAt(i);
                }
            }

            OnBroadcastsChanged();
        });
    }

    private void AddBroadcast(LiveBroadcastModel broadcast)
    {
        // The broadcast id stays in the set after the broadcast is removed, so a later
        // ClearRendererMessages still clears it.
        _rendererSourceIds.Add(broadcast.Id.ToString());
        // The child gets a lambda rather than a value, so it reads the parent's current IsEnabled
        // each time it asks.
        var broadcastViewModel = new ChatBroadcastViewModel(broadcast, _prompterContentController, _dispatcherQueueWrapper, () => IsEnabled);
        broadcastViewModel.PropertyChanged += OnBroadcastPropertyChanged;
        Broadcasts.Add(broadcastViewModel);
        OnBroadcastsChanged();
    }

    /// <summary>
    /// Only ScheduledStart affects ordering and only ViewerCount affects the total. Other property
    /// changes are ignored.
    /// </summary>
    private void OnBroadcastPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(ChatBroadcastViewModel.ScheduledStart):
            {
                OnBroadcastsChanged();
                break;
            }
            case nameof(ChatBroadcastViewModel.ViewerCount):
            {
                UpdateAccountViewerCount();
                break;
            }
        }
    }

    /// <summary>
    /// Checks run in priority order: an auth error beats a placeholder profile, which beats live
    /// status. For example, HasAuthError and IsLive both true gives Error.
    /// </summary>
    private void UpdateStatus() => Status = HasAuthError ? ChatChannelStatus.Error : IsProfilePlaceholder ? ChatChannelStatus.NotAccessible : IsLive ? ChatChannelStatus.IsLive : ChatChannelStatus.Offline;

    private void UpdateAccountViewerCount()
    {
        // Sums the viewer counts of broadcasts that are not scheduled, and falls back to the
        // channel's ViewerCount when there are none. For example, active broadcasts with 10 and 25
        // viewers plus one scheduled broadcast give 35, while only scheduled broadcasts give
        // ViewerCount.
        var activeBroadcasts = Broadcasts.Where(broadcast => !broadcast.IsScheduled).ToList();
        AccountViewerCount = activeBroadcasts.Count > 0 ? activeBroadcasts.Sum(broadcast => broadcast.ViewerCount) : ViewerCount;
    }

    private void OnBroadcastsChanged()
    {
        // Sorting comes first so that IsLast marks the item that is last in the final order.
        SortBroadcasts();
        for (int i = 0; i < Broadcasts.Count; i++)
        {
            Broadcasts[i].IsLast = i == Broadcasts.Count - 1;
        }
        HasBroadcasts = Broadcasts.Count > 0;
        UpdateAccountViewerCount();
    }

    private void SortBroadcasts()
    {
        // Active broadcasts come before scheduled ones, then by ScheduledStart ascending with null
        // treated as earliest, then by the original index to keep ties stable. For example, [later
        // scheduled, active, earlier scheduled] becomes [active, earlier scheduled, later
        // scheduled].
        var sorted = Broadcasts
            .Select((broadcast, index) => (Broadcast: broadcast, Index: index))
            .OrderBy(entry => entry.Broadcast.IsScheduled ? 1 : 0)
            .ThenBy(entry => entry.Broadcast.ScheduledStart ?? DateTimeOffset.MinValue)
            .ThenBy(entry => entry.Index)
            .Select(entry => entry.Broadcast)
            .ToList();
        // Move keeps the same items and raises move notifications instead of a reset. The items
        // before position i are already placed, so IndexOf always finds sorted[i] at index i or
        // later.
        for (int i = 0; i < sorted.Count; i++)
        {
            int currentIndex = Broadcasts.IndexOf(sorted[i]);
            if (currentIndex != i)
            {
                Broadcasts.Move(currentIndex, i);
            }
        }
    }

    /// <summary>
    /// Each child's handler is detached before disposal. With the collection empty,
    /// UpdateAccountViewerCount falls back to ViewerCount.
    /// </summary>
    private void ClearBroadcasts()
    {
        foreach (var broadcastViewModel in Broadcasts)
        {
            broadcastViewModel.PropertyChanged -= OnBroadcastPropertyChanged;
            broadcastViewModel.Dispose();
        }
        Broadcasts.Clear();
        HasBroadcasts = false;
        UpdateAccountViewerCount();
    }

    /// <summary>
    /// Re-raised at once on whatever thread the model used, with this view model as sender.
    /// </summary>
    private void OnReceivedChatMessage(object? sender, PrompterIncomingChatMessage e)
    {
        ReceivedChatMessage?.Invoke(this, e);
    }

    private void OnReceivedChatRemoval(object? sender, ChatRemoval e)
    {
        ReceivedChatRemoval?.Invoke(this, e);
    }
    
    private void OnLiveStatusReceived(object? sender, LiveStatus liveStatus)
    {
        // Any received live status clears the auth error. Each broadcast also refreshes its
        // scheduled day, since that can change while time passes.
        _ = _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            IsLive = liveStatus.IsLive;
            ViewerCount = liveStatus.ViewerCount;
            HasAuthError = false;
            foreach (var broadcast in Broadcasts)
            {
                broadcast.RefreshScheduledDay();
            }
        });
        // This is raised right away, so handlers may run before the queued property updates above
        // have been applied.
        ReceivedLiveStatus?.Invoke(this, EventArgs.Empty);
    }

    private void OnAuthError(object? sender, EventArgs e)
    {
        _ = _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            HasAuthError = true;
        });
    }

    private void OnUserInfoChanged(object? sender, EventArgs e)
    {
        _ = _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            DisplayName = _chatModel.DisplayName;
            ProfileImageUrl = _chatModel.Thumbnail;
        });
    }

    private void OnForceLiveDemoModeChanged(object? sender, (bool IsForced, string SourceId) e)
    {
        ApplyForceLiveDemoModeToRenderer(e.IsForced, e.SourceId);
    }

    /// <summary>
    /// Sends the demo enable command again for the current model's forced source, and sends nothing
    /// when the model is not forced.
    /// </summary>
    internal void ReapplyRendererState()
    {
        if (_chatModel.ForceLiveDemoSourceId is {} forceLiveDemoSourceId)
            ApplyForceLiveDemoModeToRenderer(true, forceLiveDemoSourceId);
    }

    /// <summary>
    /// The provider and broadcaster id come from the model wrapped at call time. The local
    /// bookkeeping changes at once, while the renderer command is queued. Disabling an id other
    /// than the remembered one still sends the command but keeps _rendererDemoSourceId.
    /// </summary>
    private void ApplyForceLiveDemoModeToRenderer(bool enabled, string sourceId)
    {
        var provider = _chatModel.Platform.ToPrompterChatProvider();
        var broadcasterId = _chatModel.PlatformUserId;

        if (enabled)
        {
            _rendererDemoSourceId = sourceId;
            _rendererSourceIds.Add(sourceId);
        }
        else if (string.Equals(_rendererDemoSourceId, sourceId, StringComparison.Ordinal))
        {
            _rendererDemoSourceId = null;
        }

        _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterChatCommand.SourceDemoGenerationEnabled, provider, sourceId, enabled, broadcasterId);
        });
    }

    internal void ClearRendererMessages()
    {
        // Queues one clear command per recorded source id. Each foreach iteration captures its own
        // sourceId, so every lambda clears a different source.
        foreach (var sourceId in _rendererSourceIds)
        {
            _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
            {
                await _prompterContentController.SetValue(PrompterChatCommand.ClearSourceMessages, sourceId);
            });
        }
    }

    private void StopRendererDemoGeneration()
    {
        if (_rendererDemoSourceId is {} sourceId)
        {
            ApplyForceLiveDemoModeToRenderer(false, sourceId);
        }
    }

    /// <summary>
    /// Demo generation is stopped first, while the model is still attached. Renderer messages are
    /// not cleared here.
    /// </summary>
    public void Dispose()
    {
        StopRendererDemoGeneration();
        ChatModel.ReceivedLiveStatus -= OnLiveStatusReceived;
        ChatModel.ReceivedChatMessage -= OnReceivedChatMessage;
        ChatModel.ReceivedChatRemoval -= OnReceivedChatRemoval;
        ChatModel.AuthError -= OnAuthError;
        ChatModel.ForceLiveDemoModeChanged -= OnForceLiveDemoModeChanged;
        ChatModel.UserInfoChanged -= OnUserInfoChanged;
        UnsubscribeBroadcasts(ChatModel);
        ClearBroadcasts();
    }

    /// <summary>
    /// For models that support broadcasts, the new state is passed to each child. Otherwise the
    /// model's own source is shown or hidden in the renderer. Enabling also triggers a poll on the
    /// model without awaiting it.
    /// </summary>
    partial void OnIsEnabledChanged(bool value)
    {
        if (SupportsBroadcasts)
        {
            foreach (var broadcast in Broadcasts)
            {
                broadcast.OnGeneralEnabledChanged(value);
            }
        }
        else
        {
            _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
            {
                await _prompterContentController.SetValue(PrompterChatCommand.SourceVisible, ChatModel.Id.ToString(), value);
            });
        }

        if (value)
            ChatModel.TriggerPollAsync();
    }

    /// <summary>
    /// These hooks run from the generated setters only when the value really changes, which keeps
    /// Status and AccountViewerCount up to date.
    /// </summary>
    partial void OnIsLiveChanged(bool value) => UpdateStatus();
    partial void OnViewerCountChanged(int value) => UpdateAccountViewerCount();
    partial void OnHasAuthErrorChanged(bool value) => UpdateStatus();
    partial void OnIsProfilePlaceholderChanged(bool value) => UpdateStatus();
}
