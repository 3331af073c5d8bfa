/*
 * Keeps a second prompter renderer, the mirror, in step with the primary renderer, and relays the
 * mirror's user actions back to the primary. The constructor subscribes to the primary
 * controller's events and builds a private mirror controller over a bridge, and Subscribe and
 * Unsubscribe can swap the real mirror host behind that bridge. Primary events are forwarded to
 * the mirror as commands, mostly through the dispatcher. When the mirror reports ready, or the
 * content mode changes, a full state resync runs under a one-slot semaphore. The target viewport
 * is taken from scroll notifications or from a primary-window size provider and announced through
 * TargetViewPortChanged; mirror actions are applied to the primary unless its paywall is up.
 */
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Extensions;
using Obvoto.Prompter.Rendering;
using Microsoft.UI.Dispatching;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Owns the mirror controller, the bridge and the semaphore, and holds handlers on the injected
/// primary controller, so Dispose must run to detach those handlers and release what it owns.
/// </summary>
public class PrompterMirrorViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// The one IPrompterHost given to the mirror controller at construction; the real host behind
    /// it can be replaced without recreating the mirror controller.
    /// </summary>
    private readonly PrompterHostBridge              _hostBridge;
    /// <summary>
    /// Created and owned here, and disposed in Dispose.
    /// </summary>
    private readonly PrompterContentController       _mirrorContentController;
    private          bool                            _isDisposed;
    private readonly ILogger                         _logger;
    /// <summary>
    /// The injected primary controller; it is not owned, so Dispose only removes this object's
    /// handlers from it.
    /// </summary>
    private readonly PrompterContentController       _targetContentController;
    private readonly IDispatcherQueueWrapper         _dispatcher;
    /// <summary>
    /// The host instance that was bridged when MirrorApiReady last fired; readiness counts only
    /// while that same instance is still bridged.
    /// </summary>
    private IPrompterHost?                           _readyMirrorHost;
    /// <summary>
    /// One-shot log flag, so each not-ready period logs a skipped command forward once;
    /// ResetNotReadyLogState clears it.
    /// </summary>
    private bool                                     _loggedCommandForwardSkipped;
    private bool                                     _loggedDemoMessageRelaySkipped;
    /// <summary>
    /// Returns the primary window size; while it is null, viewport seeding does nothing.
    /// </summary>
    private Func<(double Width, double Height)>?    _primaryViewportProvider;

    /// <summary>
    /// Carries no data; listeners read TargetViewPortWidth and TargetViewPortHeight, which are only
    /// announced once both are positive.
    /// </summary>
    public event EventHandler? TargetViewPortChanged;

    /// <summary>
    /// Zero means no size is known yet; both dimensions start at zero.
    /// </summary>
    public double TargetViewPortWidth { get; private set; }

    public double TargetViewPortHeight { get; private set; }

    /// <summary>
    /// Count of one, so a full-state push and an emote-set update never run against the mirror at
    /// the same time.
    /// </summary>
    private readonly SemaphoreSlim          _initialStatePushGate = new(1, 1);
    /// <summary>
    /// Cached so that a full push can restore the scroll position after it replaces the mirror's
    /// script content.
    /// </summary>
    private          PrompterMirrorScrollState _lastScriptScrollState = PrompterMirrorScrollState.Default;
    /// <summary>
    /// Cached in every mode; its AtBottom value is also compared with the next notification to
    /// detect a jump to the latest message.
    /// </summary>
    private          PrompterMirrorChatScrollState _lastChatScrollState = PrompterMirrorChatScrollState.Default;
    private          PrompterContentMode _currentContentMode = PrompterContentMode.Script;

    /// <summary>
    /// The primary's events are wired first; the mirror controller is then built over the bridge,
    /// and its ready and action events are wired to this object.
    /// </summary>
    public PrompterMirrorViewModel(
        PrompterContentController  contentController,
        IDispatcherQueueWrapper    dispatcher,
        ILoggerFactory             loggerFactory)
    {
        _targetContentController = contentController;
        _dispatcher = dispatcher;
        _logger = loggerFactory.CreateLogger<PrompterMirrorViewModel>();
        _hostBridge = new PrompterHostBridge();
        _targetContentController.CommandDispatching += OnCommandDispatching;
        _targetContentController.ScrollStateChanged += OnScrollStateChanged;
        _targetContentController.ChatScrollStateChanged += OnChatScrollStateChanged;
        _targetContentController.ChatMessageGenerated += OnChatMessageGenerated;
        _targetContentController.ChatFakeViewerCountsChanged += OnChatFakeViewerCountsChanged;
        _targetContentController.ChatEmoteSetChanged += OnChatEmoteSetChanged;
        _targetContentController.ScriptReady += OnTargetScriptReady;
        _targetContentController.CountDownStateReceived += OnCountDownStateReceived;
        _targetContentController.OverlayStateChanged += OnOverlayStateChanged;
        _mirrorContentController = new PrompterContentController(_hostBridge, loggerFactory.CreateLogger<PrompterContentController>());
        _mirrorContentController.MirrorApiReady += OnMirrorReady;
        _mirrorContentController.MirrorActionReceived += OnMirrorActionReceived;
    }

    /// <summary>
    /// True only when the bridge has a ready host and that host is the one that raised
    /// MirrorApiReady, so a freshly swapped host stays not-ready until it reports ready itself.
    /// </summary>
    private bool IsMirrorReady
        => _hostBridge.IsReady && ReferenceEquals(_readyMirrorHost, _hostBridge.Instance);

    /// <summary>
    /// Seeds the size right away, but because the size is not forced it only takes effect if no
    /// size has been measured yet.
    /// </summary>
    internal void SetPrimaryViewportProvider(Func<(double Width, double Height)>? provider)
    {
        _primaryViewportProvider = provider;
        TrySeedViewportFromPrimaryWindow("provider-attached");
    }

    /// <summary>
    /// Forces the provider's size over a measured one, still subject to the half-pixel change
    /// threshold in UpdateTargetViewport.
    /// </summary>
    internal void RefreshPrimaryViewport(string reason)
    {
        TrySeedViewportFromPrimaryWindow(reason, forceSize: true);
    }

    private void OnOverlayStateChanged(object? sender, OverlayStateNotification e)
    {
        // Queued on the dispatcher with no readiness check.
        _ = _dispatcher.EnqueueAsync(async () =>
        {
            await _mirrorContentController.SetValue(PrompterScriptCommand.OverlayState, e);
        });
    }

    private void OnCountDownStateReceived(object? sender, CountdownStateNotification e)
    {
        _ = _dispatcher.EnqueueAsync(async () =>
        {
            await _mirrorContentController.SetValue(PrompterScriptCommand.CountdownState, e);
        });
    }

    /// <summary>
    /// Forwards the primary's outgoing script text to the mirror only when the mirror is ready, and
    /// logs only the first skip of each not-ready period.
    /// </summary>
    private void OnCommandDispatching(object? sender, string e)
    {
        if (!IsMirrorReady)
        {
            if (!_loggedCommandForwardSkipped)
            {
                _loggedCommandForwardSkipped = true;
                _logger.LogTrace("Skipping mirror command forward; host not ready");
            }

            return;
        }

        // Runs the script directly when already on the dispatcher thread, and otherwise queues it
        // onto that thread.
        if (_dispatcher.HasThreadAccess)
        {
            _mirrorContentController.ExecuteScriptAsync(e);
        }
        else
        {
            _ = _dispatcher.TryEnqueue(async () =>
            {
                await _mirrorContentController.ExecuteScriptAsync(e);
            });
        }
    }

    /// <summary>
    /// Logs every time, but resyncs only in non-Chat modes with a ready mirror; Display mode does
    /// resync here, because only Chat is excluded.
    /// </summary>
    private void OnTargetScriptReady(object? sender, ScriptReadyNotification e)
    {
        _logger.LogInformation(
            "Primary script ready (words={WordCount}, lines={LineCount}, mirrorReady={MirrorReady}, contentMode={ContentMode})",
            e.WordCount,
            e.LineCount,
            IsMirrorReady,
            _currentContentMode);

        if (_currentContentMode == PrompterContentMode.Chat || !IsMirrorReady)
        {
            return;
        }

        _logger.LogDebug("Primary script ready, resyncing mirror state");
        PushScriptStateToMirrorAsync();
    }

    /// <summary>
    /// The mode is stored even for Display, so that later full pushes map it to Script; Display
    /// itself leaves the mirror showing its last surface.
    /// </summary>
    internal void NotifyContentModeChanged(PrompterContentMode newMode)
    {
        var previousMode = _currentContentMode;
        _currentContentMode = newMode;
        if (newMode == PrompterContentMode.Display)
        {
            _logger.LogDebug(
                "Content mode changed to Display (previous={Previous}); mirror keeps last script/chat surface",
                previousMode);
            return;
        }

        _logger.LogDebug(
            "Content mode changed to {ContentMode}; mirrorReady={MirrorReady}, viewport=({Width}x{Height})",
            newMode,
            IsMirrorReady,
            TargetViewPortWidth,
            TargetViewPortHeight);
        // Queued, so readiness is checked when the switch runs, not when the mode changes.
        _ = _dispatcher.TryEnqueue(async () =>
        {
            await SwitchMirrorContentModeAsync(newMode);
        });
    }

    /// <summary>
    /// Records the ready instance and clears the one-shot log flags, then seeds the viewport and
    /// starts a full push without awaiting it.
    /// </summary>
    private void OnMirrorReady(object? sender, EventArgs e)
    {
        _readyMirrorHost = _hostBridge.Instance;
        ResetNotReadyLogState();
        _logger.LogDebug(
            "Mirror ready, pushing initial state (contentMode={ContentMode}, viewport=({Width}x{Height}))",
            _currentContentMode,
            TargetViewPortWidth,
            TargetViewPortHeight);
        TrySeedViewportFromPrimaryWindow("mirror-ready");
        PushInitialStateToMirrorAsync();
    }

    /// <summary>
    /// The viewport is updated only when both CSS dimensions are positive; the scroll state is
    /// cached and sent in every mode, whatever the mirror's readiness.
    /// </summary>
    private void OnScrollStateChanged(object? sender, ScrollStateNotification notification)
    {
        if (notification.CssViewportWidth > 0 && notification.CssViewportHeight > 0)
        {
            UpdateTargetViewport(
                notification.CssViewportWidth,
                notification.CssViewportHeight,
                "scroll-state");
        }

        _lastScriptScrollState = new PrompterMirrorScrollState(
            notification.TranslateY,
            notification.SaidStart,
            notification.SaidEnd,
            notification.CurrentWord);
        _mirrorContentController.SetValue(MirrorCommand.ApplyScrollState, _lastScriptScrollState);
    }

    private void OnChatScrollStateChanged(object? sender, ChatScrollStateNotification notification)
    {
        // Captured before the cache is overwritten, so the at-bottom transition can be seen.
        var wasAtBottom = _lastChatScrollState.AtBottom;
        _lastChatScrollState = new PrompterMirrorChatScrollState(
            notification.ScrollFraction,
            notification.AtBottom,
            notification.SelectedMessageId);

        // The cache is already updated, so a later chat push still uses the newest position even
        // when nothing is sent now.
        if (_currentContentMode != PrompterContentMode.Chat)
        {
            return;
        }

        if (!IsMirrorReady)
        {
            return;
        }

        // Going from not at the bottom to at the bottom pushes the whole chat state; for example
        // false then true resyncs, while true then true only applies the scroll state.
        if (notification.AtBottom && !wasAtBottom)
        {
            _logger.LogDebug("Resyncing mirror chat from primary state (jumped-to-latest)");
            _ = _dispatcher.EnqueueAsync(PushChatStateToMirrorAsync);
            return;
        }

        _mirrorContentController.SetValue(MirrorCommand.ApplyChatScrollState, _lastChatScrollState);
    }

    /// <summary>
    /// Readiness is checked inside the queued work, so it reflects the state when the relay
    /// actually runs.
    /// </summary>
    private void OnChatMessageGenerated(object? sender, ChatMessageGeneratedNotification notification)
    {
        _ = _dispatcher.EnqueueAsync(async () =>
        {
            if (!IsMirrorReady)
            {
                if (!_loggedDemoMessageRelaySkipped)
                {
                    _loggedDemoMessageRelaySkipped = true;
                    _logger.LogTrace("Skipping demo chat message relay; mirror host not ready");
                }

                return;
            }

            await _mirrorContentController.SetValue(PrompterChatCommand.AddMessage, notification.Message);
        });
    }

    /// <summary>
    /// Queued with no readiness check, like the countdown and overlay forwards.
    /// </summary>
    private void OnChatFakeViewerCountsChanged(object? sender, ChatFakeViewerCountsNotification notification)
    {
        _ = _dispatcher.EnqueueAsync(async () =>
        {
            await _mirrorContentController.SetValue(MirrorCommand.ApplyChatFakeViewerCounts, notification.Counts);
        });
    }

    private void OnChatEmoteSetChanged(object? sender, ChatEmoteSetChangedNotification notification)
    {
        // Checks disposal and readiness before it waits on the gate, so an update queued before
        // Dispose does nothing afterwards.
        _ = _dispatcher.EnqueueAsync(async () =>
        {
            if (_isDisposed || !IsMirrorReady)
            {
                return;
            }

            await _initialStatePushGate.WaitAsync();
            try
            {
                await _mirrorContentController.SetValue(MirrorCommand.ApplyChatEmoteSet, notification.Set);
            }
            finally
            {
                _initialStatePushGate.Release();
            }
        });
    }

    /// <summary>
    /// The full resync runs under the gate: it seeds the viewport, sets the mode, then sends the
    /// accent colour, the mode's state, the shared strings and the paywall state; any exception is
    /// logged, and the gate is always released.
    /// </summary>
    private async Task PushInitialStateToMirrorAsync()
    {
        await _initialStatePushGate.WaitAsync();
        try
        {
            TrySeedViewportFromPrimaryWindow("initial-state");

            // Only Chat maps to chat mode; both Script and Display map to Script.
            var mode = _currentContentMode == PrompterContentMode.Chat
                ? PrompterMode.Chat
                : PrompterMode.Script;

            _logger.LogInformation(
                "Pushing initial mirror state (mode={Mode}, viewport=({Width}x{Height}))",
                mode,
                TargetViewPortWidth,
                TargetViewPortHeight);

            _mirrorContentController.SetContentMode(mode);

            await PushAccentColorToMirrorAsync();

            if (_currentContentMode == PrompterContentMode.Chat)
            {
                await PushChatStateToMirrorAsync();
            }
            else
            {
                await PushScriptStateToMirrorAsync();
            }

            // Shared strings are sent only when the primary holds any.
            if (_targetContentController.SharedStrings is { } sharedStrings)
            {
                await _mirrorContentController.SetSharedStringsAsync(sharedStrings);
            }

            // Paywall state is pushed only while the paywall is up; a lowered paywall sends
            // nothing here.
            if (_targetContentController.IsPaywallUp)
            {
                await _mirrorContentController.SetPaywallStateAsync(_targetContentController.PaywallState);
            }

            _logger.LogDebug("Mirror renderer initialized with current primary state");
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to push initial state to mirror renderer");
        }
        finally
        {
            _initialStatePushGate.Release();
        }
    }

    private async Task PushAccentColorToMirrorAsync()
    {
        // If the primary reports no accent colour, the mirror keeps whatever accent it already
        // has.
        var accent = await _targetContentController.GetValue<string>(PrompterCommand.AccentColor);
        if (!accent.HasValue)
        {
            return;
        }

        await _mirrorContentController.SetValue(PrompterCommand.AccentColor, accent.Value!);
    }

    /// <summary>
    /// If the primary has no script state, it logs and stops before any viewport notice or scroll
    /// replay; otherwise the state goes first, then the cached scroll position, so the scroll
    /// applies to the new content.
    /// </summary>
    private async Task PushScriptStateToMirrorAsync()
    {
        TrySeedViewportFromPrimaryWindow("script-state");
        var scriptState = await _targetContentController.GetValue<PrompterScriptState>(PrompterScriptCommand.State);
        if (!scriptState.HasValue)
        {
            _logger.LogWarning(
                "Primary script state unavailable while pushing to mirror (viewport=({Width}x{Height}))",
                TargetViewPortWidth,
                TargetViewPortHeight);
            return;
        }

        // Tells listeners the known size before the mirror receives the new content.
        NotifyViewportChangedIfKnown();

        _logger.LogDebug(
            "Pushing script state to mirror (viewport=({Width}x{Height}), scrollY={ScrollY}, word={Word})",
            TargetViewPortWidth,
            TargetViewPortHeight,
            _lastScriptScrollState.TranslateY,
            _lastScriptScrollState.CurrentWord);
        await _mirrorContentController.SetValue(PrompterScriptCommand.State, scriptState.Value!);
        await _mirrorContentController.SetValue(MirrorCommand.ApplyScrollState, _lastScriptScrollState);

        // The overlay state is optional; when it is missing, the script and scroll already sent
        // remain in place.
        var overlayState = await _targetContentController.GetValue<PrompterOverlayState>(PrompterScriptCommand.OverlayState);
        if (!overlayState.HasValue)
        {
            _logger.LogDebug("Primary overlay state unavailable while pushing script state to mirror");
            return;
        }

        await _mirrorContentController.SetValue(PrompterScriptCommand.OverlayState, overlayState.Value!);
    }

    /// <summary>
    /// The chat state is passed through raw, without a typed round trip, and is followed by the
    /// cached chat scroll state.
    /// </summary>
    private async Task PushChatStateToMirrorAsync()
    {
        TrySeedViewportFromPrimaryWindow("chat-state");
        var chatState = await _targetContentController.GetRawValue(PrompterChatCommand.State);
        if (chatState is null)
        {
            _logger.LogWarning("Primary chat state unavailable while pushing to mirror");
            return;
        }

        NotifyViewportChangedIfKnown();
        await _mirrorContentController.SetRawValue(PrompterChatCommand.State, chatState);
        await _mirrorContentController.SetValue(MirrorCommand.ApplyChatScrollState, _lastChatScrollState);
    }

    /// <summary>
    /// Display is filtered here as well as by the caller; a skip while not ready costs nothing,
    /// since the later ready event pushes the full state for the stored mode.
    /// </summary>
    private async Task SwitchMirrorContentModeAsync(PrompterContentMode newMode)
    {
        if (newMode == PrompterContentMode.Display)
        {
            return;
        }

        if (!IsMirrorReady)
        {
            _logger.LogDebug("Skipping mirror content-mode switch to {ContentMode}; host not ready", newMode);
            return;
        }

        _logger.LogInformation(
            "Switching mirror content mode to {ContentMode} with full state resync",
            newMode);
        await PushInitialStateToMirrorAsync();
    }

    /// <summary>
    /// Keeps the current size when there is no provider, when the provider reports a non-positive
    /// size, or when a size is already measured and not forced; forceNotify re-announces the known
    /// size on each of those exits. For example, with 800x600 measured and the provider at
    /// 1024x768, a plain call keeps 800x600, while RefreshPrimaryViewport takes 1024x768.
    /// </summary>
    private void TrySeedViewportFromPrimaryWindow(
        string reason,
        bool forceSize = false,
        bool forceNotify = false)
    {
        if (_primaryViewportProvider == null)
        {
            return;
        }

        try
        {
            var (width, height) = _primaryViewportProvider();
            if (width <= 0 || height <= 0)
            {
                _logger.LogDebug(
                    "Primary viewport provider returned empty size during {Reason}",
                    reason);
                if (forceNotify)
                {
                    NotifyViewportChangedIfKnown();
                }

                return;
            }

            var hasMeasuredViewport = TargetViewPortWidth > 0 && TargetViewPortHeight > 0;
            if (!forceSize && hasMeasuredViewport)
            {
                if (forceNotify)
                {
                    NotifyViewportChangedIfKnown();
                }

                return;
            }

            UpdateTargetViewport(width, height, reason, forceNotify);
        }
        catch (Exception ex)
        {
            _logger.LogDebug(
                ex,
                "Failed to seed mirror viewport from primary window during {Reason}",
                reason);
            if (forceNotify)
            {
                NotifyViewportChangedIfKnown();
            }
        }
    }

    /// <summary>
    /// A dimension counts as changed only when it moves by more than half a unit; for example, 800
    /// to 800.3 is ignored, while 800 to 801 updates both stored values and raises the event once.
    /// </summary>
    private void UpdateTargetViewport(double width, double height, string reason, bool forceNotify = false)
    {
        var widthChanged = Math.Abs(TargetViewPortWidth - width) > 0.5;
        var heightChanged = Math.Abs(TargetViewPortHeight - height) > 0.5;
        if (!widthChanged && !heightChanged)
        {
            // With no change, the event fires only when forceNotify is set, and only if the size
            // is known.
            if (forceNotify)
            {
                NotifyViewportChangedIfKnown();
            }

            return;
        }

        TargetViewPortWidth = width;
        TargetViewPortHeight = height;
        _logger.LogDebug(
            "Mirror target viewport updated ({Reason}): {Width}x{Height}",
            reason,
            TargetViewPortWidth,
            TargetViewPortHeight);
        TargetViewPortChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Suppresses the event until both dimensions are positive, so listeners never see an unknown
    /// size.
    /// </summary>
    private void NotifyViewportChangedIfKnown()
    {
        if (TargetViewPortWidth <= 0 || TargetViewPortHeight <= 0)
        {
            return;
        }

        TargetViewPortChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Mirror actions are handled on the dispatcher thread.
    /// </summary>
    private void OnMirrorActionReceived(object? sender, MirrorActionNotification e)
    {
        _ = _dispatcher.TryEnqueue(async () =>
        {
            await HandleMirrorMessage(e);
        });
    }

    /// <summary>
    /// Converts the action and drops everything while the primary's paywall is up, then
    /// deserializes the value into the type matching the action; unlisted actions fall through the
    /// switch and are ignored.
    /// </summary>
    public async Task HandleMirrorMessage(MirrorActionNotification envelope)
    {
        var action = envelope.Action.Convert();

        if (_targetContentController.IsPaywallUp)
        {
            _logger.LogTrace("Ignoring mirror action {Action}; the prompter is locked", action);
            return;
        }

        // Skip the continuous chat-scroll action here so we do not
        // flood the log stream.
        if (action != MirrorAction.MirrorChatScrollTo)
        {
            _logger.LogTrace("Relaying mirror action {Action} to the primary renderer", action);
        }

        switch (action)
        {
            case MirrorAction.MirrorScroll:
                var actionData = JsonSerializer.Deserialize<MirrorScrollAction>(envelope.Value);
                await HandleScrollAsync(actionData);
                break;

            case MirrorAction.MirrorSeekToWord:
                var seek = JsonSerializer.Deserialize<MirrorSeekToWordAction>(envelope.Value);
                await HandleSeekToWordAsync(seek);
                break;

            case MirrorAction.MirrorChatScrollTo:
                var chat = JsonSerializer.Deserialize<MirrorChatScrollToAction>(envelope.Value);
                await HandleChatScrollToAsync(chat);
                break;

            case MirrorAction.MirrorChatMessageClick:
                var chatClick = JsonSerializer.Deserialize<MirrorChatMessageClickAction>(envelope.Value);
                await HandleChatMessageClickAsync(chatClick);
                break;
        }
    }

    /// <summary>
    /// A null payload is ignored; otherwise the word index is sent to the primary as a seek.
    /// </summary>
    private async Task HandleSeekToWordAsync(MirrorSeekToWordAction? seek)
    {
        if (seek is null)
        {
            return;
        }

        await _targetContentController.SetValue(PrompterScriptCommand.SeekToWord, seek.WordIndex);
    }

    /// <summary>
    /// A null payload is ignored; otherwise the position is sent to the primary as a scroll
    /// fraction.
    /// </summary>
    private async Task HandleChatScrollToAsync(MirrorChatScrollToAction? chat)
    {
        if (chat is null)
        {
            return;
        }

        await _targetContentController.SetValue(PrompterChatCommand.ScrollToFraction, chat.Position);
    }

    /// <summary>
    /// A null payload is ignored; otherwise the line count is sent to the primary as a relative
    /// scroll.
    /// </summary>
    private async Task HandleScrollAsync(MirrorScrollAction? scroll)
    {
        if (scroll is null)
        {
            return;
        }

        await _targetContentController.SetValue(PrompterScriptCommand.ScrollByLines, scroll.Lines);
    }

    /// <summary>
    /// A null payload is ignored; otherwise the message id is sent to the primary as a selection.
    /// </summary>
    private async Task HandleChatMessageClickAsync(MirrorChatMessageClickAction? click)
    {
        if (click is null)
        {
            return;
        }

        await _targetContentController.SetValue(PrompterChatCommand.SelectMessage, click.MessageId);
    }

    /// <summary>
    /// Idempotent through the flag; it detaches from both controllers, then disposes the mirror
    /// controller, the bridge and the gate.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;

        _targetContentController.CommandDispatching -= OnCommandDispatching;
        _targetContentController.ScrollStateChanged -= OnScrollStateChanged;
        _targetContentController.ChatScrollStateChanged -= OnChatScrollStateChanged;
        _targetContentController.ChatMessageGenerated -= OnChatMessageGenerated;
        _targetContentController.ChatFakeViewerCountsChanged -= OnChatFakeViewerCountsChanged;
        _targetContentController.ChatEmoteSetChanged -= OnChatEmoteSetChanged;
        _targetContentController.ScriptReady -= OnTargetScriptReady;
        _targetContentController.CountDownStateReceived -= OnCountDownStateReceived;
        _targetContentController.OverlayStateChanged -= OnOverlayStateChanged;
        _mirrorContentController.MirrorActionReceived -= OnMirrorActionReceived;
        _mirrorContentController.MirrorApiReady -= OnMirrorReady;
        _mirrorContentController.Dispose();
        _hostBridge.Dispose();
        _initialStatePushGate.Dispose();
    }

    /// <summary>
    /// Clears the log flags and swaps the bridged host, then re-announces the known size; it pushes
    /// state at once only if this same instance was already marked ready, and otherwise waits for
    /// MirrorApiReady.
    /// </summary>
    internal void Subscribe(IPrompterHost mirrorHost)
    {
        _logger.LogDebug(
            "Subscribing mirror host {HostHash} (ready={IsReady}, contentMode={ContentMode}, viewport=({Width}x{Height}))",
            mirrorHost.GetHashCode(),
            mirrorHost.IsReady,
            _currentContentMode,
            TargetViewPortWidth,
            TargetViewPortHeight);
        ResetNotReadyLogState();
        _hostBridge.Instance = mirrorHost;
        TrySeedViewportFromPrimaryWindow("subscribe", forceNotify: true);

        if (IsMirrorReady)
        {
            _logger.LogDebug("Mirror renderer already up on subscribe, pushing current state");
            PushInitialStateToMirrorAsync();
        }
    }

    internal void Unsubscribe(IPrompterHost mirrorHost)
    {
        // A late unsubscribe from a host that was already replaced leaves the current host
        // attached.
        if (!ReferenceEquals(_hostBridge.Instance, mirrorHost))
        {
            _logger.LogDebug(
                "Ignoring unsubscribe from stale mirror host {HostHash}",
                mirrorHost.GetHashCode());
            return;
        }

        _logger.LogDebug("Unsubscribing mirror host {HostHash}", mirrorHost.GetHashCode());
        // With no host bridged, IsMirrorReady is false even though the last ready instance is
        // still recorded.
        _hostBridge.Instance = null;
        ResetNotReadyLogState();
    }

    private void ResetNotReadyLogState()
    {
        _loggedCommandForwardSkipped = false;
        _loggedDemoMessageRelaySkipped = false;
    }

    /// <summary>
    /// Presents whichever host is current as one stable host: it re-raises that host's web messages
    /// with itself as the sender, and reports not ready when no host is set.
    /// </summary>
    private sealed class PrompterHostBridge : IPrompterHost, IDisposable
    {
        private IPrompterHost? _instance;

        internal IPrompterHost? Instance
        {
            get => _instance;
            // The old host is detached before the new one is attached, so at most one host feeds
            // WebViewMessageReceived.
            set
            {
                if (_instance is not null)
                {
                    _instance.WebViewMessageReceived -= OnWebMessageReceived;
                }

                _instance = value;
                if (_instance is not null)
                {
                    _instance.WebViewMessageReceived += OnWebMessageReceived;
                }
            }
        }

        private void OnWebMessageReceived(object? sender, JsonElement e)
        {
            WebViewMessageReceived?.Invoke(this, e);
        }

        public event EventHandler<JsonElement>? WebViewMessageReceived;

        public bool IsReady => Instance?.IsReady ?? false;

        /// <summary>
        /// Only detaches the message handler; the host reference itself is kept.
        /// </summary>
        public void Dispose()
        {
            if (Instance is null)
            {
                return;
            }

            Instance.WebViewMessageReceived -= OnWebMessageReceived;
        }

        public async Task<string> ExecuteScriptAsync(string javascript)
        {
            // With no host, it returns a completed task holding an empty string instead of running
            // anything.
            return await (Instance?.ExecuteScriptAsync(javascript) ?? Task.FromResult(string.Empty));
        }
    }
}
