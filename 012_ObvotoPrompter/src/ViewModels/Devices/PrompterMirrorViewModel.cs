/*
 * Connects the main prompter to a floating mirror copy. The caller supplies the target content
 * controller, and the class builds a second mirror controller on top of an internal host bridge.
 * Sync messages raised by the target are sent as script into the mirror page. Actions raised by
 * the mirror are wrapped in the ReceiveMirrorAction command and run on the target. It also tracks
 * a target viewport size, taken either from a primary-window provider or from the target's
 * viewport notifications, and raises TargetViewPortChanged when that size moves. Subscribe and
 * Unsubscribe swap the mirror host behind the bridge, so the mirror controller is created only
 * once.
 */
using System;
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Keeps a connected floating prompter replica synchronized with the main prompter runtime.
/// </summary>
public partial class PrompterMirrorViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// A raw JSON mirror action asking for a snapshot. Subscribe sends it to the target as the
    /// payload of the same ReceiveMirrorAction command used for forwarded mirror actions.
    /// </summary>
    private const string RequestSnapshotAction = "{\"type\":\"MIRROR_ACTION\",\"action\":\"MIRROR_REQUEST_SNAPSHOT\",\"value\":{}}";

    /// <summary>
    /// The fixed IPrompterHost handed to the mirror controller. Subscribe and Unsubscribe change
    /// only the host behind it.
    /// </summary>
    private readonly PrompterHostBridge _hostBridge;
    private readonly PrompterContentController _mirrorContentController;
    private bool _isDisposed;
    private readonly ILogger _logger;
    private readonly PrompterContentController _targetContentController;
    private readonly IDispatcherQueueWrapper _dispatcher;
    /// <summary>
    /// Stays null until SetPrimaryViewportProvider is called. While it is null, every seeding
    /// attempt returns without doing anything.
    /// </summary>
    private Func<(double Width, double Height)>? _primaryViewportProvider;

    /// <summary>
    /// Occurs when the target prompter viewport changes.
    /// </summary>
    public event EventHandler? TargetViewPortChanged;

    /// <summary>
    /// Gets the target prompter CSS viewport width.
    /// </summary>
    public double TargetViewPortWidth { get; private set; }

    /// <summary>
    /// Gets the target prompter CSS viewport height.
    /// </summary>
    public double TargetViewPortHeight { get; private set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="PrompterMirrorViewModel"/> class.
    /// </summary>
    public PrompterMirrorViewModel(
        PrompterContentController contentController,
        IDispatcherQueueWrapper dispatcher,
        ILoggerFactory loggerFactory
    )
    {
        _targetContentController = contentController;
        _dispatcher = dispatcher;
        _logger = loggerFactory.CreateLogger<PrompterMirrorViewModel>();
        _hostBridge = new PrompterHostBridge();

        _targetContentController.ViewportChanged += OnTargetViewportChanged;
        _targetContentController.MirrorSyncReceived += OnTargetMirrorSyncReceived;

        // The mirror controller is built over the bridge rather than a real host, so it can exist
        // before any mirror window subscribes.
        _mirrorContentController = new PrompterContentController(
            _hostBridge,
            loggerFactory.CreateLogger<PrompterContentController>()
        );
        _mirrorContentController.MirrorActionReceived += OnMirrorActionReceived;
    }

    internal void SetPrimaryViewportProvider(Func<(double Width, double Height)> provider)
    {
        _primaryViewportProvider = provider;

        // Because forceSize is false, this seeds only when no positive target viewport is known
        // yet.
        TrySeedViewportFromPrimaryWindow("provider-attached");
    }

    internal void RefreshPrimaryViewport(string reason)
    {
        // forceSize replaces an already known viewport with the primary window size. The 0.5
        // change threshold in UpdateTargetViewport still applies.
        TrySeedViewportFromPrimaryWindow(reason, forceSize: true);
    }

    private void OnTargetViewportChanged(object? sender, Rendering.ViewportChangedNotification notification)
    {
        // Non-positive sizes are ignored, so a transient empty layout cannot wipe out a known
        // viewport.
        if (notification.CssViewportWidth > 0 && notification.CssViewportHeight > 0)
        {
            UpdateTargetViewport(notification.CssViewportWidth, notification.CssViewportHeight, "viewport-changed");
        }
    }

    private void OnTargetMirrorSyncReceived(object? sender, JsonElement message)
    {
        var mirrorHost = _hostBridge.Instance;
        // With no mirror host subscribed, the message is dropped rather than queued.
        if (mirrorHost is null)
        {
            return;
        }
        // The raw JSON text is inserted directly as the argument to the script call. The optional
        // chaining means nothing runs if the page defines no mirrorAPI.
        Forward(_mirrorContentController, $"window.mirrorAPI?.receive({message.GetRawText()})");
    }

    private void OnMirrorActionReceived(object? sender, JsonElement message)
    {
        // The message's raw JSON is placed into the command template returned by
        // ToSetCommandString.
        Forward(_targetContentController, string.Format(Rendering.PrompterCommand.ReceiveMirrorAction.ToSetCommandString(), message.GetRawText()));
    }

    /// <summary>
    /// Does nothing after Dispose. On the dispatcher thread the script is started fire-and-forget.
    /// Otherwise it is enqueued, and the result of TryEnqueue is not checked. The script's returned
    /// string is discarded either way.
    /// </summary>
    private void Forward(PrompterContentController controller, string script)
    {
        if (_isDisposed)
        {
            return;
        }

        if (_dispatcher.HasThreadAccess)
        {
            _ = controller.ExecuteScriptAsync(script);
        }
        else
        {
            _dispatcher.TryEnqueue(async () => await controller.ExecuteScriptAsync(script));
        }
    }

    /// <summary>
    /// A positive provider size is stored only when forceSize is set or no target viewport is
    /// known. With forceNotify, every exit path re-raises TargetViewPortChanged if a viewport is
    /// known. For example, if the stored size is 1280x720 and the provider returns 1920x1080
    /// without forceSize, nothing is stored.
    /// </summary>
    private void TrySeedViewportFromPrimaryWindow(string reason, bool forceSize = false, bool forceNotify = false)
    {
        if (_primaryViewportProvider is null)
        {
            return;
        }

        try
        {
            var (width, height) = _primaryViewportProvider();

            if (width <= 0 || height <= 0)
            {
                _logger.LogDebug("Primary viewport provider returned empty size during {Reason}", reason);
                if (forceNotify)
                {
                    NotifyViewportChangedIfKnown();
                }
                return;
            }

            var hasTargetViewport = TargetViewPortWidth > 0 && TargetViewPortHeight > 0;

            if (!forceSize && hasTargetViewport)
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
            // Exceptions from the provider are logged at debug level and swallowed, so seeding
            // never throws to its callers.
            _logger.LogDebug(ex, "Failed to seed mirror viewport from primary window during {Reason}", reason);
            if (forceNotify)
            {
                NotifyViewportChangedIfKnown();
            }
        }
    }

    /// <summary>
    /// A change counts only when it exceeds 0.5 in width or height. From a stored 1280x720, a new
    /// size of 1280.4x720.3 is ignored, while 1281x720 replaces both values and raises the event.
    /// The initial 0x0 means the first real size is always stored.
    /// </summary>
    private void UpdateTargetViewport(double width, double height, string reason, bool forceNotify = false)
    {
        var widthChanged = Math.Abs(TargetViewPortWidth - width) > 0.5;
        var heightChanged = Math.Abs(TargetViewPortHeight - height) > 0.5;

        if (!widthChanged && !heightChanged)
        {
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
            TargetViewPortHeight
        );

        TargetViewPortChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Listeners are never told about a 0x0 viewport before a real size is known.
    /// </summary>
    private void NotifyViewportChangedIfKnown()
    {
        if (TargetViewPortWidth > 0 && TargetViewPortHeight > 0)
        {
            TargetViewPortChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Can be called more than once safely. It only detaches from the target controller, which it
    /// does not own, but it disposes the mirror controller and bridge it created.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }
        _isDisposed = true;

        _targetContentController.ViewportChanged -= OnTargetViewportChanged;
        _targetContentController.MirrorSyncReceived -= OnTargetMirrorSyncReceived;
        _mirrorContentController.MirrorActionReceived -= OnMirrorActionReceived;

        _mirrorContentController.Dispose();
        _hostBridge.Dispose();
    }

    internal void Subscribe(IPrompterHost mirrorHost)
    {
        _logger.LogDebug(
            "Subscribing mirror host {HostHash} (ready={IsReady}, viewport=({Width}x{Height}))",
            mirrorHost.GetHashCode(),
            mirrorHost.IsReady,
            TargetViewPortWidth,
            TargetViewPortHeight
        );
        // Setting Instance moves the bridge's message handler from any previous host to this one.
        _hostBridge.Instance = mirrorHost;
        // forceNotify makes sure listeners hear about the current size even when it has not
        // changed.
        TrySeedViewportFromPrimaryWindow("subscribe", forceNotify: true);
        if (mirrorHost.IsReady)
        {
            // The snapshot request goes only to a host that is already ready.
            Forward(_targetContentController, string.Format(Rendering.PrompterCommand.ReceiveMirrorAction.ToSetCommandString(), RequestSnapshotAction));
        }
    }

    internal void Unsubscribe(IPrompterHost mirrorHost)
    {
        // The reference check stops a late Unsubscribe from an already replaced host from
        // detaching the newer one.
        if (!ReferenceEquals(_hostBridge.Instance, mirrorHost))
        {
            _logger.LogDebug("Ignoring unsubscribe from stale mirror host {HostHash}", mirrorHost.GetHashCode());
            return;
        }

        _logger.LogDebug("Unsubscribing mirror host {HostHash}", mirrorHost.GetHashCode());
        _hostBridge.Instance = null;
    }

    private sealed partial class PrompterHostBridge : IPrompterHost
    {
        private IPrompterHost? _instance;

        /// <summary>
        /// The setter detaches the relay handler from the old host before attaching it to the new
        /// one. This way only one host feeds the bridge at a time.
        /// </summary>
        internal IPrompterHost? Instance
        {
            get => _instance;
            set
            {
                _instance?.WebViewMessageReceived -= OnWebMessageReceived;
                _instance = value;
                _instance?.WebViewMessageReceived += OnWebMessageReceived;
            }
        }

        private void OnWebMessageReceived(object? sender, JsonElement e)
        {
            // Messages are re-raised with the bridge, not the real host, as sender.
            WebViewMessageReceived?.Invoke(this, e);
        }

        public event EventHandler<JsonElement>? WebViewMessageReceived;

        /// <summary>
        /// Reports false when no host is attached.
        /// </summary>
        public bool IsReady => Instance?.IsReady ?? false;

        /// <summary>
        /// Only detaches from the current host. The host itself is not disposed.
        /// </summary>
        public void Dispose()
        {
            if (Instance is not null)
            {
                Instance.WebViewMessageReceived -= OnWebMessageReceived;
            }
        }

        public async Task<string> ExecuteScriptAsync(string javascript)
        {
            // With no host attached, this returns an empty string instead of throwing, so scripts
            // sent while detached are dropped.
            return await (Instance?.ExecuteScriptAsync(javascript) ?? Task.FromResult(string.Empty));
        }
    }
}
