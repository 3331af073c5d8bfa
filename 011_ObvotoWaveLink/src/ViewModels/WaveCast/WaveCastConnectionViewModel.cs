/*
 * Drives a peer-picker and connection-status view from an engine's events. The constructor
 * subscribes six engine events and replays peers the engine has already validated. Each handler
 * queues its work on the dispatcher before it touches bindable state. Discovery results add,
 * rebuild or remove entries in DiscoveredPeers. Connection status and state events drive the
 * connecting and connected flags, phase text and quality, and ResetToDisconnected returns all of
 * them to idle. A shared placeholder entry fills the list whenever no real peer is present, and
 * Dispose detaches the six handlers.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Services.WaveCast;
using Obvoto.WaveLink.Views.WaveCast;
using Microsoft.UI.Dispatching;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

public sealed partial class WaveCastConnectionViewModel : ObservableObject, IDisposable
{
    private readonly IWaveCastEngine _engine;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILogger<WaveCastConnectionViewModel> _log;
    private readonly ILocalizationManager _localization;
    private readonly IWaveCastConnectionApprovalDialogService _approvalDialogService;

    /// <summary>
    /// One instance is reused for the whole lifetime, so RestorePlaceholderIfEmpty can check for it
    /// by identity and re-add it.
    /// </summary>
    private readonly DiscoveredPeer _placeholderPeer;


    public ObservableCollection<DiscoveredPeer> DiscoveredPeers { get; }

    /// <summary>
    /// Each of these three attributes re-runs CanConnect on change, so the Connect button follows
    /// selection and connection state without manual refresh.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConnectCommand))]
    private DiscoveredPeer? _selectedPeer;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConnectCommand))]
    private bool _isConnected;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConnectCommand))]
    private bool _isConnecting;

    [ObservableProperty]
    private string? _connectedPeerName;

    [ObservableProperty]
    private string? _connectingPhaseText;

    [ObservableProperty]
    private string? _latencyDisplay;

    [ObservableProperty]
    private WaveCastStability _connectionQuality;

    /// <summary>
    /// Set on every successful connect and cleared only by ResetToDisconnected.
    /// </summary>
    [ObservableProperty]
    private bool _isJustConnected;

    public WaveCastConnectionViewModel(
        IWaveCastEngine engine,
        IDispatcherQueueWrapper dispatcher,
        ILogger<WaveCastConnectionViewModel> log,
        ILocalizationManager localization,
        IWaveCastConnectionApprovalDialogService approvalDialogService)
    {
        _engine = engine;
        _dispatcher = dispatcher;
        _log = log;
        _localization = localization;
        _approvalDialogService = approvalDialogService;

        // The empty name never matches a remote name, and IsPlaceholder excludes it from every
        // name lookup anyway.
        _placeholderPeer = new DiscoveredPeer(localization) { ComputerName = string.Empty, IsPlaceholder = true };
        DiscoveredPeers = [_placeholderPeer];
        SelectedPeer = _placeholderPeer;

        _engine.StateChanged += OnStateChanged;
        _engine.StabilityChanged += OnStabilityChanged;
        _engine.PeerValidationCompleted += OnPeerValidationCompleted;
        _engine.ConnectionStatusUpdated += OnConnectionStatusUpdated;
        _engine.LatencyUpdated += OnLatencyUpdated;
        _engine.PeerDisplayNameChanged += OnPeerDisplayNameChanged;
        // These replayed peers also go through the dispatcher queue, so they appear only once the
        // queue runs them, not during construction.
        foreach (var peer in _engine.GetValidatedPeers())
            OnPeerValidationCompleted(this, peer);
    }

    /// <summary>
    /// Every condition must hold, so the placeholder, a blocked or incompatible peer, or an attempt
    /// already running or connected keeps the command disabled.
    /// </summary>
    private bool CanConnect() =>
        SelectedPeer is not null
        && !SelectedPeer.IsPlaceholder
        && !SelectedPeer.IsBlocked
        && !SelectedPeer.IsIncompatible
        && !IsConnecting
        && !IsConnected;

    [RelayCommand(CanExecute = nameof(CanConnect))]
    private void Connect()
    {
        if (SelectedPeer is null) return;
        // IsConnecting is set before calling the engine so the command disables immediately. A
        // false return from the engine rolls everything back through ResetToDisconnected.
        IsConnecting = true;
        ConnectedPeerName = SelectedPeer.ComputerName;
        // This flag lets the first successful Connected status save the peer for auto-connect.
        _initiatedByLocalUser = true;

        if (!_engine.Connect(SelectedPeer.ComputerName))
            ResetToDisconnected();
    }

    [RelayCommand]
    private void Disconnect() => _engine.Disconnect();

    [RelayCommand]
    private void CancelConnect()
    {
        // Unlike Disconnect, this resets the view at once instead of waiting for the engine's
        // event.
        _engine.Disconnect();
        ResetToDisconnected();
    }

    private void OnPeerValidationCompleted(object? sender, IWaveCastEngine.PeerValidationResult result)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // Only discovery-relevant events carry a peer worth surfacing; connection-handshake
            // events (identifying/connected/disconnected/timed out) belong to OnConnectionStatusUpdated.
            switch (result.Status)
            {
                case WaveCastPeerValidationStatus.Ok:
                case WaveCastPeerValidationStatus.VersionMismatch:
                case WaveCastPeerValidationStatus.Denied:
                case WaveCastPeerValidationStatus.DeniedByRemote:
                {
                    // The placeholder is skipped so that it can never be treated as a remote peer.
                    var existing = DiscoveredPeers
                        .FirstOrDefault(p => !p.IsPlaceholder && p.ComputerName == result.RemoteName);

                    // Blocked / BlockedByRemote are stable; rebuild the peer so its block icon and
                    // unblock entry update.
                    var blocked = result.Status is WaveCastPeerValidationStatus.Denied or WaveCastPeerValidationStatus.DeniedByRemote;
                    var blockedByRemote = result.Status == WaveCastPeerValidationStatus.DeniedByRemote;
                    // When the block flags changed, the old entry is dropped and rebuilt. Example:
                    // a peer first seen as Ok (blocked false) later reports Denied (blocked true),
                    // so it is removed here and re-added below with IsBlocked set. If it was
                    // selected, the null selection makes the new entry selected again.
                    if (existing is not null && (existing.IsBlocked != blocked || existing.IsBlockedByRemote != blockedByRemote))
                    {
                        if (SelectedPeer == existing) SelectedPeer = null;
                        DiscoveredPeers.Remove(existing);
                        existing = null;
                    }

                    if (existing is null)
                    {
                        // The placeholder goes before the first real peer is added, so it never
                        // sits beside real entries.
                        RemovePlaceholder();
                        // LocalIsOutdated is kept only for a version mismatch, so an Ok or Denied
                        // result never marks the local side outdated.
                        var mismatch = result.Status == WaveCastPeerValidationStatus.VersionMismatch;
                        var peer = new DiscoveredPeer(_localization)
                        {
                            ComputerName = result.RemoteName,
                            DisplayName = result.RemoteDisplayName,
                            HasVersionMismatch = mismatch,
                            IsBlocked = blocked,
                            IsBlockedByRemote = blockedByRemote,
                            LocalIsOutdated = mismatch && result.IsLocalOutdated,
                            LocalVersion = result.LocalVersion,
                            RemoteVersion = result.RemoteVersion
                        };
                        DiscoveredPeers.Add(peer);
                        // A new peer is auto-selected only when nothing real is selected, so
                        // discovery does not steal the user's choice.
                        if (SelectedPeer is null || SelectedPeer.IsPlaceholder)
                            SelectedPeer = peer;
                    }
                    else if (!string.IsNullOrEmpty(result.RemoteDisplayName)
                             && existing.DisplayName != result.RemoteDisplayName)
                    {
                        // Display name may arrive after the state change.
                        existing.DisplayName = result.RemoteDisplayName;
                    }

                    break;
                }
                // These statuses remove the peer. Statuses not listed in either group fall through
                // and change nothing.
                case WaveCastPeerValidationStatus.Lost:
                case WaveCastPeerValidationStatus.Error:
                case WaveCastPeerValidationStatus.Unreachable:
                case WaveCastPeerValidationStatus.Rejected:
                case WaveCastPeerValidationStatus.Expired:
                    RemovePeer(result.RemoteName);
                    break;
            }
        });
    }

    private void RemovePeer(string computerName)
    {
        var toRemove = DiscoveredPeers
            .FirstOrDefault(p => !p.IsPlaceholder && p.ComputerName == computerName);
        if (toRemove is null) return;

        // The first other entry is taken. If the removed peer was the only one this yields null,
        // and RestorePlaceholderIfEmpty then adds and selects the placeholder.
        if (SelectedPeer == toRemove)
            SelectedPeer = DiscoveredPeers.FirstOrDefault(p => p != toRemove);

        DiscoveredPeers.Remove(toRemove);
        RestorePlaceholderIfEmpty();
    }

    private void OnConnectionStatusUpdated(object? sender, IWaveCastEngine.ConnectionStatusResult result)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // An empty remote name keeps the name already known, e.g. the one set by Connect.
            if (!string.IsNullOrEmpty(result.RemoteName))
                ConnectedPeerName = result.RemoteName;

            var phaseText = GetPhaseText(result.Status);
            // Statuses that have no phase text leave the previous text on screen.
            if (phaseText is not null) ConnectingPhaseText = phaseText;

            // The flag prevents a second dialog while one is open. The call is not awaited, so
            // this handler returns while the dialog is still showing.
            if (result.Status == WaveCastConnectionStatus.AwaitingApproval && !_approvalInProgress)
            {
                HandleConnectionApprovalAsync(result.RemoteName);
            }
            else if (result.Status == WaveCastConnectionStatus.Connected && result.Success)
            {
                IsConnected = true;
                IsConnecting = false;
                IsJustConnected = true;
                ConnectionQuality = _engine.GetCurrentConnectionQuality();

                // Save the peer for auto-connect if this is the first successful connection
                var connectedRemote = !string.IsNullOrEmpty(result.RemoteName)
                    ? result.RemoteName : ConnectedPeerName;
                // The peer is saved only for a connection the local user started, and only if it
                // is in none of the three engine lists. The flag is cleared so that the save
                // happens once per attempt.
                if (_initiatedByLocalUser && !string.IsNullOrEmpty(connectedRemote) && !IsPeerKnown(connectedRemote))
                {
                    _initiatedByLocalUser = false;
                    SaveAutoConnectPeerIfNeeded(connectedRemote);
                }
            }
            else if (result.Status is WaveCastConnectionStatus.Disconnected or WaveCastConnectionStatus.TimedOut)
            {
                ResetToDisconnected();
            }
        });
    }

    /// <summary>
    /// The display name can arrive separately from discovery, so both the list entry and the
    /// resolved connected name are refreshed.
    /// </summary>
    private void OnPeerDisplayNameChanged(object? sender, (string remoteName, string displayName) update)
    {
        _dispatcher.TryEnqueue(() =>
        {
            var peer = DiscoveredPeers.FirstOrDefault(p => !p.IsPlaceholder && p.ComputerName == update.remoteName);
            if (peer is not null && peer.DisplayName != update.displayName)
                peer.DisplayName = update.displayName;

            // ResolvedConnectedPeerName reads the engine's name on each access and has no backing
            // field, so it must be re-notified explicitly.
            if (update.remoteName == ConnectedPeerName)
                OnPropertyChanged(nameof(ResolvedConnectedPeerName));
        });
    }

    // The names feeding the connection view are Loc keys, not text — localization is a view
    // concern, so they are resolved to display strings here.
    internal string? GetPhaseText(WaveCastConnectionStatus status) => status switch
    {
        WaveCastConnectionStatus.Identifying or WaveCastConnectionStatus.Identified
            => _localization.Get("WaveCast_Connecting_Validating"),
        WaveCastConnectionStatus.Linked or WaveCastConnectionStatus.Paired or WaveCastConnectionStatus.Configured
            => _localization.Get("WaveCast_Connecting_Handshake"),
        WaveCastConnectionStatus.AwaitingApproval or WaveCastConnectionStatus.ApprovalReceived
            => _localization.Get("WaveCast_Connecting_AwaitingApproval"),
        WaveCastConnectionStatus.WatchingStart or WaveCastConnectionStatus.WatchingEnd
            => _localization.Get("WaveCast_Connecting_Negotiating"),
        WaveCastConnectionStatus.HellosSent => _localization.Get("WaveCast_Connecting_ExchangingData"),
        WaveCastConnectionStatus.IconsExchanged => _localization.Get("WaveCast_Connecting_ExchangingIcons"),
        WaveCastConnectionStatus.Finishing => _localization.Get("WaveCast_Connecting_Finalizing"),
        _ => null
    };

    /// <summary>
    /// A peer counts as known if it is in any bucket. For example, a denied peer is known, so a
    /// user-initiated connection never moves it into auto-connect.
    /// </summary>
    private bool IsPeerKnown(string remoteName)
    {
        var autoConnect = _engine.GetAutoConnectPeers();
        var trusted = _engine.GetTrustedPeers();
        var denied = _engine.GetDeniedPeers();
        return autoConnect.Contains(remoteName) || trusted.Contains(remoteName) || denied.Contains(remoteName);
    }

    /// <summary>
    /// True only while an approval dialog is awaited, and reset in the finally block.
    /// </summary>
    private bool _approvalInProgress;
    private bool _initiatedByLocalUser;

    /// <summary>
    /// Resolves to the engine's display name on every read; null or empty passes through unchanged.
    /// </summary>
    public string? ResolvedConnectedPeerName =>
        !string.IsNullOrEmpty(ConnectedPeerName) ? _engine.GetPeerDisplayName(ConnectedPeerName) : ConnectedPeerName;

    /// <summary>
    /// Keeps the derived property in step whenever the generated setter changes ConnectedPeerName.
    /// </summary>
    partial void OnConnectedPeerNameChanged(string? value) => OnPropertyChanged(nameof(ResolvedConnectedPeerName));

    private async Task HandleConnectionApprovalAsync(string? remoteName)
    {
        // The flag is checked again here, because the caller's check and this method's start are
        // separate steps.
        if (_approvalInProgress) return;
        _approvalInProgress = true;

        try
        {
            // Both the raw name and the engine's display name go to the dialog.
            var choice = await _approvalDialogService.ShowAsync(remoteName, _engine.GetPeerDisplayName(remoteName));

            switch (choice)
            {
                case WaveCastFirstConnectionChoice.Allow:
                    _engine.AnswerConnectionApproval(remoteName, true);
                    // Allow answers the engine and also stores the peer for auto-connect.
                    SaveAutoConnectPeerIfNeeded(remoteName);
                    break;
                case WaveCastFirstConnectionChoice.Block:
                    _engine.AnswerConnectionApproval(remoteName, false);
                    // Block declines and stores the peer as denied, so IsPeerKnown will report it
                    // from then on.
                    SaveDeniedPeerIfNeeded(remoteName);
                    break;
                default:
                    // Any other choice declines this one request without storing anything.
                    _engine.AnswerConnectionApproval(remoteName, false);
                    break;
            }
        }
        finally
        {
            // The reset runs even if the dialog throws, so a failed dialog cannot block later
            // approvals.
            _approvalInProgress = false;
        }
    }

    /// <summary>
    /// This handler overlaps the status handler, and both can set the connected flags; the
    /// assignments are repeated so that either event alone brings the view to the right state.
    /// </summary>
    private void OnStateChanged(object? sender, WaveCastApplicationState state)
    {
        _dispatcher.TryEnqueue(() =>
        {
            switch (state)
            {
                case WaveCastApplicationState.ReadyForConnect:
                    ResetToDisconnected();
                    break;
                case WaveCastApplicationState.Connecting:
                    IsConnecting = true;
                    ConnectionQuality = _engine.GetCurrentConnectionQuality();
                    break;
                case WaveCastApplicationState.Connected:
                    IsConnected = true;
                    IsJustConnected = true;
                    IsConnecting = false;
                    // The selected peer's name is used only when no status event has supplied a
                    // name yet.
                    ConnectedPeerName ??= SelectedPeer?.ComputerName;
                    ConnectionQuality = _engine.GetCurrentConnectionQuality();
                    break;
                case WaveCastApplicationState.Disconnect:
                case WaveCastApplicationState.ConnectionError:
                    ResetToDisconnected();
                    break;
            }
        });
    }

    private enum PeerBucket { AutoConnect, Trusted, Denied }

    private void MoveToBucket(string remoteName, PeerBucket target)
    {
        // The three named buckets map explicitly; the discard arm maps anything else to Removed.
        var action = target switch
        {
            PeerBucket.AutoConnect => WaveCastPeerTrustAction.AutoConnect,
            PeerBucket.Trusted => WaveCastPeerTrustAction.Trusted,
            PeerBucket.Denied => WaveCastPeerTrustAction.Blocked,
            _ => WaveCastPeerTrustAction.Removed
        };
        _engine.SetPeerTrustLevel(remoteName, action);
    }

    private void OnLatencyUpdated(object? sender, IWaveCastEngine.PingStatistic stat)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // The average one-way value is shown as the engine supplies it.
            LatencyDisplay = stat.AverageOneWay;
        });
    }

    private void OnStabilityChanged(object? sender, WaveCastStability stability)
    {
        _dispatcher.TryEnqueue(() =>
        {
            ConnectionQuality = stability;
        });
    }

    private void SaveAutoConnectPeerIfNeeded(string? remoteName)
    {
        // Forwards unconditionally. The IsPeerKnown check exists only at the connected-status call
        // site.
        MoveToBucket(remoteName, PeerBucket.AutoConnect);
    }

    private void SaveDeniedPeerIfNeeded(string? remoteName)
    {
        MoveToBucket(remoteName, PeerBucket.Denied);
    }

    /// <summary>
    /// Called from commands, state events and status events, so it can run several times for one
    /// disconnect. Each step just sets an idle value, so repeats have no further effect.
    /// </summary>
    private void ResetToDisconnected()
    {

        IsConnected = false;
        IsConnecting = false;
        IsJustConnected = false;
        ConnectedPeerName = null;
        ConnectingPhaseText = null;
        LatencyDisplay = null;
        ConnectionQuality = WaveCastStability.None;
        _initiatedByLocalUser = false;
        // An approval dialog left open for a dropped connection would answer a request that no
        // longer exists, so it is closed here.
        _approvalDialogService.DismissIfOpen();
        // Restores the placeholder if discovery emptied the list.
        RestorePlaceholderIfEmpty();
    }

    private void RemovePlaceholder()
    {
        var placeholder = DiscoveredPeers.FirstOrDefault(p => p.IsPlaceholder);
        if (placeholder is null) return;

        // The selection is cleared before removal so that it never points at an entry no longer in
        // the list.
        if (SelectedPeer == placeholder)
            SelectedPeer = null;
        DiscoveredPeers.Remove(placeholder);
    }

    private void RestorePlaceholderIfEmpty()
    {
        var hasRealPeers = DiscoveredPeers.Any(p => !p.IsPlaceholder);
        if (hasRealPeers) return;

        // Adding and selecting happen only if the placeholder is missing, so repeated resets do
        // not duplicate it or override the selection.
        if (!DiscoveredPeers.Contains(_placeholderPeer))
        {
            DiscoveredPeers.Add(_placeholderPeer);
            SelectedPeer = _placeholderPeer;
        }
    }

    /// <summary>
    /// Without this unsubscription the engine keeps invoking these handlers on a discarded view
    /// model.
    /// </summary>
    public void Dispose()
    {
        _engine.StateChanged -= OnStateChanged;
        _engine.StabilityChanged -= OnStabilityChanged;
        _engine.PeerValidationCompleted -= OnPeerValidationCompleted;
        _engine.ConnectionStatusUpdated -= OnConnectionStatusUpdated;
        _engine.LatencyUpdated -= OnLatencyUpdated;
        _engine.PeerDisplayNameChanged -= OnPeerDisplayNameChanged;
    }
}
