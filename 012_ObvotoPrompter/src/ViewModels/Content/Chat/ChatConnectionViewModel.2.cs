/*
 * Wraps one connected chat account for the UI, relaying its live status, auth errors, profile info
 * and chat messages, and drives renderer commands for source visibility and forced-live demo
 * generation. Updates to bindable properties that come from model events are queued through the
 * dispatcher. For models that support multiple broadcasts, it keeps one ChatBroadcastViewModel per
 * broadcast, and the enabled flag is forwarded to those children instead of being sent for the
 * whole source. SwitchModel and Dispose detach the same handler set from the current model and
 * dispose the children.
 */
using System;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Rendering;
using Microsoft.UI.Dispatching;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

public partial class ChatConnectionViewModel : ObservableObject, IDisposable
{
  private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
  private readonly PrompterContentController _prompterContentController;

  private ConnectedChatModel _chatModel;
  [ObservableProperty] private bool _isEnabled = true;
  [ObservableProperty] private bool _isLive;
  [ObservableProperty] private bool _hasBroadcasts;
  [ObservableProperty] private string _displayName;
  [ObservableProperty] private Uri _profileImageUrl;
  [ObservableProperty] private int _viewerCount;
  [ObservableProperty] private bool _hasAuthError;
  [ObservableProperty] private bool _isProfilePlaceholder;
  internal ConnectedChatModel ChatModel => _chatModel;
  /// <summary>
  /// A fresh 32-digit hex id for each view model instance; it stays the same across SwitchModel
  /// calls.
  /// </summary>
  internal string ConnectionId { get; }
  internal IAsyncRelayCommand ReconnectCommand { get; set; }
  internal event EventHandler<PrompterIncomingChatMessage> ReceivedChatMessage;
  internal event EventHandler ReceivedLiveStatus;

  public ObservableCollection<ChatBroadcastViewModel> Broadcasts { get; } = new();
  public bool SupportsBroadcasts => _chatModel.SupportsMultipleBroadcasts;
  public bool IsMock => _chatModel.IsMock;

  internal ChatConnectionViewModel(
    PrompterContentController prompterContentController,
    ConnectedChatModel connectedChatModel,
    IDispatcherQueueWrapper dispatcher)
  {
    ConnectionId = Guid.NewGuid().ToString("N");
    _dispatcherQueueWrapper = dispatcher;
    _prompterContentController = prompterContentController;
    _chatModel = connectedChatModel;
    DisplayName = connectedChatModel.DisplayName;
    ProfileImageUrl = connectedChatModel.Thumbnail;
    IsLive = connectedChatModel.LiveStatus.IsLive;
    ViewerCount = connectedChatModel.LiveStatus.ViewerCount;
    HasAuthError = connectedChatModel.IsAuthError;
    IsProfilePlaceholder = connectedChatModel.IsProfilePlaceholder;
    _chatModel.ReceivedLiveStatus += OnLiveStatusReceived;
    _chatModel.ReceivedChatMessage += OnReceivedChatMessage;
    _chatModel.AuthError += OnAuthError;
    _chatModel.ForceLiveDemoModeChanged += OnForceLiveDemoModeChanged;
    _chatModel.UserInfoChanged += OnUserInfoChanged;
    // Hooks broadcast add and remove events and builds child view models for broadcasts the model
    // already holds.
    SubscribeBroadcasts(_chatModel);

    // A demo source that is already active on the model is pushed to the renderer right away
    // rather than waiting for a change event.
    if (connectedChatModel.ForceLiveDemoSourceId is {} pendingSourceId)
    {
      ApplyForceLiveDemoModeToRenderer(true, pendingSourceId);
    }
  }

  internal void SwitchModel(ConnectedChatModel newModel)
  {
    // Handlers come off before _chatModel is replaced; after reassignment the old model could no
    // longer be unhooked and would keep updating this instance.
    _chatModel.ReceivedLiveStatus -= OnLiveStatusReceived;
    _chatModel.ReceivedChatMessage -= OnReceivedChatMessage;
    _chatModel.AuthError -= OnAuthError;
    _chatModel.ForceLiveDemoModeChanged -= OnForceLiveDemoModeChanged;
    _chatModel.UserInfoChanged -= OnUserInfoChanged;
    UnsubscribeBroadcasts(_chatModel);
    // Children belong to the old model's broadcasts, so they are disposed and dropped;
    // SubscribeBroadcasts rebuilds them from the new model.
    ClearBroadcasts();

    _chatModel = newModel;
    _chatModel.ReceivedLiveStatus += OnLiveStatusReceived;
    _chatModel.ReceivedChatMessage += OnReceivedChatMessage;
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

    if (newModel.ForceLiveDemoSourceId is {} pendingSourceId)
    {
      ApplyForceLiveDemoModeToRenderer(true, pendingSourceId);
    }
  }

  private void SubscribeBroadcasts(ConnectedChatModel model)
  {
    // Single-broadcast models get no child view models; their visibility is sent per source in
    // OnIsEnabledChanged instead.
    if (!model.SupportsMultipleBroadcasts) return;
    model.BroadcastAdded += OnBroadcastAdded;
    model.BroadcastRemoved += OnBroadcastRemoved;

    foreach (LiveBroadcastModel broadcast in model.Broadcasts)
    {
      AddBroadcast(broadcast);
    }
  }

  private void UnsubscribeBroadcasts(ConnectedChatModel model)
  {
    if (!model.SupportsMultipleBroadcasts) return;
    model.BroadcastAdded -= OnBroadcastAdded;
    model.BroadcastRemoved -= OnBroadcastRemoved;
  }

  private void OnBroadcastAdded(object sender, LiveBroadcastModel broadcast)
  {
    _dispatcherQueueWrapper.TryEnqueue(() => AddBroadcast(broadcast));
  }

  private void OnBroadcastRemoved(object sender, LiveBroadcastModel broadcast)
  {
    _dispatcherQueueWrapper.TryEnqueue(() =>
    {
      // Walks backwards so RemoveAt does not shift entries still to be checked. Every entry that
      // references the removed model by identity is disposed and removed, not just the first.
      for (int i = Broadcasts.Count - 1; i >= 0; i--)
      {
        if (ReferenceEquals(Broadcasts[i].Broadcast, broadcast))
        {
          Broadcasts[i].Dispose();
          Broadcasts.RemoveAt(i);
        }
      }

      // Recomputed after the loop, so removing the last broadcast sets HasBroadcasts to false.
      HasBroadcasts = Broadcasts.Count > 0;
    });
  }

  private void AddBroadcast(LiveBroadcastModel broadcast)
  {
    // The child gets a closure over IsEnabled rather than its value, so its visibility check sees
    // this connection's flag as it is at that moment.
    var vm = new ChatBroadcastViewModel(
      broadcast,
      _prompterContentController,
      _dispatcherQueueWrapper,
      () => IsEnabled);
    Broadcasts.Add(vm);
    HasBroadcasts = Broadcasts.Count > 0;
  }

  private void ClearBroadcasts()
  {
    foreach (ChatBroadcastViewModel vm in Broadcasts)
    {
      vm.Dispose();
    }

    Broadcasts.Clear();
    HasBroadcasts = false;
  }

  /// <summary>
  /// Generated hook that runs after IsEnabled changes. With broadcasts, each child recomputes its
  /// own visibility; otherwise the whole source is shown or hidden, keyed by the model's Id.
  /// Enabling also starts a poll, and its task is not awaited.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S3060:\"is\" should not be used with sealed types")]
  partial void OnIsEnabledChanged(bool value)
  {
    if (SupportsBroadcasts)
    {
      foreach (ChatBroadcastViewModel bvm in Broadcasts)
      {
        bvm.OnGeneralEnabledChanged(value);
      }
    }
    else
    {
      _dispatcherQueueWrapper.EnqueueAsync(new Action(async () =>
        await _prompterContentController.SetValue<string, bool>(
          PrompterChatCommand.SourceVisible,
          ChatModel.Id.ToString(),
          value)),
        DispatcherQueuePriority.Normal);
    }

    if (value)
    {
      ChatModel.TriggerPollAsync();
    }
  }

  private void OnReceivedChatMessage(object sender, PrompterIncomingChatMessage e)
  {
    ReceivedChatMessage?.Invoke(this, e);
  }

  private void OnLiveStatusReceived(object sender, LiveStatus liveStatus)
  {
    // Property updates are queued, but ReceivedLiveStatus is raised directly afterwards on the
    // calling thread, so listeners can run before IsLive and ViewerCount change. Any received
    // status also clears HasAuthError.
    _dispatcherQueueWrapper.TryEnqueue(() =>
    {
      IsLive = liveStatus.IsLive;
      ViewerCount = liveStatus.ViewerCount;
      HasAuthError = false;
    });

    ReceivedLiveStatus?.Invoke(this, EventArgs.Empty);
  }

  private void OnAuthError(object sender, EventArgs e)
  {
    _dispatcherQueueWrapper.TryEnqueue(() =>
    {
      HasAuthError = true;
    });
  }

  private void OnUserInfoChanged(object sender, EventArgs e)
  {
    _dispatcherQueueWrapper.TryEnqueue(() =>
    {
      DisplayName = _chatModel.DisplayName;
      ProfileImageUrl = _chatModel.Thumbnail;
    });
  }

  private void OnForceLiveDemoModeChanged(object sender, (bool enabled, string sourceId) e)
  {
    ApplyForceLiveDemoModeToRenderer(e.enabled, e.sourceId);
  }

  /// <summary>
  /// Re-applies all sticky renderer-side state (like the force-live demo source) for this connection.
  /// </summary>
  internal void ReapplyRendererState()
  {
    // Only an active demo source is re-sent; with no source id nothing is queued, so a disabled
    // state is not pushed again.
    if (_chatModel.ForceLiveDemoSourceId is {} sourceId)
    {
      ApplyForceLiveDemoModeToRenderer(true, sourceId);
    }
  }

  private void ApplyForceLiveDemoModeToRenderer(bool enabled, string sourceId)
  {
    // Provider and broadcaster id are read now from the current model, before the renderer call is
    // queued.
    PrompterChatProvider provider = _chatModel.Platform.ToPrompterChatProvider();
    string broadcasterId = _chatModel.PlatformUserId;

    _dispatcherQueueWrapper.EnqueueAsync(async () =>
      await _prompterContentController.SetValue<PrompterChatProvider, string, bool, string>(
        PrompterChatCommand.SourceDemoGenerationEnabled,
        provider,
        sourceId,
        enabled,
        broadcasterId),
      DispatcherQueuePriority.Normal);
  }

  public void Dispose()
  {
    // Same teardown as SwitchModel. ClearBroadcasts also disposes each child, which removes their
    // Updated handlers from the broadcast models.
    ChatModel.ReceivedLiveStatus -= OnLiveStatusReceived;
    ChatModel.ReceivedChatMessage -= OnReceivedChatMessage;
    ChatModel.AuthError -= OnAuthError;
    ChatModel.ForceLiveDemoModeChanged -= OnForceLiveDemoModeChanged;
    ChatModel.UserInfoChanged -= OnUserInfoChanged;
    UnsubscribeBroadcasts(ChatModel);
    ClearBroadcasts();
  }
}
