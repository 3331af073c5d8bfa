using System.Runtime.CompilerServices;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Chat;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Central model for a single connected chat account.
/// Owns the adaptive poll cycle that discovers whether the user is live and, while live,
/// reads chat messages continuously.
/// </summary>
internal sealed class ConnectedChatModel : IDisposable
{
    internal event EventHandler<PrompterIncomingChatMessage>? ReceivedChatMessage;

    /// <summary>Moderation removals from this account's broadcasts (a message, or all of one user's).</summary>
    internal event EventHandler<ChatRemoval>? ReceivedChatRemoval;

    internal event EventHandler<LiveStatus>? ReceivedLiveStatus;

    internal event EventHandler? AuthError;

    /// <summary>Raised when a new broadcast becomes active for this account (multi-broadcast platforms only).</summary>
    internal event EventHandler<LiveBroadcastModel>? BroadcastAdded;

    /// <summary>Raised when a tracked broadcast is no longer active (multi-broadcast platforms only).</summary>
    internal event EventHandler<LiveBroadcastModel>? BroadcastRemoved;

    /// <summary>Raised when the user toggles the force-live demo override. Payload: (newValue, demoSourceKey).</summary>
    internal event EventHandler<(bool IsEnabled, string SourceKey)>? ForceLiveDemoModeChanged;

    /// <summary>Raised after <see cref="UpdateUserInfo"/> replaces the account's user info.</summary>
    internal event EventHandler? UserInfoChanged;

    internal Guid Id { get; init; } = Guid.NewGuid();
    internal ChatPlatform Platform { get; }
    internal bool IsMock { get; init; }

    /// <summary>A channel watched without its owner's sign-in, restored from settings.</summary>
    internal bool IsWatchedChannel { get; init; }

    /// <summary>The user's own signed-in account: neither a mock nor a watched channel.</summary>
    internal bool IsSignedInAccount => !IsMock && !IsWatchedChannel;

    internal LiveStatus LiveStatus
    {
        get
        {
            // Demo mode only raises IsLive; a real live status, with its viewer count, is returned
            // as is.
            if (!_forceLiveDemoMode || _rawLiveStatus.IsLive)
            {
                return _rawLiveStatus;
            }

            // With-expression copies the raw status, so the stored raw value stays unchanged.
            return _rawLiveStatus with { IsLive = true };
        }
    }

    /// <summary>Live as the last poll found it, without the force-live demo override.</summary>
    internal bool IsPolledLive => _rawLiveStatus.IsLive;

    internal bool ForceLiveDemoMode
    {
        get => _forceLiveDemoMode;
        set => SetForceLiveDemoMode(value);
    }

    /// <summary>
    /// Source key used to pre-populate the initial feed for a demo broadcast.
    /// On multi-broadcast platforms this is the demo broadcast's <see cref="LiveBroadcastModel.Id"/>;
    /// on single-broadcast platforms this is this account's own <see cref="Id"/>.
    /// Returns <c>null</c> when there is no demo broadcast.
    /// </summary>
    internal string? ForceLiveDemoSourceId
    {
        get
        {
            if (!_forceLiveDemoMode)
            {
                return null;
            }

            if (!SupportsMultipleBroadcasts)
            {
                return Id.ToString();
            }

            // Null on multi-broadcast platforms until AddDemoBroadcast has created the demo model.
            return _demoBroadcast?.Id.ToString();
        }
    }

    internal string DemoBroadcastTitle
    {
        get => _demoBroadcastTitle;
        set
        {
            if (_demoBroadcastTitle == value)
            {
                return;
            }

            _demoBroadcastTitle = value;

            if (_demoBroadcast is not null)
            {
                // The demo model is refreshed from a new stub that keeps its own ids and viewer
                // count and changes only the title.
                _demoBroadcast.Update(new LiveBroadcast(
                    BroadcastId: _demoBroadcast.BroadcastId,
                    LiveChatId: _demoBroadcast.LiveChatId,
                    Title: _demoBroadcastTitle,
                    ViewerCount: _demoBroadcast.ViewerCount));
            }
        }
    }

    /// <summary>
    /// Replaces live user metadata after automatic leaf-extraction refreshes the avatar URL.
    /// Notifies UI so bindings recompute <see cref="Thumbnail"/>.
    /// </summary>
    internal void UpdateUserInfo(ChatUserInfo userInfo)
    {
        _userInfo = userInfo;
        UserInfoChanged?.Invoke(this, EventArgs.Empty);
    }

    internal bool IsAuthError { get; private set; }
    internal string DisplayName => _userInfo.DisplayName;
    internal Uri? Thumbnail => _userInfo.Thumbnail;
    internal string PlatformUserId => _userInfo.Identifier;
    internal bool IsProfilePlaceholder => _userInfo.IsProfilePlaceholder;
    /// <summary>
    /// Computed on each read, so it follows the current quota and idle state.
    /// </summary>
    internal TimeSpan CurrentPollInterval => ComputePollInterval();

    internal bool SupportsMultipleBroadcasts => _chatPlatformProvider.SupportsMultipleBroadcasts;

    internal IReadOnlyCollection<LiveBroadcastModel> Broadcasts
    {
        get
        {
            if (_demoBroadcast is null)
            {
                // Returns a snapshot, so callers may enumerate while polls add or remove entries.
                return [.. _broadcasts.Values];
            }

            // The demo broadcast is appended here but never stored in _broadcasts, so polls never
            // remove it.
            return [.. _broadcasts.Values, _demoBroadcast];
        }
    }
    private readonly Dictionary<string, LiveBroadcastModel> _broadcasts = new();
    private LiveStatus _rawLiveStatus = LiveStatus.Default;

    private string _demoBroadcastTitle = "Demo Broadcast";

    // Poll interval schedule:
    //   • While broadcasts are active (_broadcasts.Count > 0): always _normalPollInterval.
    //   • Zero broadcasts for 1–4 consecutive polls: _normalPollInterval (grace period).
    //   • Zero broadcasts for _idlePollThreshold–(_deepIdlePollThreshold - 1): _idlePollInterval.
    //   • Zero broadcasts for _deepIdlePollThreshold+ consecutive polls: _deepIdlePollInterval.
    //   • Persistent API quota errors: _quotaPausePollInterval until a clean poll succeeds.
    private static readonly TimeSpan _normalPollInterval = TimeSpan.FromMinutes(1);
    private static readonly TimeSpan _idlePollInterval = TimeSpan.FromMinutes(2);
    private static readonly TimeSpan _deepIdlePollInterval = TimeSpan.FromMinutes(5);
    private static readonly TimeSpan _quotaPausePollInterval = TimeSpan.FromMinutes(30);

    private const int IdlePollThreshold = 5;
    private const int DeepIdlePollThreshold = 10;
    /// <summary>
    /// Number of regular live-status poll cycles per <c>liveChatMessages.list</c> viewer count refresh,
    /// counting the refreshing poll itself; the remaining cycles reuse the cached counts.
    /// </summary>
    private const int ViewerCountFetchCycle = 3;

    private static readonly TimeSpan _minImmediateRefreshGap = TimeSpan.FromSeconds(10);

    private ChatUserInfo _userInfo;
    private readonly IChatPlatformProvider _chatPlatformProvider;
    private readonly IChatClient _chatClient;
    private readonly ILogger<ConnectedChatModel> _logger;
    private readonly TimeProvider _timeProvider;
    /// <summary>False for accounts that are connected but dormant (not the active profile's preferred account).</summary>
    private readonly bool _canPoll;
    // Master CTS — cancelled only when the account is permanently removed or after an auth error.
    private readonly CancellationTokenSource _pollCts;

    // Per-active-period CTS — cancelled when the account deactivates (user opens another profile).
    // Linked from _pollCts so removal also cancels it automatically.
    private CancellationTokenSource? _pollLoopCts;

    // Single-broadcast (YouTube) message read loop — cancelled when the account deactivates.
    private CancellationTokenSource? _readChatCts;
    private PeriodicTimer? _pollTimer;
    private int _consecutiveNotLivePolls;
    private bool _isQuotaPaused;

    private bool _isPolling;
    private int _viewerCountPollCountdown;
    private DateTimeOffset _lastPollStartedAt;
    private bool _forceLiveDemoMode;
    private LiveBroadcastModel? _demoBroadcast;

    public ConnectedChatModel(
        ChatPlatform chatPlatform,
        ChatUserInfo userInfo,
        IChatClient chatClient,
        IChatPlatformProvider chatPlatformProvider,
        ILogger<ConnectedChatModel> logger,
        bool canPoll = true,
        TimeProvider? timeProvider = null)
    {
        Platform = chatPlatform;
        _userInfo = userInfo;
        _chatPlatformProvider = chatPlatformProvider;
        _chatClient = chatClient;
        _logger = logger;
        _timeProvider = timeProvider ?? TimeProvider.System;
        _canPoll = canPoll;
        _pollCts = new CancellationTokenSource();
    }

    // ---------------------------------------------------------------------------
    // Polling lifecycle
    // ---------------------------------------------------------------------------

    internal bool IsPollingActive => _pollLoopCts is not null;

    internal void SetPollingActive(bool active)
    {
        if (!_canPoll || _pollCts.IsCancellationRequested)
        {
            return;
        }

        if (active)
        {
            // Re-activation resets the idle count to zero, so the schedule starts again at the
            // normal interval.
            _consecutiveNotLivePolls = 0;
            // A countdown of zero makes the next broadcast poll fetch viewer counts.
            _viewerCountPollCountdown = 0;

            if (_pollLoopCts is null)
            {
                // The loop token is linked to _pollCts, so removing the account or an auth error
                // also ends this loop.
                _pollLoopCts = CancellationTokenSource.CreateLinkedTokenSource(_pollCts.Token);
                _ = RunPollLoopAsync(_pollLoopCts.Token);
            }
            else
            {
                // The loop already exists, so only the period is refreshed; a poll runs at once
                // unless one started less than _minImmediateRefreshGap ago.
                ApplyPollInterval();

                if (HasMinPollGapElapsed())
                {
                    _ = PollLiveStatusAsync();
                }
            }

            ResumeReading();
        }
        else
        {
            if (_pollLoopCts is null)
            {
                return;
            }

            // Cancelling the loop token ends RunPollLoopAsync, whose finally block disposes the
            // timer.
            _pollLoopCts.Cancel();
            _pollLoopCts.Dispose();
            _pollLoopCts = null;

            StopReading();

            // Tracked broadcasts are kept but stop reading; ResumeReading restarts them and the
            // next poll removes any that ended meanwhile.
            foreach (LiveBroadcastModel broadcast in _broadcasts.Values)
            {
                broadcast.StopReading();
            }
        }
    }

    private void ResumeReading()
    {
        // Multi-broadcast platforms (Twitch, Kick): restart per-broadcast IRC/WebSocket connections.
        // The next poll will detect any broadcasts that ended while we were inactive and clean them up.
        foreach (LiveBroadcastModel broadcast in _broadcasts.Values)
        {
            if (!broadcast.IsReading)
            {
                broadcast.StartReading();
            }
        }

        // Single-broadcast platforms (YouTube): restart the message read loop.
        // If the user is no longer live we leave it stopped and let the poll loop confirm the state.
        if (!SupportsMultipleBroadcasts && _rawLiveStatus.IsLive && !_isPolling)
        {
            _isPolling = true;
            _readChatCts = new CancellationTokenSource();
            _ = ReadMessagesLoopAsync(_readChatCts.Token);
        }
    }

    /// <summary>
    /// Before the first poll _lastPollStartedAt is the default value, so the gap always counts as
    /// elapsed.
    /// </summary>
    private bool HasMinPollGapElapsed()
        => _timeProvider.GetUtcNow() - _lastPollStartedAt >= _minImmediateRefreshGap;

    private TimeSpan ComputePollInterval()
    {
        // The quota pause wins over the idle tiers, so an idle account stays at 30 minutes until a
        // poll succeeds.
        if (_isQuotaPaused)
        {
            return _quotaPausePollInterval;
        }

        // The deep-idle check runs first because its threshold is higher; with thresholds 5 and
        // 10, polls 5–9 get 2 minutes and poll 10 onward gets 5.
        if (_consecutiveNotLivePolls >= DeepIdlePollThreshold)
        {
            return _deepIdlePollInterval;
        }

        if (_consecutiveNotLivePolls >= IdlePollThreshold)
        {
            return _idlePollInterval;
        }

        return _normalPollInterval;
    }

    private void ApplyPollInterval()
    {
        if (_pollTimer is null)
        {
            return;
        }

        // The new period applies from the next tick of the running PeriodicTimer.
        _pollTimer.Period = ComputePollInterval();
    }

    private void OnPollSucceeded(bool isLive)
    {
        if (_isQuotaPaused)
        {
            _isQuotaPaused = false;
            _logger.LogInformation("API quota recovered for {User} on {Platform} — resuming regular polling.", _userInfo.DisplayName, Platform);
        }

        // Only a successful poll changes the idle count; quota and other errors leave it where it
        // was.
        _consecutiveNotLivePolls = isLive ? 0 : _consecutiveNotLivePolls + 1;
        ApplyPollInterval();
    }

    private void OnQuotaExceeded()
    {
        if (!_isQuotaPaused)
        {
            _isQuotaPaused = true;
            _logger.LogWarning("API quota exhausted for {User} on {Platform} — pausing polls to one every {Interval}.",
                _userInfo.DisplayName, Platform, _quotaPausePollInterval);
        }

        ApplyPollInterval();
    }
    private async Task RunPollLoopAsync(CancellationToken loopToken)
    {
        // First poll fires immediately so we can detect live status without waiting for interval.
        PeriodicTimer timer = CreatePollingTimer(ComputePollInterval());
        _pollTimer = timer;
        try
        {
            do
            {
                if (HasMinPollGapElapsed())
                {
                    await PollLiveStatusAsync();
                }
            }
            while (await timer.WaitForNextTickAsync(loopToken));
        }
        catch (OperationCanceledException)
        {
        }
        finally
        {
            timer.Dispose();

            // Clears the field only if it still holds this timer, so a newer loop's timer is not
            // dropped.
            if (ReferenceEquals(_pollTimer, timer))
            {
                _pollTimer = null;
            }
        }
    }

    private PeriodicTimer CreatePollingTimer(TimeSpan interval) => new(interval);

    // ---------------------------------------------------------------------------
    // Live status poll
    // ---------------------------------------------------------------------------

    private async Task PollLiveStatusAsync()
    {
        // Checked before _lastPollStartedAt is stamped, so a skipped poll does not hold back the
        // next immediate refresh.
        if (_pollCts.IsCancellationRequested)
        {
            _logger.LogDebug("Poll skipped for {User} on {Platform} — polling was stopped after auth error.", _userInfo.DisplayName, Platform);
            return;
        }

        // Stamped before the call, so the gap is measured from when a poll starts, not when it
        // ends.
        _lastPollStartedAt = _timeProvider.GetUtcNow();

        if (SupportsMultipleBroadcasts)
        {
            await PollBroadcastsAsync();
            return;
        }

        try
        {
            _logger.LogDebug("Polling live status for {User} on {Platform}.", _userInfo.DisplayName, Platform);

            LiveStatus status = await _chatPlatformProvider.GetIsLiveAsync(_userInfo.Identifier, _pollCts.Token);

            bool wasLive = _rawLiveStatus.IsLive;
            _rawLiveStatus = status;
            // Any successful call clears the auth error flag set by an earlier failure.
            IsAuthError = false;

            OnPollSucceeded(status.IsLive);

            // Raises the effective status, so demo mode can still report live while the raw status
            // is not live.
            ReceivedLiveStatus?.Invoke(this, LiveStatus);

            if (status.IsLive && !_isPolling)
            {
                _isPolling = true;

                _logger.LogInformation("User {User} on platform {Platform} is live. Starting chat message loop.", _userInfo.DisplayName, Platform);

                _readChatCts = new CancellationTokenSource();
                _ = ReadMessagesLoopAsync(_readChatCts.Token);
            }
            else if (!status.IsLive)
            {
                if (wasLive)
                {
                    _logger.LogInformation("User {User} on platform {Platform} stopped streaming. Stopping chat message loop.", _userInfo.DisplayName, Platform);
                }

                // Also called when nothing is reading; StopReading does nothing if no read token
                // exists.
                StopReading();
            }
        }
        catch (OperationCanceledException)
        {
            // Cancellation is rethrown so the poll loop ends instead of counting it as a failed
            // poll.
            throw;
        }
        catch (ChatAuthenticationException)
        {
            _logger.LogWarning("Auth error during live status poll for {User} on {Platform} — stopping poll loop.", _userInfo.DisplayName, Platform);

            TriggerAuthError();
            // Cancelling the master token ends the loop and every linked token, and
            // SetPollingActive ignores later calls.
            _pollCts.Cancel();
        }
        catch (ChatQuotaExceededException)
        {
            OnQuotaExceeded();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Unexpected error polling live status for {User} on {Platform}.", _userInfo.DisplayName, Platform);
        }
    }

    /// <summary>
    /// Polls all active broadcasts for multi-broadcast platforms (Twitch, Kick).
    /// Adds new broadcasts, removes ended ones, and updates existing entries.
    /// </summary>
    private async Task PollBroadcastsAsync()
    {
        try
        {
            _logger.LogDebug("Polling active broadcasts for {User} on {Platform}.", _userInfo.DisplayName, Platform);

            // Viewer counts are always fetched while nothing is tracked, because there is no
            // cached count to patch in.
            bool includeViewerCounts = _broadcasts.Count == 0 || _viewerCountPollCountdown <= 0;
            IReadOnlyList<LiveBroadcast> active = await _chatPlatformProvider.GetActiveBroadcastsAsync(
                _userInfo.Identifier, includeViewerCounts, _pollCts.Token);
            IsAuthError = false;
            // Counts down from ViewerCountFetchCycle - 1 after a refreshing poll, so with a cycle
            // of 3 the counts are fetched on one poll, skipped on the next two, then fetched
            // again.
            _viewerCountPollCountdown = includeViewerCounts ? ViewerCountFetchCycle - 1 : _viewerCountPollCountdown - 1;

            if (!includeViewerCounts)
            {
                // Patch viewer counts from cache onto the fresh broadcast stubs so that
                // Twitch's unconditional Update() call doesn't reset them to 0.
                List<LiveBroadcast> patched = new();
                patched.AddRange(active.Select(broadcast =>
                {
                    // A broadcast first seen on a skipped poll keeps whatever count the stub
                    // carries, since there is no cached model to copy it from.
                    return _broadcasts.TryGetValue(broadcast.BroadcastId, out LiveBroadcastModel? existing)
                        ? broadcast with { ViewerCount = existing.ViewerCount }
                        : broadcast;
                }));
                active = patched;
            }

            HashSet<string> activeIds = new(active.Count);
            foreach (LiveBroadcast broadcast in active)
            {
                activeIds.Add(broadcast.BroadcastId);
            }

            // Remove broadcasts that are no longer active.
            foreach (LiveBroadcastModel existing in _broadcasts.Values.ToList())
            {
                if (!activeIds.Contains(existing.BroadcastId))
                {
                    _broadcasts.Remove(existing.BroadcastId);
                    existing.ReceivedChatMessage -= OnBroadcastMessage;
                    existing.ReceivedChatRemoval -= OnBroadcastRemoval;
                    _logger.LogInformation("Broadcast {BroadcastId} for {User} ended — removing.", existing.BroadcastId, _userInfo.DisplayName);
                    // Handlers get the model before it is disposed, so they can still read its
                    // state and detach.
                    BroadcastRemoved?.Invoke(this, existing);
                    existing.Dispose();
                }
            }

            // Add new broadcasts or update existing ones.
            foreach (LiveBroadcast broadcast in active)
            {
                if (_broadcasts.TryGetValue(broadcast.BroadcastId, out LiveBroadcastModel? existing))
                {
                    existing.Update(broadcast);

                    if (!existing.IsReading)
                    {
                        existing.StartReading();
                    }
                }
                else
                {
                    LiveBroadcastModel model = new(broadcast, _chatClient, _logger);
                    model.ReceivedChatMessage += OnBroadcastMessage;
                    model.ReceivedChatRemoval += OnBroadcastRemoval;
                    _broadcasts[broadcast.BroadcastId] = model;

                    _logger.LogInformation("New broadcast {BroadcastId} for {User} on {Platform} — starting chat loop.",
                        broadcast.BroadcastId, _userInfo.DisplayName, Platform);

                    // Raised before StartReading so subscribers are attached before the first
                    // message can arrive.
                    BroadcastAdded?.Invoke(this, model);
                    model.StartReading();
                }
            }

            int totalViewers = 0;
            foreach (LiveBroadcast broadcast in active)
            {
                totalViewers += broadcast.ViewerCount;
            }

            // The account counts as live when at least one broadcast is active; the viewer count
            // is the sum across all of them.
            _rawLiveStatus = new LiveStatus(IsLive: active.Count > 0, ViewerCount: totalViewers);
            OnPollSucceeded(_rawLiveStatus.IsLive);

            ReceivedLiveStatus?.Invoke(this, LiveStatus);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (ChatAuthenticationException)
        {
            _logger.LogWarning("Auth error during broadcast poll for {User} on {Platform} — stopping poll loop.", _userInfo.DisplayName, Platform);

            TriggerAuthError();
            _pollCts.Cancel();
        }
        catch (ChatQuotaExceededException)
        {
            OnQuotaExceeded();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Unexpected error polling broadcasts for {User} on {Platform}.", _userInfo.DisplayName, Platform);
        }
    }

    // ---------------------------------------------------------------------------
    // Force live demo mode
    // ---------------------------------------------------------------------------

    private void SetForceLiveDemoMode(bool value)
    {
        if (_forceLiveDemoMode == value)
        {
            return;
        }

        // Set before the demo broadcast is built, so LiveStatus already reports live when the
        // events below fire.
        _forceLiveDemoMode = value;

        string sourceKey;
        if (SupportsMultipleBroadcasts)
        {
            if (value)
            {
                // The demo broadcast flows through the normal Broadcasts collection so it shows
                // up in the account's saved list and stays clearable just like a real broadcast.
                AddDemoBroadcast();
                // The ! operators assume the demo broadcast exists exactly while demo mode is on,
                // because only this method adds or removes it.
                sourceKey = _demoBroadcast!.Id.ToString();
            }
            else
            {
                // The key is read before removal because RemoveDemoBroadcast clears the field.
                sourceKey = _demoBroadcast!.Id.ToString();
                RemoveDemoBroadcast();
            }
        }
        else
        {
            // Single-broadcast platforms (YouTube): the account itself is the broadcast.
            sourceKey = Id.ToString();
        }

        ReceivedLiveStatus?.Invoke(this, LiveStatus);
        ForceLiveDemoModeChanged?.Invoke(this, (value, sourceKey));
    }

    private void AddDemoBroadcast()
    {
        if (_demoBroadcast is not null)
        {
            return;
        }

        // The GUID suffix gives each demo broadcast a new id, so an earlier demo's feed key is not
        // reused.
        LiveBroadcast stub = new(
            BroadcastId: $"demo-{Guid.NewGuid()}",
            LiveChatId: string.Empty,
            Title: _demoBroadcastTitle,
            ViewerCount: 128);

        // The demo model is never started, so it reads no chat of its own.
        _demoBroadcast = new LiveBroadcastModel(stub, _chatClient, _logger);

        BroadcastAdded?.Invoke(this, _demoBroadcast);
    }

    private void RemoveDemoBroadcast()
    {
        if (_demoBroadcast is null)
        {
            return;
        }

        LiveBroadcastModel broadcast = _demoBroadcast;
        // The field is cleared before raising BroadcastRemoved, so handlers reading Broadcasts no
        // longer see it.
        _demoBroadcast = null;

        BroadcastRemoved?.Invoke(this, broadcast);
        broadcast.Dispose();
    }

    private void OnBroadcastMessage(object? sender, PrompterIncomingChatMessage e)
        => ReceivedChatMessage?.Invoke(this, e);

    private void OnBroadcastRemoval(object? sender, ChatRemoval e)
        => ReceivedChatRemoval?.Invoke(this, e);

    /// <summary>The web address of this account's channel, or null when the platform gives none.</summary>
    internal Task<Uri?> GetChannelUrlAsync(CancellationToken ct) => _chatPlatformProvider.GetChannelUrlAsync(_userInfo.Identifier ?? string.Empty, ct);

    private async Task ReadMessagesLoopAsync(CancellationToken ct)
    {
        try
        {
            await foreach (PrompterIncomingChatMessage message in ReadMessagesAsync(ct))
            {
                ReceivedChatMessage?.Invoke(this, message);
            }

            // Stream closed normally — YouTube ends the chat poll when the broadcast ends.
            // Trigger an immediate live-status poll to flip to not-live right away instead of
            // waiting for the next PeriodicTimer tick (which could be minutes away).
            _logger.LogDebug("Chat message stream for {User} on {Platform} ended normally — triggering immediate live-status poll.", _userInfo.DisplayName, Platform);

            // A read loop that ends after deactivation or removal does not start a poll, nor one
            // that ends right after a poll, so a chat that can't be read yet waits for the timer.
            if (!_pollCts.IsCancellationRequested && IsPollingActive && HasMinPollGapElapsed())
            {
                _ = PollLiveStatusAsync();
            }
        }
        catch (OperationCanceledException)
        {
            _logger.LogDebug("Chat message loop for {User} on {Platform} was cancelled.", _userInfo.DisplayName, Platform);
            StopReading();
        }
        catch (ChatAuthenticationException)
        {
            StopReading();
            _logger.LogWarning("Auth error reading chat messages for {User} on {Platform} — stopping poll loop.", _userInfo.DisplayName, Platform);

            TriggerAuthError();
            _pollCts.Cancel();
        }
        catch (Exception ex)
        {
            // Unexpected stream error — stop reading, then fall back to a live-status poll.
            StopReading();
            _logger.LogWarning(ex, "Error reading chat messages for {User} on {Platform}. Stopping message loop.", _userInfo.DisplayName, Platform);

            if (!_pollCts.IsCancellationRequested && IsPollingActive && HasMinPollGapElapsed())
            {
                _ = PollLiveStatusAsync();
            }
        }
        finally
        {
            // Reset in finally on every exit path, so the next live poll can start a new read
            // loop.
            _isPolling = false;
        }
    }

    // ---------------------------------------------------------------------------
    // Chat message reading
    // ---------------------------------------------------------------------------

    public async IAsyncEnumerable<PrompterIncomingChatMessage> ReadMessagesAsync([EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        string? liveChatId = await _chatPlatformProvider.GetLiveChatIdAsync(_userInfo.Identifier, cancellationToken);

        // No chat id means no messages: the stream ends at once, and the read loop then asks for a
        // status poll.
        if (string.IsNullOrEmpty(liveChatId))
        {
            yield break;
        }

        // The key uses this account's Id, matching ForceLiveDemoSourceId on single-broadcast
        // platforms.
        ChatSourceKey readKey = new(Id.ToString(), liveChatId, _userInfo.Identifier);

        // Only chat messages are read here; removals reach the broadcast models' readers.
        await foreach (ChatEvent chatEvent in _chatClient.ReadEventsAsync(readKey, new ChatResumeState(), cancellationToken))
        {
            if (chatEvent is ChatMessageEvent messageEvent)
            {
                yield return messageEvent.Message;
            }
        }
    }

    private void StopReading()
    {
        // Safe to call repeatedly; the field is cleared so a later call finds nothing to cancel.
        _readChatCts?.Cancel();
        _readChatCts?.Dispose();
        _readChatCts = null;
    }

    // ---------------------------------------------------------------------------

    internal Task TriggerPollAsync() => PollLiveStatusAsync();

    // ---------------------------------------------------------------------------
    // Auth error + cleanup
    // ---------------------------------------------------------------------------

    internal void TriggerAuthError()
    {
        _logger.LogDebug("Auth error banner triggered for {User} on {Platform}.", _userInfo.DisplayName, Platform);

        IsAuthError = true;
        AuthError?.Invoke(this, EventArgs.Empty);
    }

    private void StopPolling()
    {
        // After this the master token is disposed, so SetPollingActive and PollLiveStatusAsync
        // must not run on this instance any more.
        _pollCts.Cancel();
        _pollCts.Dispose();

        _pollLoopCts?.Dispose();
        _pollLoopCts = null;

        _pollTimer?.Dispose();
        _pollTimer = null;
    }

    public void Dispose()
    {
        StopPolling();
        StopReading();

        // Handlers are detached before each model is disposed, so late messages cannot reach this
        // account.
        foreach (LiveBroadcastModel broadcast in _broadcasts.Values)
        {
            broadcast.ReceivedChatMessage -= OnBroadcastMessage;
            broadcast.ReceivedChatRemoval -= OnBroadcastRemoval;
            broadcast.Dispose();
        }

        _broadcasts.Clear();

        _demoBroadcast?.Dispose();
        _demoBroadcast = null;
    }
}
