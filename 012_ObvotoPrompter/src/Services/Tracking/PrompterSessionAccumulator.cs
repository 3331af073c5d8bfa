/*
 * Measures how long a prompter is in use, splits that time into per-category totals and reports
 * each finished session through a callback. Every public entry point takes the lock and first adds
 * the time since the last timestamp to the open session, charged to the state that held during
 * that interval, and only then applies the change. A session is open only while the system is not
 * suspended, the prompter is on, and either chat content is shown or a scroll run is active. When
 * that condition stops holding, the totals go to the callback and the session is dropped. After
 * End, every call returns without effect.
 */
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.ViewModels.Content.Script;
using PrompterWindowMode = Obvoto.Prompter.Datatypes.Devices.PrompterWindowMode;

namespace Obvoto.Prompter.Services.Tracking;

/// <summary>
/// The reported usage-relevant state, combined from the device, voice sync and prompter window.
/// </summary>
internal readonly record struct PrompterUsageState(
    bool IsOn,
    PrompterContentMode ContentMode,
    bool IsScrolling,
    PrompterScrollPhase ScrollPhase,
    ScrollingMode ScrollingMode,
    bool IsVoiceSyncRunning,
    string? VoiceSyncLanguage,
    PrompterWindowMode WindowMode);

/// <summary>
/// Accumulates the usage times of a prompter session. All state changes are applied under a lock
/// to keep the session times and the reported usage state in sync.
/// </summary>
internal sealed class PrompterSessionAccumulator
{
    private readonly Lock _lock = new();
    private readonly bool _isVirtualPrompter;
    private readonly TimeProvider _timeProvider;
    private readonly Action<PrompterSessionTotals> _sessionEnded;

    /// <summary>
    /// The state in force since _lastTimestamp; elapsed time is charged to it before it is
    /// replaced.
    /// </summary>
    private PrompterUsageState _state;
    private long _lastTimestamp;
    /// <summary>
    /// A run starts only on a change from not scrolling to scrolling while on. Staying in a
    /// scrolling state keeps the current value, so after ScrollingStopped the run stays off until
    /// scrolling stops and starts again.
    /// </summary>
    private bool _isScrollRunActive;
    private bool _isSystemSuspended;
    private SessionTimes? _session;
    private bool _isEnded;

    public PrompterSessionAccumulator(
        PrompterUsageState initialState,
        bool isVirtualPrompter,
        bool isSystemSuspended,
        TimeProvider timeProvider,
        Action<PrompterSessionTotals> sessionEnded)
    {
        _isVirtualPrompter = isVirtualPrompter;
        _isSystemSuspended = isSystemSuspended;
        _timeProvider = timeProvider;
        _sessionEnded = sessionEnded;

        // The timestamp is taken before the first Apply; no session exists yet, so that first
        // AddElapsedTime adds nothing.
        _lastTimestamp = timeProvider.GetTimestamp();
        lock (_lock)
        {
            // Passing wasScrolling false makes an initial scrolling state count as the start of a
            // scroll run.
            Apply(initialState, wasScrolling: false, isScrollingStopped: false);
        }
    }

    /// <summary>
    /// Applies a change to the usage state; open elapsed time is added first.
    /// </summary>
    public void Update(Func<PrompterUsageState, PrompterUsageState> change)
    {
        lock (_lock)
        {
            if (_isEnded)
                return;

            // The old IsScrolling is passed so Apply can detect the start of scrolling.
            Apply(change(_state), _state.IsScrolling, isScrollingStopped: false);
        }
    }

    /// <summary>
    /// Ends the current scroll run when scrolling reached its natural end.
    /// </summary>
    public void ScrollingStopped()
    {
        lock (_lock)
        {
            if (_isEnded)
                return;

            // Reapplies the same state only to clear the scroll run; in Chat mode the session
            // stays open.
            Apply(_state, _state.IsScrolling, isScrollingStopped: true);
        }
    }

    /// <summary>
    /// Reads the totals of a still open session (including the time accumulated so far) and keeps
    /// this session open afterwards.
    /// </summary>
    public void ReadOpenSession(Action<PrompterSessionTotals> read)
    {
        lock (_lock)
        {
            if (_isEnded || _session is null)
                return;

            // Folds in the time up to now and advances the timestamp, so the time read here is not
            // counted twice.
            AddElapsedTime();
            // The callback runs while the lock is held.
            read(_session.ToTotals(_isVirtualPrompter));
        }
    }

    /// <summary>
    /// Ends the session permanently.
    /// </summary>
    public void End()
    {
        lock (_lock)
        {
            if (_isEnded)
                return;

            // Set before ending the session so any later call returns early.
            _isEnded = true;

            AddElapsedTime();
            EndSession();
        }
    }

    public void SystemSuspendChanged(bool isSuspended)
    {
        lock (_lock)
        {
            if (_isEnded || isSuspended == _isSystemSuspended)
                return;

            AddElapsedTime();
            _isSystemSuspended = isSuspended;
            // Suspension clears the run; on resume a run restarts only if still on and scrolling.
            // No session exists while suspended, so suspended time is never counted.
            _isScrollRunActive = !isSuspended && _state is { IsOn: true, IsScrolling: true };
            UpdateSession();
        }
    }

    private void Apply(PrompterUsageState newState, bool wasScrolling, bool isScrollingStopped)
    {
        AddElapsedTime();
        _state = newState;

        // Turning off or reaching the natural end clears the run; otherwise the run only changes
        // on the start of scrolling.
        if (newState is not { IsOn: true } || isScrollingStopped)
        {
            _isScrollRunActive = false;
        }
        else if (newState.IsScrolling && !wasScrolling)
        {
            _isScrollRunActive = true;
        }

        UpdateSession();
    }

    private void UpdateSession()
    {
        // Example: on, Script mode, scrolling starts, so a session opens; scrolling reaches its
        // end, the run clears, Script is not Chat, so the session is ended and reported.
        if (!_isSystemSuspended && _state.IsOn && (_state.ContentMode == PrompterContentMode.Chat || _isScrollRunActive))
        {
            // An existing session is kept, so totals continue across state changes.
            _session ??= new SessionTimes();
            return;
        }

        EndSession();
    }

    private void AddElapsedTime()
    {
        var now = _timeProvider.GetTimestamp();
        // With no session, the interval is discarded, but the timestamp still advances.
        _session?.Add(_state, _timeProvider.GetElapsedTime(_lastTimestamp, now), _isVirtualPrompter);
        _lastTimestamp = now;
    }

    private void EndSession()
    {
        if (_session is null)
            return;

        var totals = _session.ToTotals(_isVirtualPrompter);
        // Cleared before the callback, so each session's totals are reported once.
        _session = null;

        _sessionEnded(totals);
    }

    /// <summary>
    /// Running sums for one session; the categories do not have to add up to the duration.
    /// </summary>
    private sealed class SessionTimes
    {
        private readonly Dictionary<string, TimeSpan> _voiceSyncLanguages = new();
        private TimeSpan _duration;
        private TimeSpan _voiceSync;
        private TimeSpan _timeScript;
        private TimeSpan _timeChat;
        private TimeSpan _timeDisplay;
        private TimeSpan _scrollingConstant;
        private TimeSpan _scrollingVoiceSync;
        private TimeSpan _timeFloating;
        private TimeSpan _timeFullscreen;
        private TimeSpan _timeNotch;

        public void Add(PrompterUsageState state, TimeSpan elapsed, bool isVirtualPrompter)
        {
            // Duration counts every interval, whatever the content, scroll or window mode.
            _duration += elapsed;

            switch (state.ContentMode)
            {
                case PrompterContentMode.Script:
                    _timeScript += elapsed;
                    break;
                case PrompterContentMode.Chat:
                    _timeChat += elapsed;
                    break;
                case PrompterContentMode.Display:
                    _timeDisplay += elapsed;
                    break;
            }

            // In VoiceSync mode, scrolling time follows IsScrolling; in other modes it follows
            // ScrollPhase being Scrolling.
            if (state.ScrollingMode == ScrollingMode.VoiceSync)
            {
                if (state.IsScrolling)
                    _scrollingVoiceSync += elapsed;
            }
            else if (state.ScrollPhase == PrompterScrollPhase.Scrolling)
            {
                _scrollingConstant += elapsed;
            }

            if (state.IsVoiceSyncRunning)
            {
                _voiceSync += elapsed;

                if (!string.IsNullOrEmpty(state.VoiceSyncLanguage))
                    _voiceSyncLanguages[state.VoiceSyncLanguage] = _voiceSyncLanguages.GetValueOrDefault(state.VoiceSyncLanguage) + elapsed;
            }

            // Window-mode times are collected only for a virtual prompter.
            if (isVirtualPrompter)
            {
                switch (state.WindowMode)
                {
                    case PrompterWindowMode.Floating:
                        _timeFloating += elapsed;
                        break;
                    case PrompterWindowMode.Fullscreen:
                        _timeFullscreen += elapsed;
                        break;
                    case PrompterWindowMode.Notch:
                        _timeNotch += elapsed;
                        break;
                }
            }
        }

        /// <summary>
        /// The language dictionary is copied, so later additions do not change totals that were
        /// already returned.
        /// </summary>
        public PrompterSessionTotals ToTotals(bool isVirtualPrompter) => new()
        {
            Sessions = 1,
            SessionDuration = _duration,
            VoiceSync = _voiceSync,
            TimeScript = _timeScript,
            TimeChat = _timeChat,
            TimeDisplay = _timeDisplay,
            ScrollingConstant = _scrollingConstant,
            ScrollingVoiceSync = _scrollingVoiceSync,
            VirtualPrompterSessions = isVirtualPrompter ? 1 : 0,
            VirtualPrompterDuration = isVirtualPrompter ? _duration : TimeSpan.Zero,
            TimeFloating = _timeFloating,
            TimeFullscreen = _timeFullscreen,
            TimeNotch = _timeNotch,
            VoiceSyncLanguages = new Dictionary<string, TimeSpan>(_voiceSyncLanguages)
        };
    }
}
