/*
 * Keeps a second content controller in step with a primary one so an operator window can show the
 * same script or chat content. The second controller talks to a swappable host bridge. Commands,
 * scroll, countdown and overlay events from the primary controller are forwarded to the mirror.
 * The latest script and chat scroll positions are cached so they can be replayed when the mirror
 * becomes ready or the content mode switches. When interaction is enabled, actions coming back
 * from the mirror window are deserialized and applied to the primary controller. Until a host is
 * attached through Subscribe, the bridge answers script calls with an empty string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Extensions;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Base view-model for the operator mirror window. Creates a dedicated
/// <see cref="PrompterContentController"/> instance that mirrors the primary
/// controller's content.
/// </summary>
public partial class BaseOperatorModeViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Last CSS viewport size reported by the primary renderer; it stays 0 until a notification
    /// with both dimensions positive arrives.
    /// </summary>
    public double TargetViewPortWidth { get; private set; }
    public double TargetViewPortHeight { get; private set; }

    /// <summary>
    /// Raised when the primary viewport changes by more than half a pixel. It is raised again
    /// whenever full state is pushed to the mirror while a viewport size is known, so listeners can
    /// size the mirror to match.
    /// </summary>
    public event EventHandler? TargetViewPortChanged;

    /// <summary>
    /// Supplied by the caller and only observed and written to here. It is never disposed by this
    /// class.
    /// </summary>
    private readonly PrompterContentController _targetContentController;
    /// <summary>
    /// Created and owned here, and disposed in Dispose. It reaches a window only through
    /// _hostBridge, so hosts can come and go without recreating it.
    /// </summary>
    private readonly PrompterContentController _mirrorContentController;
    private readonly IDispatcherQueueWrapper   _dispatcher;
    private readonly ISettingsService          _settingsService;
    private readonly string                    _serialNumber;
    private readonly PrompterHostBridge        _hostBridge;
    private readonly ILogger                   _logger;
    /// <summary>
    /// Lets Dispose run its unsubscribe and dispose steps once only.
    /// </summary>
    private bool                               _isDisposed;

    /// <summary>
    /// The generated setter calls OnIsMirrorInteractionEnabledChanged, which persists each change.
    /// </summary>
    [ObservableProperty]
    private bool _isMirrorInteractionEnabled;

    // Cached mirror state — re-applied after SetContentMode().
    private PrompterMirrorScrollState   _lastScriptScrollState = PrompterMirrorScrollStateExtension.Default;
    /// <summary>
    /// Both caches start at their Default values until the first matching scroll notification
    /// replaces them.
    /// </summary>
    private PrompterMirrorChatScrollState _lastChatScrollState  = PrompterMirrorChatScrollStateExtension.Default;
    /// <summary>
    /// Holds the enum's default until NotifyContentModeChanged stores a mode other than Undefined.
    /// The push and switch methods treat every mode except Chat as script.
    /// </summary>
    private PrompterContentMode          _currentContentMode;

    public BaseOperatorModeViewModel(
        PrompterContentController contentController,
        IDispatcherQueueWrapper dispatcher,
        ILoggerFactory loggerFactory,
        ISettingsService settingsService,
        string serialNumber)
    {
        _targetContentController = contentController;
        _dispatcher      = dispatcher;
        _settingsService = settingsService;
        _serialNumber    = serialNumber;
        _logger          = loggerFactory.CreateLogger<BaseOperatorModeViewModel>();
        _hostBridge      = new PrompterHostBridge();

        // If the stored value is true, the generated setter sees a change from false, and the
        // change hook writes the same value back to settings.
        IsMirrorInteractionEnabled = settingsService.Get<bool>(Settings.IsMirrorInteractionEnabled.WithScope(serialNumber));

        // Subscribe to primary controller state changes — needed to track scroll
        // position even when the mirror window is closed.
        _targetContentController.CommandExecuted             += OnCommandExecuted;
        _targetContentController.ScrollStateChanged          += OnScrollStateChanged;
        _targetContentController.ChatScrollStateChanged      += OnChatScrollStateChanged;
        _targetContentController.ScriptReady                 += OnTargetScriptReady;
        _targetContentController.CountDownStateReceived      += OnCountDownStateReceived;
        _targetContentController.OverlayStateChanged         += OnOverlayStateChanged;

        _mirrorContentController = new PrompterContentController(_hostBridge, loggerFactory.CreateLogger<PrompterContentController>());
        _mirrorContentController.MirrorApiReady         += OnMirrorReady;
        _mirrorContentController.MirrorActionReceived   += OnMirrorActionReceived;
    }

    private void OnOverlayStateChanged(object? sender, OverlayStateNotification e)
    {
        // The update is queued on the dispatcher and the returned task is not awaited, so the
        // event handler returns at once.
        _dispatcher.EnqueueAsync(async () =>
        {
            await _mirrorContentController.SetValue(PrompterScriptCommand.OverlayState, e);
        });
    }

    private void OnCountDownStateReceived(object? sender, CountdownStateNotification e)
    {
        _dispatcher.EnqueueAsync(async () =>
        {
            await _mirrorContentController.SetValue(PrompterScriptCommand.CountdownState, e);
        });
    }

    private void OnCommandExecuted(object? sender, string e)
    {
        // Already on the dispatcher thread, the script runs on the mirror directly without
        // awaiting. From another thread it is queued instead.
        if (_dispatcher.HasThreadAccess)
            _mirrorContentController.ExecuteScriptAsync(e);
        else
            _dispatcher.TryEnqueue(async () => await _mirrorContentController.ExecuteScriptAsync(e));
    }

    private void OnTargetScriptReady(object? sender, ScriptReadyNotification e)
    {
        // A resync happens only in script mode with a ready host attached. Otherwise state reaches
        // the mirror later through OnMirrorReady or Subscribe.
        if (_currentContentMode != PrompterContentMode.Script || !_hostBridge.IsReady) return;

        _logger.LogDebug("Primary script ready, resyncing mirror state");
        PushScriptStateToMirrorAsync();
    }

    internal void NotifyContentModeChanged(PrompterContentMode newMode)
    {
        // Undefined is ignored, so both the stored mode and the mirror layout keep their last real
        // value.
        if (newMode == PrompterContentMode.Undefined) return;
        _currentContentMode = newMode;
        // The mode is stored before the queued switch runs, so scroll handlers firing in between
        // already filter by the new mode.
        _dispatcher.TryEnqueue(async () => await SwitchMirrorContentModeAsync(newMode));
    }

    private void OnMirrorReady(object? sender, EventArgs e)
    {
        _logger.LogDebug("Mirror ready, pushing initial state");
        // Fire-and-forget is acceptable here because PushInitialStateToMirrorAsync catches and
        // logs its own exceptions.
        _ = PushInitialStateToMirrorAsync();
    }

    private void OnScrollStateChanged(object? sender, ScrollStateNotification notification)
    {
        // Only positive sizes count, and changes of 0.5 or less are ignored. Example: stored 800,
        // new 800.4 gives no event; new 801 updates the width and raises TargetViewPortChanged.
        if (notification.CssViewportWidth > 0 && notification.CssViewportHeight > 0)
        {
            if (Math.Abs(TargetViewPortWidth  - notification.CssViewportWidth)  > 0.5 ||
                Math.Abs(TargetViewPortHeight - notification.CssViewportHeight) > 0.5)
            {
                TargetViewPortWidth  = notification.CssViewportWidth;
                TargetViewPortHeight = notification.CssViewportHeight;
                TargetViewPortChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // Cached regardless of mode, so a later switch to script or a mirror reconnect replays the
        // newest position.
        _lastScriptScrollState = new PrompterMirrorScrollState(
            notification.TranslateY,
            notification.SaidStart,
            notification.SaidEnd,
            notification.CurrentWord);

        // Sent straight to the mirror without the dispatcher and without awaiting. With no host
        // attached, the bridge just returns an empty string.
        _mirrorContentController.SetValue(MirrorCommand.ApplyScrollState, _lastScriptScrollState);
    }

    private void OnChatScrollStateChanged(object? sender, ChatScrollStateNotification notification)
    {
        // Cached even in script mode, but forwarded only while chat is the current mode.
        _lastChatScrollState = new PrompterMirrorChatScrollState(notification.ScrollFraction, notification.AtBottom);

        if (_currentContentMode != PrompterContentMode.Chat) return;
        _mirrorContentController.SetValue(MirrorCommand.ApplyChatScrollState, _lastChatScrollState);
    }

    private async Task PushInitialStateToMirrorAsync()
    {
        try
        {
            // The mode is set first so the mirror has the right layout before content arrives. Any
            // mode other than Chat, including the default, maps to Script.
            var mirrorMode = _currentContentMode == PrompterContentMode.Chat
                ? PrompterMode.Chat
                : PrompterMode.Script;
            _mirrorContentController.SetContentMode(mirrorMode);

            if (_currentContentMode == PrompterContentMode.Chat)
            {
                await PushChatStateToMirrorAsync();
            }
            else
            {
                await PushScriptStateToMirrorAsync();
            }

            _logger.LogDebug("Mirror renderer initialized with current primary state");
        }
        catch (Exception ex)
        {
            // Failures from reading primary state or writing mirror state stop here as a warning
            // instead of reaching the fire-and-forget callers.
            _logger.LogWarning(ex, "Failed to push initial state to mirror renderer");
        }
    }

    private async Task PushScriptStateToMirrorAsync()
    {
        // If the primary returns no script state, nothing is pushed at all, including scroll and
        // overlay.
        var state = await _targetContentController.GetValue<PrompterScriptState>(PrompterScriptCommand.State);
        if (!state.HasValue) return;

        if (TargetViewPortWidth > 0 && TargetViewPortHeight > 0)
        {
            // Re-raised so listeners size the mirror to the primary viewport before content is
            // loaded into it.
            TargetViewPortChanged?.Invoke(this, EventArgs.Empty);
        }

        // Content goes first and the cached scroll position second, so the position applies to the
        // newly loaded script.
        await _mirrorContentController.SetValue(PrompterScriptCommand.State, state.Value);
        await _mirrorContentController.SetValue(MirrorCommand.ApplyScrollState, _lastScriptScrollState);

        var overlayState = await _targetContentController.GetValue<PrompterOverlayState>(PrompterScriptCommand.OverlayState);
        // A missing overlay state ends the push after the scroll position has been applied.
        if (!overlayState.HasValue) return;
        await _mirrorContentController.SetValue(PrompterScriptCommand.OverlayState, overlayState.Value);
    }

    private async Task PushChatStateToMirrorAsync()
    {
        var state = await _targetContentController.GetValue<PrompterChatState>(PrompterChatCommand.State);
        if (!state.HasValue) return;

        if (TargetViewPortWidth > 0 && TargetViewPortHeight > 0)
        {
            TargetViewPortChanged?.Invoke(this, EventArgs.Empty);
        }

        // The chat state is sent only when its value is non-null, while the cached chat scroll
        // position is applied either way.
        if (state is { Value: not null })
        {
            await _mirrorContentController.SetValue(PrompterChatCommand.State, state.Value);
        }
        await _mirrorContentController.SetValue(MirrorCommand.ApplyChatScrollState, _lastChatScrollState);
    }

    /// <summary>
    /// Only the layout mode and the cached scroll position are sent. Content is not re-read from
    /// the primary here.
    /// </summary>
    private async Task SwitchMirrorContentModeAsync(PrompterContentMode newMode)
    {
        if (newMode == PrompterContentMode.Undefined) return;

        var mirrorMode = newMode == PrompterContentMode.Chat
            ? PrompterMode.Chat
            : PrompterMode.Script;
        _mirrorContentController.SetContentMode(mirrorMode);

        if (newMode == PrompterContentMode.Chat)
            await _mirrorContentController.SetValue(MirrorCommand.ApplyChatScrollState, _lastChatScrollState);
        else
            await _mirrorContentController.SetValue(MirrorCommand.ApplyScrollState, _lastScriptScrollState);
    }

    private void OnMirrorActionReceived(object? sender, MirrorActionNotification e)
    {
        // While interaction is off, mirror actions are dropped before anything is queued.
        if (!IsMirrorInteractionEnabled) return;
        _dispatcher.TryEnqueue(async () => await HandleMirrorMessage(e));
    }

    public async Task HandleMirrorMessage(MirrorActionNotification envelope)
    {
        // Action names that map to none of the three cases are ignored. Each payload is
        // deserialized into its action type, and each handler drops a null result.
        switch (envelope.Action.Convert())
        {
            case MirrorAction.MirrorScroll:
                var scroll = JsonSerializer.Deserialize<MirrorScrollAction>(envelope.Value);
                await HandleScrollAsync(scroll);
                break;

            case MirrorAction.MirrorSeekToWord:
                var seek = JsonSerializer.Deserialize<MirrorSeekToWordAction>(envelope.Value);
                await HandleSeekToWordAsync(seek);
                break;

            case MirrorAction.MirrorChatScrollTo:
                var chat = JsonSerializer.Deserialize<MirrorChatScrollToAction>(envelope.Value);
                await HandleChatScrollToAsync(chat);
                break;
        }
    }

    private async Task HandleSeekToWordAsync(MirrorSeekToWordAction? seek)
    {
        if (seek is null) return;
        // The word index chosen in the mirror becomes a seek on the primary controller.
        await _targetContentController.SetValue(PrompterScriptCommand.SeekToWord, seek.WordIndex);
    }

    private async Task HandleChatScrollToAsync(MirrorChatScrollToAction? chat)
    {
        if (chat is null) return;
        // The mirror's chat position is passed on as the primary's scroll fraction.
        await _targetContentController.SetValue(PrompterChatCommand.ScrollToFraction, chat.Position);
    }

    private async Task HandleScrollAsync(MirrorScrollAction? scroll)
    {
        if (scroll is null) return;
        // Line scrolling in the mirror is replayed as a ScrollByLines command on the primary.
        await _targetContentController.SetValue(PrompterScriptCommand.ScrollByLines, scroll.Lines);
    }

    public void Dispose()
    {
        if (_isDisposed) return;
        _isDisposed = true;

        // Every handler attached in the constructor is detached, so the caller's primary
        // controller no longer keeps this instance alive.
        _targetContentController.CommandExecuted        -= OnCommandExecuted;
        _targetContentController.ScrollStateChanged     -= OnScrollStateChanged;
        _targetContentController.ChatScrollStateChanged -= OnChatScrollStateChanged;
        _targetContentController.ScriptReady            -= OnTargetScriptReady;
        _targetContentController.CountDownStateReceived -= OnCountDownStateReceived;
        _targetContentController.OverlayStateChanged    -= OnOverlayStateChanged;

        _mirrorContentController.MirrorActionReceived   -= OnMirrorActionReceived;
        _mirrorContentController.MirrorApiReady         -= OnMirrorReady;
        // Only the mirror controller and the bridge are disposed, because they are the only ones
        // created here.
        _mirrorContentController.Dispose();
        _hostBridge.Dispose();
    }

    internal void Subscribe(IPrompterHost operatorModeControl)
    {
        _logger.LogDebug("Subscribing operator mirror host {HostHash}", operatorModeControl.GetHashCode());
        // The bridge setter moves its message subscription from any previous host onto this one.
        _hostBridge.Instance = operatorModeControl;

        // Host may already be initialized, so push the current state now.
        if (operatorModeControl.IsReady)
        {
            _logger.LogDebug("Mirror host already ready on subscribe, pushing current state");
            // Covers a host that finished loading before it subscribed, which would otherwise miss
            // the initial push from OnMirrorReady.
            _ = PushInitialStateToMirrorAsync();
        }
    }

    internal void Unsubscribe(IPrompterHost operatorModeControl)
    {
        // An old window closing after a new one subscribed must not detach the new host, so only
        // the currently bridged instance is cleared.
        if (!ReferenceEquals(_hostBridge.Instance, operatorModeControl))
        {
            _logger.LogDebug("Ignoring unsubscribe from stale operator mirror host {HostHash}", operatorModeControl.GetHashCode());
            return;
        }

        _logger.LogDebug("Unsubscribing operator mirror host {HostHash}", operatorModeControl.GetHashCode());
        // Null the bridge rather than disposing the mirror controller, so a host
        // subscribed later can reuse it.
        _hostBridge.Instance = null;
    }

    partial void OnIsMirrorInteractionEnabledChanged(bool value)
    {
        // The key is scoped by serial number, so each device keeps its own interaction setting.
        _settingsService.Set<bool>(Settings.IsMirrorInteractionEnabled.WithScope(_serialNumber), value);
    }

    /// <summary>
    /// Gives the mirror controller one stable host object while real windows are attached and
    /// detached behind it.
    /// </summary>
    private sealed class PrompterHostBridge : IPrompterHost, IDisposable
    {
        private IPrompterHost? _instance;

        internal IPrompterHost? Instance
        {
            get => _instance;
            set
            {
                // The old host is unhooked before the new one is hooked. Assigning the same
                // instance again therefore leaves exactly one subscription.
                if (_instance is not null)
                    _instance.WebViewMessageReceived -= OnWebMessageReceived;

                _instance = value;

                if (_instance is not null)
                    _instance.WebViewMessageReceived += OnWebMessageReceived;
            }
        }

        private void OnWebMessageReceived(object? sender, JsonElement e)
            => WebViewMessageReceived?.Invoke(this, e);

        public event EventHandler<JsonElement>? WebViewMessageReceived;

        /// <summary>
        /// Reports false whenever no host is attached.
        /// </summary>
        public bool IsReady => Instance?.IsReady ?? false;

        public void Dispose()
        {
            // Detaches the handler but keeps the reference, leaving the host itself untouched.
            if (_instance is not null)
                _instance.WebViewMessageReceived -= OnWebMessageReceived;
        }

        public async Task<string> ExecuteScriptAsync(string javascript)
            => await (Instance?.ExecuteScriptAsync(javascript) ?? Task.FromResult(string.Empty));
    }
}
