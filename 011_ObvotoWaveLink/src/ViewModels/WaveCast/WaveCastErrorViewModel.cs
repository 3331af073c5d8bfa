using System.CodeDom.Compiler;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Routes WaveCast app errors to the user-facing surfaces via source-generated observable
/// properties: a warning badge (<see cref="HasWarning"/>), a blocking error
/// (<see cref="HasBlockingError"/>, <see cref="HasConnectionError"/>) and a version mismatch notice
/// (<see cref="HasVersionMismatch"/>). Handlers subscribe to engine events and an
/// <see cref="IWaveCastErrorFeed"/>.
/// <para>
/// <see cref="AcknowledgeError"/> exposes the relay-command entry point for the blocking surface.
/// Warning priority is resolved via <see cref="GetHighestPriorityWarning"/>.
/// </para>
/// </summary>
internal sealed partial class WaveCastErrorViewModel : ObservableObject, IDisposable
{
    private readonly IWaveCastEngine _engine;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILocalizationManager _localizationManager;
    private readonly IDisposable _errorSubscription;

    // State tracking
    private WaveCastErrorCode? _currentBlockingErrorCode;
    private WaveCastErrorCode? _currentWarningCode;
    /// <summary>
    /// Holds every warning reported and not yet cleared, whether or not it is the one displayed.
    /// Being a set, a repeated report of the same code counts once, so a single clear removes it.
    /// </summary>
    private readonly HashSet<WaveCastErrorCode> _activeWarnings = [];

    [ObservableProperty]
    public partial bool HasWarning { get; set; }

    [ObservableProperty]
    public partial string WarningTooltip { get; set; } = string.Empty;


    [ObservableProperty]
    public partial bool HasBlockingError { get; set; }

    [ObservableProperty]
    public partial string BlockingErrorTitle { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string BlockingErrorMessage { get; set; } = string.Empty;


    [ObservableProperty]
    public partial bool HasConnectionError { get; set; }

    [ObservableProperty]
    public partial bool HasVersionMismatch { get; set; }

    [ObservableProperty]
    public partial bool LocalIsOutdated { get; set; }

    [ObservableProperty]
    public partial string LocalVersion { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string RemoteVersion { get; set; } = string.Empty;

    /// <summary>
    /// Constructs the VM and wires three engine event handlers plus the error feed.
    /// </summary>
    public WaveCastErrorViewModel(
        IWaveCastEngine engine,
        IWaveCastErrorFeed errors,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localizationManager)
    {
        _engine = engine;
        _dispatcher = dispatcher;
        _localizationManager = localizationManager;
        _engine.StateChanged += OnStateChanged;
        _engine.ConnectionStatusUpdated += OnConnectionStatusUpdated;
        _engine.PeerValidationCompleted += OnPeerValidationCompleted;
        _errorSubscription = errors.Subscribe(OnErrorReported, OnErrorCleared);
    }

    /// <summary>
    /// Entry point from <see cref="IWaveCastErrorFeed"/>. Routes the reported error to the
    /// appropriate surface on the UI thread.
    /// </summary>
    private void OnErrorReported(WaveCastAppError error)
    {
        // Feed callbacks may arrive off the UI thread, so all state changes happen inside the
        // dispatched lambda. If TryEnqueue fails, the report is dropped silently.
        _dispatcher.TryEnqueue(() =>
        {
            // Codes outside both groups fall through with no effect, so a new code shows nothing
            // until it is added to one of these lists.
            switch (error.Code)
            {
                // Warnings — working but degraded
                case WaveCastErrorCode.DiscoveryPortBlocked:
                case WaveCastErrorCode.DiscoveryGenericBoundError:
                case WaveCastErrorCode.MulticastDisabled:
                    HandleWarning(error);
                    break;

                // Blocking errors — prevent WaveCast from working
                case WaveCastErrorCode.ConnectionLostPingTimeout:
                case WaveCastErrorCode.ConnectionFailed:
                case WaveCastErrorCode.ConnectionDeclined:
                case WaveCastErrorCode.CurrentNetworkAdapterRemoved:
                case WaveCastErrorCode.FirewallBlockingApp:
                    HandleBlockingError(error);
                    break;
            }
        });
    }

    /// <summary>
    /// Entry point from <see cref="IWaveCastErrorFeed"/>. Routes a clear for the given code to the
    /// appropriate surface on the UI thread.
    /// </summary>
    private void OnErrorCleared(WaveCastErrorCode code)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // This must list the same codes in the same groups as OnErrorReported. A code routed
            // to the wrong clear method would never reset its surface.
            switch (code)
            {
                // Warning clears
                case WaveCastErrorCode.DiscoveryPortBlocked:
                case WaveCastErrorCode.DiscoveryGenericBoundError:
                case WaveCastErrorCode.MulticastDisabled:
                    ClearWarning(code);
                    break;

                // Blocking error clears
                case WaveCastErrorCode.ConnectionLostPingTimeout:
                case WaveCastErrorCode.ConnectionFailed:
                case WaveCastErrorCode.ConnectionDeclined:
                case WaveCastErrorCode.CurrentNetworkAdapterRemoved:
                case WaveCastErrorCode.FirewallBlockingApp:
                    ClearBlockingError(code);
                    break;
            }
        });
    }

    /// <summary>
    /// Title and message of a blocking error, worded by <see cref="WaveCastErrorText"/>.
    /// </summary>
    private (string Title, string Message) GetLocalizedErrorStrings(WaveCastErrorCode code, string peerName) =>
        (WaveCastErrorText.Title(_localizationManager.Get, code), WaveCastErrorText.Message(_localizationManager.Get, code, peerName));

    /// <summary>
    /// Updates <see cref="HasBlockingError"/>, title, message, and <see cref="HasConnectionError"/>.
    /// </summary>
    private void HandleBlockingError(WaveCastAppError error)
    {
        // Track the specific error code
        _currentBlockingErrorCode = error.Code;

        // Get the proper peer name for the error
        string peerName = !string.IsNullOrEmpty(error.RemoteContext)
            ? _engine.GetPeerDisplayName(error.RemoteContext)
            : error.RemoteContext;

        // Get localized error strings
        var (errorTitle, errorMessage) = GetLocalizedErrorStrings(error.Code, peerName);

        BlockingErrorTitle = errorTitle;
        BlockingErrorMessage = errorMessage;
        HasBlockingError = true;
        HasConnectionError = true; // Backwards compatibility
    }

    /// <summary>
    /// Clears <see cref="HasBlockingError"/> when the code matches <c>_currentBlockingErrorCode</c>,
    /// and resets title/message/<see cref="HasConnectionError"/>.
    /// </summary>
    private void ClearBlockingError(WaveCastErrorCode code)
    {
        // Only clear if this is the current blocking error
        if (_currentBlockingErrorCode == code)
        {
            // A clear for any code other than the tracked one is ignored. A newer blocking error
            // therefore stays up when an older one is cleared late.
            HasBlockingError = false;
            HasConnectionError = false;
            _currentBlockingErrorCode = null;

            // Clear bindable properties to prevent stale data
            BlockingErrorTitle = string.Empty;
            BlockingErrorMessage = string.Empty;
        }
    }

    /// <summary>
    /// Dismisses the current blocking error by forwarding to
    /// <see cref="IWaveCastEngine.AcknowledgeError"/>. No-op if no blocking error is currently tracked.
    /// </summary>
    [RelayCommand]
    private void AcknowledgeError()
    {
        // Only forwards while a blocking error is tracked. After ClearConnectionErrors or a
        // matching clear, the command does nothing.
        if (_currentBlockingErrorCode == null)
            return;

        _engine.AcknowledgeError();
    }

    /// <summary>
    /// Adds the code to <c>_activeWarnings</c>, resolves the highest-priority active warning via
    /// <see cref="GetHighestPriorityWarning"/>, and publishes it to <see cref="HasWarning"/> and
    /// <see cref="WarningTooltip"/> whenever the resolved priority is equal to or higher than the
    /// currently displayed one. Strict ">" comparison means lower-priority (numerically higher)
    /// warnings are accepted into <c>_activeWarnings</c> but do not replace the displayed tooltip.
    /// </summary>
    private void HandleWarning(WaveCastAppError error)
    {
        // Track warning in active warnings set
        _activeWarnings.Add(error.Code);

        // Get the highest priority warning to display
        var warningCode = GetHighestPriorityWarning();

        if (warningCode == null)
            return;

        // Only update if this is a higher or equal priority than what we're currently showing
        if (_currentWarningCode != null &&
            GetWarningPriority(warningCode.Value) > GetWarningPriority(_currentWarningCode.Value))
        {
            // A warning whose priority is worse than the displayed one is still kept in
            // _activeWarnings. It can surface later through ClearWarning.
            return;
        }

        // Example: with MulticastDisabled (2) shown, a report of DiscoveryPortBlocked (1) makes it
        // the minimum, and its tooltip replaces the one shown.
        _currentWarningCode = warningCode.Value;
        WarningTooltip = GetLocalizedWarningTooltip(warningCode.Value);
        HasWarning = true;
    }

    /// <summary>
    /// Removes the code from <c>_activeWarnings</c>. If it was the currently displayed warning,
    /// hands off to the next highest-priority active warning (publishing its tooltip) or clears
    /// <see cref="HasWarning"/> and the tracked code if none remain.
    /// </summary>
    private void ClearWarning(WaveCastErrorCode code)
    {
        // Remove from active warnings
        _activeWarnings.Remove(code);

        // Only clear if this is the currently displayed warning
        if (_currentWarningCode != code)
            return;

        // Find the next highest priority warning to display
        var nextWarningCode = GetHighestPriorityWarning();

        // The cleared code has already been removed from the set above. A null result therefore
        // means no warnings remain at all.
        if (nextWarningCode == null)
        {
            HasWarning = false;
            _currentWarningCode = null;
            WarningTooltip = string.Empty;
        }
        else
        {
            _currentWarningCode = nextWarningCode.Value;
            WarningTooltip = GetLocalizedWarningTooltip(nextWarningCode.Value);
            HasWarning = true;
        }
    }

    /// <summary>
    /// Orders the active warning set by ascending integer priority reported from
    /// <see cref="GetWarningPriority"/> and returns the first element, or null
    /// when no warnings are active. Codes with no defined priority sort to the end via
    /// <see cref="int.MaxValue"/>.
    /// </summary>
    private WaveCastErrorCode? GetHighestPriorityWarning()
    {
        // The early return keeps the nullable contract explicit. Without it, FirstOrDefault on an
        // empty set would yield the enum's default value instead of null.
        if (_activeWarnings.Count == 0)
            return null;

        // OrderBy is a stable sort, so codes with equal priority, such as two unmapped ones at
        // int.MaxValue, keep the set's enumeration order. That order is not defined.
        return _activeWarnings
            .OrderBy(GetWarningPriority)
            .FirstOrDefault();
    }


    /// <summary>
    /// Single source of truth for warning-priority ordering. Lower numbers are higher priority and
    /// displayed first in <see cref="HasWarning"/>. Codes omitted from the map sort last in
    /// <see cref="GetHighestPriorityWarning"/>.
    /// </summary>
    private static readonly Dictionary<WaveCastErrorCode, int> WarningPriority = new()
    {
        { WaveCastErrorCode.DiscoveryPortBlocked, 1 },
        { WaveCastErrorCode.MulticastDisabled, 2 },
        { WaveCastErrorCode.DiscoveryGenericBoundError, 3 }
    };

    private static int GetWarningPriority(WaveCastErrorCode code)
    {
        // Unmapped codes get int.MaxValue, so they lose to every mapped warning.
        return WarningPriority.GetValueOrDefault(code, int.MaxValue);
    }

    private void OnStateChanged(object? sender, WaveCastApplicationState state)
    {
        _dispatcher.TryEnqueue(() =>
        {
            switch (state)
            {
                // Both Loading and Loaded reset the blocking and version-mismatch surfaces,
                // discarding any error from the previous session. Warnings are left untouched.
                case WaveCastApplicationState.Init:
                case WaveCastApplicationState.ReadyForConnect:
                    ClearConnectionErrors();
                    break;

                // Only the connection flag is raised here. No title, message or tracked code is
                // set, so AcknowledgeError stays a no-op for this state.
                case WaveCastApplicationState.ConnectionError:
                    HasConnectionError = true;
                    break;
            }
        });
    }

    private void OnConnectionStatusUpdated(object? sender, IWaveCastEngine.ConnectionStatusResult result)
    {
        // Only Declined is handled. Other statuses never lower HasConnectionError; it is cleared
        // only on Loading or Loaded, or by a matching blocking clear.
        if (result.Status == WaveCastConnectionStatus.Declined)
        {
            _dispatcher.TryEnqueue(() =>
            {
                HasConnectionError = true; // Inline since this doesn't follow the feed pattern
            });
        }
    }

    private void OnPeerValidationCompleted(object? sender, IWaveCastEngine.PeerValidationResult result)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // The version strings are written only on a mismatch. On any other status they keep
            // their last values and only the flag is lowered.
            if (result.Status == WaveCastPeerValidationStatus.VersionMismatch)
            {
                HasVersionMismatch = true;
                LocalIsOutdated = result.IsLocalOutdated;
                LocalVersion = result.LocalVersion;
                RemoteVersion = result.RemoteVersion;
            }
            else
            {
                HasVersionMismatch = false;
            }
        });
    }

    /// <summary>
    /// Clears all state-driven errors (blocking, connection, and version mismatch) in one go.
    /// Called when the engine transitions to Loading or Loaded to reset per-session errors.
    /// </summary>
    private void ClearConnectionErrors()
    {
        // This does not touch _activeWarnings or _currentWarningCode. Discovery warnings survive a
        // reload until the feed clears them.
        HasConnectionError = false;
        HasVersionMismatch = false;
        HasBlockingError = false;
        _currentBlockingErrorCode = null;
        BlockingErrorTitle = string.Empty;
        BlockingErrorMessage = string.Empty;
    }

    private string GetLocalizedWarningTooltip(WaveCastErrorCode code)
    {
        return code switch
        {
            WaveCastErrorCode.DiscoveryPortBlocked =>
                _localizationManager.Get("WaveCast_Error_DiscoveryPortBlocked_Message"),

            WaveCastErrorCode.MulticastDisabled =>
                _localizationManager.Get("WaveCast_Error_MulticastDisabled_Message"),

            WaveCastErrorCode.DiscoveryGenericBoundError =>
                _localizationManager.Get("WaveCast_Error_DiscoveryGenericError_Message"),

            _ => string.Empty
        };
    }


    /// <summary>
    /// Unsubscribes from engine events and the error feed.
    /// </summary>
    public void Dispose()
    {
        // These must mirror the constructor subscriptions. A missed one leaves the engine holding
        // this instance and dispatching to a disposed view model.
        _engine.StateChanged -= OnStateChanged;
        _engine.ConnectionStatusUpdated -= OnConnectionStatusUpdated;
        _engine.PeerValidationCompleted -= OnPeerValidationCompleted;
        _errorSubscription.Dispose();
    }
}
