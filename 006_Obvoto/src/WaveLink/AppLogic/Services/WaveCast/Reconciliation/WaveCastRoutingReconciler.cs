using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;

/// <summary>
/// Keeps Wave Cast routing decisions consistent across two connected PCs:
/// exchanges routing inventories, surfaces keys that are routed on one side and
/// removed on the other, applies the committed resolutions on both sides and
/// records the outcome in the routing ledger.
/// </summary>
[SuppressMessage ("Design", "CA1031:Do not catch general exception types", Justification = "Reconciliation must never crash the app")]
[SuppressMessage ("Reliability", "CA2000:Dispose objects before losing scope", Justification = "Offer-retry ticker ownership is transferred to _offerRetryTimer, disposed in StopTimers/Dispose")]
internal sealed class WaveCastRoutingReconciler : IWaveCastRoutingReconciler, IDisposable {
	private static readonly TimeSpan _offerRetryInterval = TimeSpan.FromSeconds (2);
	// Bounds how long a handshake can keep the routing gate suspended.
	private static readonly TimeSpan _negotiationWatchdog = TimeSpan.FromMinutes (5);
	private const int MaxOfferAttempts = 5;

	private readonly IWaveCastEngine _engine;
	private readonly IRemoteMixerSyncService _syncService;
	private readonly IWaveCastRoutingLedger _ledger;
	private readonly IWaveCastAudioRouter _router;
	private readonly IAudioMixer _audioMixer;
	private readonly TimeProvider _timeProvider;
	private readonly IDispatcherQueueWrapper _dispatcher;
	private readonly IWaveCastRoutingGate _gate;
	private readonly ILogger<WaveCastRoutingReconciler> _logger;

	private readonly Lock _lock = new ();
	private readonly WaveCastRoutingSession _session;
	private ITimer? _offerRetryTimer;
	private int _offerAttempts;
	private bool _connected;
	private bool _disposed;
	private WaveCastRoutingInventory? _pendingPeerOffer;
	/// <summary>
	/// Per-connection epoch, incremented on every handshake and stamped on the
	/// offer as WaveCastRoutingInventory.Epoch.
	/// </summary>
	private long _connectionEpoch;

	public event EventHandler<IReadOnlyList<WaveCastRoutingConflict>>? ConflictsDetected;
	public event EventHandler<WaveCastRoutingConflict>? ConflictResolved;
	public event EventHandler? ReconciliationCompleted;

	public string? ConnectedPeerComputerName => _session.PeerComputerName;

	public IReadOnlyList<WaveCastRoutingConflict> PendingConflicts {
		get {
			using (_lock.EnterScope())
				return _session.PendingConflicts;
		}
	}

	public WaveCastRoutingReconciler (
			IWaveCastEngine engine,
			IRemoteMixerSyncService syncService,
			IWaveCastRoutingLedger ledger,
			IWaveCastAudioRouter router,
			IAudioMixer audioMixer,
			TimeProvider timeProvider,
			IDispatcherQueueWrapper dispatcher,
			IWaveCastRoutingGate gate,
			ILogger<WaveCastRoutingReconciler> logger) {
		_engine = engine;
		_syncService = syncService;
		_ledger = ledger;
		_router = router;
		_audioMixer = audioMixer;
		_timeProvider = timeProvider;
		_dispatcher = dispatcher;
		_gate = gate;
		_logger = logger;
		_session = new WaveCastRoutingSession (logger);
		_engine.StateChanged += OnEngineStateChanged;
		_syncService.RemoteMixerCommandReceived += OnRemoteMixerCommandReceived;
	}

	private static string BuildKey (string sourceComputerName, string sourceMixId)
		=> new WaveCastStreamKey (sourceComputerName, sourceMixId).ToString ();

	private void OnEngineStateChanged (object? sender, WaveCastApplicationState state) {
		var connectedNow = state == WaveCastApplicationState.Connected;
		// Engine state changes that keep the same connected/disconnected value are ignored, so a
		// handshake starts once per transition into Connected and teardown runs once per
		// transition out of it.
		if (connectedNow == _connected)
			return;

		_connected = connectedNow;
		if (connectedNow)
			BeginHandshake ();
		else
			OnDisconnected ();
	}

	private void BeginHandshake () {
		var offer = new WaveCastRoutingInventory {
			ComputerName = _engine.GetLocalComputerName (),
			Entries = [.. _ledger.GetAll ()],
			Epoch = ++_connectionEpoch,
		};

		WaveCastRoutingInventory? bufferedPeerOffer;
		using (_lock.EnterScope ()) {
			// Abort first so a leaked prior session can't release this one.
			_session.GateToken?.Abort ();
			_session.GateToken = _gate.Suspend ("Wave Cast routing handshake", _negotiationWatchdog);
			_session.BeginOffering (offer);
			_offerAttempts = 0;
			// Consume an offer that may have raced in before this connection's offer went out.
			bufferedPeerOffer = _pendingPeerOffer;
			_pendingPeerOffer = null;
		}
		// Config pushes stay suspended until CompleteSession, AbortSession or OnDisconnected
		// resumes them; every exit path of the handshake must reach one of these.
		_syncService.SuspendConfigPushForRoutingHandshake ();
		SendOffer (offer);

		// With a buffered peer offer the session can move on at once, so no retry timer is
		// started.
		if (bufferedPeerOffer != null) {
			_logger.LogInformation ("Consuming buffered Wave Cast routing offer from {Peer}", bufferedPeerOffer.ComputerName);
			ProcessPeerOffer (bufferedPeerOffer);
			return;
		}

		_offerRetryTimer?.Dispose ();
		_offerRetryTimer = _timeProvider.CreateTimer (_ => OnOfferRetryTick (), null, _offerRetryInterval, _offerRetryInterval);
	}

	private void OnDisconnected () {
		StopTimers ();

		IWaveCastRoutingGateToken? token;
		IReadOnlyList<WaveCastRoutingConflict> abandoned;
		string sessionId;
		using (_lock.EnterScope ()) {
			// The pending conflicts and session id are captured before TryAbort, so the abort
			// signal and the completion event still reflect what was abandoned.
			abandoned = _session.PendingConflicts;
			sessionId = _session.SessionId;
			// Propose-and-commit: uncommitted picks are discarded, not applied.
			_session.TryAbort ();
			token = _session.GateToken;
			_session.GateToken = null;
			_pendingPeerOffer = null;
		}

		if (abandoned.Count > 0) {
			_logger.LogInformation ("Disconnected mid-negotiation — abandoning {Count} unresolved Wave Cast routing conflict(s) without committing", abandoned.Count);
			// Tell the peer the session was aborted so it doesn't commit the abandoned conflicts.
			if (sessionId.Length > 0)
				BroadcastSessionSignal (sessionId, WaveCastRoutingSessionOutcome.Aborted);
		}

		_syncService.ResumeConfigPushAfterRoutingHandshake ();
		// The gate token is aborted and the event raised on the dispatcher, matching the thread
		// that raises the other reconciler events.
		_dispatcher.TryEnqueue (() => {
			token?.Abort ();
			if (abandoned.Count > 0)
				ReconciliationCompleted?.Invoke (this, EventArgs.Empty);
		});
	}

	private void StopTimers () {
		_offerRetryTimer?.Dispose ();
		_offerRetryTimer = null;
	}

	private void CompleteSession () {
		IWaveCastRoutingGateToken? token;
		using (_lock.EnterScope ()) {
			token = _session.GateToken;
			_session.GateToken = null;
		}
		// The token is taken and cleared under the lock, then completed outside it, so a second
		// caller finds null and the token is completed at most once.
		token?.Complete ();
		_syncService.ResumeConfigPushAfterRoutingHandshake ();
		// Marks the config dirty so a push happens after resuming and the settled routing reaches
		// the peer.
		_syncService.ForceConfigDirty ();
	}

	private void AbortSession () {
		IWaveCastRoutingGateToken? token;
		using (_lock.EnterScope ()) {
			token = _session.GateToken;
			_session.GateToken = null;
		}
		// Same ordering as CompleteSession, except the gate token is aborted rather than
		// completed.
		token?.Abort ();
		_syncService.ResumeConfigPushAfterRoutingHandshake ();
		_syncService.ForceConfigDirty ();
	}

	/// <summary>
	/// Re-sends the offer while the session is still offering, and gives up after
	/// a fixed number of attempts.
	/// </summary>
	private void OnOfferRetryTick () {
		WaveCastRoutingInventory? offer = null;
		var abandon = false;
		using (_lock.EnterScope ()) {
			if (_session.Phase != WaveCastRoutingSessionPhase.Offering || _disposed) {
				_offerRetryTimer?.Dispose ();
				_offerRetryTimer = null;
				return;
			}

			// With a limit of 5, the fifth tick abandons the session without sending, so the offer
			// goes out once from BeginHandshake plus at most four retries about two seconds apart.
			if (++_offerAttempts >= MaxOfferAttempts) {
				_offerRetryTimer?.Dispose ();
				_offerRetryTimer = null;
				_session.TryAbort ();
				abandon = true;
			} else {
				offer = _session.LocalOffer;
			}
		}

		if (abandon) {
			_logger.LogWarning ("Wave Cast routing peer never offered after {Attempts} attempts - releasing all parked routing keys and resuming normal reconciliation", MaxOfferAttempts);
			// Abandoning releases every parked key, not only the ones in this offer, so routing is
			// not left waiting on a peer that never answered.
			_router.ReleaseAllRoutingKeys ();
			AbortSession ();
			return;
		}

		if (offer != null)
			SendOffer (offer);
	}

	private void SendOffer (WaveCastRoutingInventory offer) {
		var payload = JsonSerializer.Serialize (offer, RemoteMixerSerializerContext.Default.WaveCastRoutingInventory);
		_syncService.PushRemoteMixerCommand (RemoteMixerCommands.WaveCastRoutingOffer (payload));
	}

	private void OnRemoteMixerCommandReceived (object? sender, RemoteMixerCommandDto command) {
		if (command.CommandType is not (RemoteMixerCommandType.WaveCastRoutingOffer
			or RemoteMixerCommandType.WaveCastRoutingResolve
			or RemoteMixerCommandType.WaveCastRoutingSession))
			return;

		// Commands arrive on the sync service's thread; all three kinds are handled on the
		// dispatcher so session changes and events happen there.
		_dispatcher.TryEnqueue (() => {
			switch (command.CommandType) {
				case RemoteMixerCommandType.WaveCastRoutingOffer:
					OnPeerOfferReceived (command.RoutingPayload);
					break;
				case RemoteMixerCommandType.WaveCastRoutingResolve:
					OnPeerResolveReceived (command.RoutingPayload);
					break;
				case RemoteMixerCommandType.WaveCastRoutingSession:
					OnPeerSessionSignalReceived (command.RoutingPayload);
					break;
			}
		});
	}

	private void OnPeerOfferReceived (string? payload) {
		if (string.IsNullOrEmpty (payload))
			return;

		WaveCastRoutingInventory? peerInventory;
		try {
			peerInventory = JsonSerializer.Deserialize (payload, RemoteMixerSerializerContext.Default.WaveCastRoutingInventory);
		} catch (JsonException ex) {
			_logger.LogError (ex, "Failed to deserialize peer's Wave Cast routing offer");
			return;
		}

		if (peerInventory is null)
			return;

		// Unlocked check first, then re-checked under the lock: an offer arriving before this PC
		// starts offering is buffered (only the latest is kept) and consumed by BeginHandshake
		// instead of being rejected by the session.
		if (_session.Phase != WaveCastRoutingSessionPhase.Offering) {
			using (_lock.EnterScope ()) {
				if (_session.Phase != WaveCastRoutingSessionPhase.Offering) {
					_pendingPeerOffer = peerInventory;
					_logger.LogInformation ("Buffering Wave Cast routing offer from {Peer} — this PC is {Phase}, not yet offering", peerInventory.ComputerName, _session.Phase);
					return;
				}
			}
		}

		ProcessPeerOffer (peerInventory);
	}

	private void ProcessPeerOffer (WaveCastRoutingInventory peerInventory) {
		IReadOnlyList<WaveCastRoutingConflict> conflicts;
		WaveCastRoutingInventory? localOffer;
		using (_lock.EnterScope ()) {
			// Compare against what this PC last broadcast, not a fresh snapshot.
			localOffer = _session.LocalOffer;
			// If the session is not accepting (for example already aborted or settled), the offer
			// is dropped rather than buffered.
			if (!_session.TryAcceptPeerOffer (peerInventory, out conflicts)) {
				_logger.LogInformation ("Ignoring Wave Cast routing offer from {Peer} — session is {Phase}", peerInventory.ComputerName, _session.Phase);
				return;
			}
		}

		_logger.LogInformation ("Wave Cast routing session {SessionId} established with {Peer}", _session.SessionId, peerInventory.ComputerName);

		// Release the parked routing keys of both inventories, except those still in conflict.
		if (localOffer != null) {
			// Conflicting keys stay parked until a committed resolution releases or routes them in
			// ApplyCommitted.
			var conflictKeys = new HashSet<WaveCastStreamKey> (
				conflicts.Select (c => new WaveCastStreamKey (c.SourceComputerName, c.SourceMixId)));
			// Example: local entries A, B and peer entries B, C with B in conflict give the
			// releasable set {A, C}.
			var releasableKeys = new HashSet<WaveCastStreamKey> (
				new HashSet<WaveCastStreamKey> (
					localOffer.Entries.Select (e => new WaveCastStreamKey (e.SourceComputerName, e.SourceMixId))
						.Concat (peerInventory.Entries.Select (e => new WaveCastStreamKey (e.SourceComputerName, e.SourceMixId))))
					.Except (conflictKeys));
			if (releasableKeys.Count > 0)
				_router.ReleaseRoutingKeys (releasableKeys);
		}

		if (conflicts.Count == 0) {
			CompleteSession ();
			ReconciliationCompleted?.Invoke (this, EventArgs.Empty);
		} else {
			ConflictsDetected?.Invoke (this, conflicts);
		}
	}

	private void OnPeerResolveReceived (string? payload) {
		if (string.IsNullOrEmpty (payload))
			return;

		WaveCastRoutingResolutionSet? resolutionSet;
		try {
			resolutionSet = JsonSerializer.Deserialize (payload, RemoteMixerSerializerContext.Default.WaveCastRoutingResolutionSet);
		} catch (JsonException ex) {
			_logger.LogError (ex, "Failed to deserialize peer's Wave Cast routing resolution");
			return;
		}

		if (resolutionSet is null)
			return;

		bool sameSession;
		string currentSessionId;
		using (_lock.EnterScope ()) {
			// A resolution from another session must not be committed.
			sameSession = _session.BelongsTo (resolutionSet.SessionId);
			currentSessionId = _session.SessionId;
		}

		if (!sameSession) {
			_logger.LogInformation ("Ignoring Wave Cast routing resolution for session {Theirs} — current session is {Ours}", resolutionSet.SessionId, currentSessionId);
			return;
		}

		switch (resolutionSet.Phase) {
			case WaveCastRoutingResolutionPhase.Propose:
				// Legacy single-phase peer — apply directly, there is no commit phase.
				_logger.LogInformation ("Received a legacy Wave Cast routing proposal — committing it directly");
				CommitAndBroadcast (resolutionSet.Resolutions);
				break;
			case WaveCastRoutingResolutionPhase.Commit:
				// The peer's commits run through ApplyCommitted like local ones but are not
				// broadcast back, so commits do not echo between the two PCs.
				foreach (var committed in resolutionSet.Resolutions)
					ApplyCommitted (committed);
				FinishIfSettled ();
				break;
		}
	}

	private void OnPeerSessionSignalReceived (string? payload) {
		if (string.IsNullOrEmpty (payload))
			return;

		WaveCastRoutingSessionSignal? signal;
		try {
			signal = JsonSerializer.Deserialize (payload, RemoteMixerSerializerContext.Default.WaveCastRoutingSessionSignal);
		} catch (JsonException ex) {
			_logger.LogError (ex, "Failed to deserialize peer's Wave Cast routing session signal");
			return;
		}

		if (signal is null)
			return;

		bool sameSession, alreadyTerminal;
		using (_lock.EnterScope ()) {
			sameSession = _session.BelongsTo (signal.SessionId);
			// Already Settled or Aborted — don't double-restart/announce; also avoids an abort-echo loop between two PCs.
			alreadyTerminal = _session.IsTerminal;
		}

		if (!sameSession || alreadyTerminal)
			return;

		// Follow the partner's outcome — aborted drops any uncommitted local rounds too.
		_logger.LogInformation ("Peer ended Wave Cast routing session {SessionId} as {Outcome} — following", signal.SessionId, signal.Outcome);

		// Both outcomes first move the session into a terminal state so later signals for it are
		// ignored by the alreadyTerminal check.
		using (_lock.EnterScope ())
			_session.TryAbort ();

		if (signal.Outcome == WaveCastRoutingSessionOutcome.Aborted) {
			AbortSession ();
		} else {
			CompleteSession ();
		}

		ReconciliationCompleted?.Invoke (this, EventArgs.Empty);
	}

	private void BroadcastSessionSignal (string sessionId, WaveCastRoutingSessionOutcome outcome) {
		var signal = new WaveCastRoutingSessionSignal { SessionId = sessionId, Outcome = outcome };
		var payload = JsonSerializer.Serialize (signal, RemoteMixerSerializerContext.Default.WaveCastRoutingSessionSignal);
		_syncService.PushRemoteMixerCommand (RemoteMixerCommands.WaveCastRoutingSession (payload));
	}

	/// <summary>
	/// Conflicts are keys where one PC holds a routed entry while the other PC
	/// holds a removal tombstone (newest entry per key on each side).
	/// </summary>
	[SuppressMessage ("Globalization", "CA1305:Specify IFormatProvider", Justification = "Update to new .NET version")]
	[SuppressMessage ("Performance", "CA1854:Prefer the 'IDictionary.TryGetValue(TKey, out TValue)' method", Justification = "Update to new .NET version")]
	internal static IReadOnlyList<WaveCastRoutingConflict> ComputeConflicts (
			WaveCastRoutingInventory local,
			WaveCastRoutingInventory peer) {
		static Dictionary<string, WaveCastRoutingLedgerEntry> IndexNewestWins (WaveCastRoutingInventory inventory) {
			var index = new Dictionary<string, WaveCastRoutingLedgerEntry> (StringComparer.Ordinal);
			foreach (var entry in inventory.Entries) {
				var key = BuildKey (entry.SourceComputerName, entry.SourceMixId);
				// Ties keep the first entry seen, so with two entries stamped 10:00:00 and
				// 10:00:00 the earlier one in the list wins.
				if (!index.TryGetValue (key, out var existing) || entry.ChangedAtUtc > existing.ChangedAtUtc)
					index[key] = entry;
			}

			return index;
		}

		var localEntries = IndexNewestWins (local);
		var peerEntries = IndexNewestWins (peer);

		var conflicts = new List<WaveCastRoutingConflict> ();
		// Keys are walked in ordinal order so conflicts come out in a stable order whatever order
		// the inventories listed them in.
		foreach (var key in localEntries.Keys.Union (peerEntries.Keys, StringComparer.Ordinal).OrderBy (k => k, StringComparer.Ordinal)) {
			// A key present on only one side is not a conflict; only keys both sides know about
			// can disagree.
			if (!localEntries.TryGetValue (key, out var localEntry) || !peerEntries.TryGetValue (key, out var peerEntry))
				continue;

			if (localEntry.IsRouted == peerEntry.IsRouted)
				continue;

			var routedIsLocal = localEntry.IsRouted;
			var routedEntry = routedIsLocal ? localEntry : peerEntry;
			var routedComputerName = routedIsLocal ? local.ComputerName : peer.ComputerName;
			var tombstoneEntry = routedIsLocal ? peerEntry : localEntry;
			var tombstoneComputerName = routedIsLocal ? peer.ComputerName : local.ComputerName;

			conflicts.Add (new WaveCastRoutingConflict {
				SourceComputerName = localEntry.SourceComputerName,
				SourceMixId = localEntry.SourceMixId,
				SourceMixName = string.IsNullOrEmpty (routedEntry.SourceMixName) ? tombstoneEntry.SourceMixName : routedEntry.SourceMixName,
				DestinationComputerName = string.IsNullOrEmpty (routedEntry.DestinationComputerName) ? tombstoneEntry.DestinationComputerName : routedEntry.DestinationComputerName,
				DestinationChannelId = routedEntry.DestinationChannelId ?? tombstoneEntry.DestinationChannelId,
				DestinationChannelName = routedEntry.DestinationChannelName ?? tombstoneEntry.DestinationChannelName,
				RoutedSideIsRouted = true,
				RoutedSideChangedAtUtc = routedEntry.ChangedAtUtc,
				RoutedSideComputerName = routedComputerName,
				TombstoneSideIsRouted = false,
				TombstoneSideChangedAtUtc = tombstoneEntry.ChangedAtUtc,
				TombstoneSideComputerName = tombstoneComputerName,
			});
		}

		return conflicts;
	}

	/// <summary>
	/// Stamps the locally-picked resolutions with the current time, applies them
	/// locally and broadcasts them to the peer.
	/// </summary>
	[SuppressMessage ("Usage", "HAA0301:Closure allocation source", Justification = "Bounded once per reconciliation round.")]
	public void ApplyResolutions (IReadOnlyList<WaveCastRoutingResolution> resolutions) {
		if (resolutions.Count == 0)
			return;

		// Every row is restamped with the current time, overriding any time the caller set, so the
		// ledger records when this PC decided.
		var stamped = resolutions.Select (r => r with { ResolvedAtUtc = _timeProvider.GetUtcNow () }).ToList ();
		CommitAndBroadcast (stamped);
	}

	[SuppressMessage ("Usage", "HAA0301:Closure allocation source", Justification = "Bounded once per reconciliation round.")]
	private void CommitAndBroadcast (IReadOnlyList<WaveCastRoutingResolution> resolutions) {
		// Rows that already carry a time, such as a legacy peer's proposal, keep it; only
		// unstamped rows get the current time.
		var stamped = resolutions
			.Select (r => r.ResolvedAtUtc == default ? r with { ResolvedAtUtc = _timeProvider.GetUtcNow () } : r)
			.ToList ();

		// Apply locally before broadcasting the commit to the peer.
		foreach (var resolution in stamped)
			ApplyCommitted (resolution);

		// Broadcast the stamped set, not the caller's input rows — their timestamps may differ.
		Broadcast (stamped, WaveCastRoutingResolutionPhase.Commit);
		// Commits can come in several rounds; the session only closes and signals Settled once no
		// conflicts remain pending.
		FinishIfSettled ();
	}

	private void Broadcast (IReadOnlyList<WaveCastRoutingResolution> resolutions, WaveCastRoutingResolutionPhase phase) {
		var set = new WaveCastRoutingResolutionSet {
			Resolutions = [.. resolutions],
			Phase = phase,
			SessionId = _session.SessionId,
		};
		var payload = JsonSerializer.Serialize (set, RemoteMixerSerializerContext.Default.WaveCastRoutingResolutionSet);
		_syncService.PushRemoteMixerCommand (RemoteMixerCommands.WaveCastRoutingResolve (payload));
	}

	/// <summary>
	/// Applies one committed decision locally. Called for our own commits and for
	/// the peer's Commit broadcast, so both PCs run the same code path.
	/// </summary>
	[SuppressMessage ("Usage", "HAA0301:Closure allocation sources", Justification = "A commit applies a handful of decisions once.")]
	private void ApplyCommitted (WaveCastRoutingResolution resolution) {
		// The conflict is marked committed under the lock; the event fires below, outside it.
		WaveCastRoutingConflict? resolvedConflict;
		using (_lock.EnterScope ())
			resolvedConflict = _session.MarkCommitted (resolution.SourceComputerName, resolution.SourceMixId);

		// The PC whose name matches the source computer owns the mix and acts as sender; every
		// other PC acts as receiver.
		bool isOwner = resolution.SourceComputerName == _engine.GetLocalComputerName ();
		var keep = isOwner ? ApplyAsSender (resolution) : ApplyAsReceiver (resolution);

		// The ledger entry is written even when applying failed, recording the actual result: a
		// dropped route stores no destination channel.
		_ledger.CommitResolution (new WaveCastRoutingLedgerEntry {
			SourceComputerName = resolution.SourceComputerName,
			SourceMixId = resolution.SourceMixId,
			SourceMixName = resolution.SourceMixName,
			DestinationComputerName = resolution.DestinationComputerName,
			DestinationChannelId = keep ? resolution.DestinationChannelId : null,
			DestinationChannelName = keep ? resolution.DestinationChannelName : null,
			IsRouted = keep,
			ChangedAtUtc = resolution.ResolvedAtUtc == default ? _timeProvider.GetUtcNow () : resolution.ResolvedAtUtc,
		});

		// Keep the router in line with the outcome: expect the stream when kept, release its key otherwise.
		if (keep)
			_router.ExpectRouted (resolution.SourceComputerName, resolution.SourceMixId);
		else
			_router.ReleaseRoutingKeys (new HashSet<WaveCastStreamKey> { new WaveCastStreamKey (resolution.SourceComputerName, resolution.SourceMixId) });

		// ConflictResolved fires only when this call moved a pending conflict to committed; a
		// repeat commit for the same key raises nothing.
		if (resolvedConflict != null)
			ConflictResolved?.Invoke (this, resolvedConflict);
	}

	private void FinishIfSettled () {
		if (PendingConflicts.Count != 0)
			return;

		var sessionId = _session.SessionId;
		CompleteSession ();
		// Tell the peer the session is settled.
		if (sessionId.Length > 0)
			BroadcastSessionSignal (sessionId, WaveCastRoutingSessionOutcome.Settled);
		ReconciliationCompleted?.Invoke (this, EventArgs.Empty);
	}

	/// <summary>
	/// Applies a decision from the owning PC's side: keep the mix and point it at
	/// the resolved output, or turn its Wave Cast output off. Returns whether
	/// the mix ends up routed.
	/// </summary>
	[SuppressMessage ("Usage", "HAA0301:Closure allocation sources", Justification = "A commit applies a handful of decisions once.")]
	private bool ApplyAsSender (WaveCastRoutingResolution resolution) {
		// Mixes are matched by id only, not name; the name is used only when the mix must be
		// recreated.
		var mix = _audioMixer.Mixes.FirstOrDefault (m => m.AudioMixId.Id == resolution.SourceMixId);

		if (!resolution.Keep) {
			// The mix stays; only its Wave Cast output is turned off.
			mix?.SetHasWaveCastOutput (false);
			return false;
		}

		if (mix == null) {
			var newId = _audioMixer.AddAudioMix (resolution.SourceMixName, resolution.SourceMixId);
			// Recreating succeeds only if the mix returns with the same id, since the stream key
			// and the peer's entries refer to that id.
			if (newId == AudioMixId.Empty || newId.Id != resolution.SourceMixId) {
				// The recreate only counts when the mix landed back under its original ID;
				// otherwise the stray mix is removed again and the routing is dropped.
				_logger.LogWarning ("Could not recreate Wave Cast mix {MixId} ('{Name}') into its original slot (no free slot, or it was taken) — dropping the routing instead", resolution.SourceMixId, resolution.SourceMixName);
				if (newId != AudioMixId.Empty)
					_audioMixer.RemoveAudioMix (newId);
				return false;
			}
			mix = _audioMixer.Mixes.FirstOrDefault (m => m.AudioMixId.Id == newId.Id);
		}

		if (mix == null)
			return false;

		mix.SetHasWaveCastOutput (true);
		// Without a destination channel the output is enabled but the mix's existing destination
		// is left as it is.
		if (resolution.DestinationChannelId != null)
			mix.SetWaveCastDestination (new WaveCastDestination (resolution.DestinationComputerName, resolution.DestinationChannelId));

		return true;
	}

	/// <summary>
	/// Applies a decision from the receiving side: remove the stream's manual
	/// receive entry when dropped, otherwise place it on the resolved destination
	/// or add it as a manual receive stream. Returns whether the stream ends up routed.
	/// </summary>
	[SuppressMessage ("Usage", "HAA0302:DisplayClass allocation for 'ApplyAsReceiver'", Justification = "A commit applies a handful of decisions once.")]
	private bool ApplyAsReceiver (WaveCastRoutingResolution resolution) {
		if (!resolution.Keep) {
			_router.RemoveManualReceiveStream (resolution.SourceComputerName, resolution.SourceMixId);
			return false;
		}

		if (resolution.DestinationChannelId is { } channelId) {
			var inputs = _audioMixer.Inputs.OfType<IVirtualAudioInputModel> ();
			// The resolved destination, if it exists locally as a virtual input.
			var input = inputs.FirstOrDefault (c => c.InputId.Id == channelId);
			// Moving an existing stream is tried first; attaching runs only when there was nothing
			// to move.
			if (input != null)
				return _router.MoveToChannel (resolution.SourceComputerName, resolution.SourceMixId, resolution.SourceMixName, input)
					|| _router.AttachToChannel (resolution.SourceComputerName, resolution.SourceMixId, resolution.SourceMixName, input);
		}

		// No local destination — become the stream's manual receiver.
		return _router.TryAddManualReceiveStream (resolution.SourceComputerName, resolution.SourceMixId, resolution.SourceMixName);
	}

	public void Dispose () {
		if (_disposed)
			return;

		// Set before unsubscribing so a retry tick already running sees _disposed and stops its
		// timer.
		_disposed = true;
		_engine.StateChanged -= OnEngineStateChanged;
		_syncService.RemoteMixerCommandReceived -= OnRemoteMixerCommandReceived;
		StopTimers ();
		// Close the handshake window if the reconciler goes away mid-negotiation.
		IWaveCastRoutingGateToken? token;
		using (_lock.EnterScope ()) {
			token = _session.GateToken;
			_session.GateToken = null;
		}
		// Aborting rather than completing leaves the peer's outcome undecided locally; config push
		// is not resumed here.
		token?.Abort ();
	}
}
