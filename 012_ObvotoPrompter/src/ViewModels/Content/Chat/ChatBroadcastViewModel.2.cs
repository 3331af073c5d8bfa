/*
 * Mirrors one live broadcast of a chat connection for the UI and tells the prompter renderer
 * whether that broadcast's chat is shown. Title and viewer count are copied at construction and
 * again on each Updated event from the model, with the later updates queued through the
 * dispatcher. Visibility is recomputed from the parent's enabled callback and this broadcast's own
 * IsEnabled whenever either one changes. Dispose must be called to detach from the model's Updated
 * event.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

public partial class ChatBroadcastViewModel : ObservableObject, IDisposable
{
  private readonly PrompterContentController _prompterContentController;
  private readonly IDispatcherQueueWrapper _dispatcher;
  private readonly LiveBroadcastModel _broadcast;
  /// <summary>
  /// Callback into the owning connection, evaluated on each visibility check so the parent's
  /// current state is used rather than a snapshot.
  /// </summary>
  private readonly Func<bool> _isGeneralEnabled;

  internal LiveBroadcastModel Broadcast => _broadcast;

  [ObservableProperty] private string _title;
  [ObservableProperty] private bool _hasTitle;
  [ObservableProperty] private int _viewerCount;
  [ObservableProperty] private bool _isEnabled = true;
  [ObservableProperty] private bool _isToggleEnabled = true;

  internal ChatBroadcastViewModel(
    LiveBroadcastModel broadcast,
    PrompterContentController prompterContentController,
    IDispatcherQueueWrapper dispatcher,
    Func<bool> isGeneralEnabled)
  {
    _broadcast = broadcast;
    _prompterContentController = prompterContentController;
    _dispatcher = dispatcher;
    _isGeneralEnabled = isGeneralEnabled;

    SetTitle(broadcast.Title);
    ViewerCount = broadcast.ViewerCount;
    IsToggleEnabled = isGeneralEnabled();

    _broadcast.Updated += OnBroadcastUpdated;
    // Sends the initial visibility so the renderer matches the starting flags.
    ApplyVisibility();
  }

  internal void OnGeneralEnabledChanged(bool generalEnabled)
  {
    IsToggleEnabled = generalEnabled;
    ApplyVisibility();
  }

  private void OnBroadcastUpdated(object sender, EventArgs e)
  {
    _dispatcher.TryEnqueue(() =>
    {
      SetTitle(_broadcast.Title);
      ViewerCount = _broadcast.ViewerCount;
    });
  }

  private void SetTitle(string title)
  {
    // Whitespace-only titles count as absent: "  " gives HasTitle false while Title keeps "  ",
    // and null becomes an empty Title.
    HasTitle = !string.IsNullOrWhiteSpace(title);
    Title = title ?? string.Empty;
  }

  /// <summary>
  /// Generated hook that runs after IsEnabled changes; the broadcast's own switch feeds straight
  /// into the renderer visibility.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S3060:\"is\" should not be used with sealed types")]
  partial void OnIsEnabledChanged(bool value)
  {
    ApplyVisibility();
  }

  private void ApplyVisibility()
  {
    // Both flags must be true: with the parent disabled and IsEnabled true, false is sent, and the
    // same happens the other way round. The broadcast's Id string keys the source in the renderer
    // command.
    bool visible = _isGeneralEnabled() && IsEnabled;
    _dispatcher.EnqueueAsync(new Action(async () =>
      await _prompterContentController.SetValue<string, bool>(
        PrompterChatCommand.SourceVisible,
        _broadcast.Id.ToString(),
        visible)),
      Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
  }

  public void Dispose()
  {
    _broadcast.Updated -= OnBroadcastUpdated;
  }
}
