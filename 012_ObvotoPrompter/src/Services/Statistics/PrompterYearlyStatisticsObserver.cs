/*
 * Turns activity on a prompter into yearly statistics: words advanced while scrolling, chat
 * messages shown, chat time per platform, live time and totals for each run. It subscribes to the
 * prompter, its script mode, its chat settings and each connected chat. It also subscribes to
 * every chat connection. Chat time is measured in segments: each change under the lock calls
 * UpdateChatTime, which closes the open segment and opens a new one only while chat is shown.
 * RunEnded and CountOpenRun take and clear the measured details under the lock, then report
 * outside it. _isOpenRunCounted keeps a run counted early from being counted again when it ends.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Services.Tracking;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.ScriptLibrary;
using Obvoto.Studio.Common.Services.Statistics;

namespace Obvoto.Prompter.Services.Statistics;

// Data-only observation of the session — collects what the prompter ran

internal sealed class PrompterYearlyStatisticsObserver : IDisposable
{
    private readonly BasePrompterViewModel _prompter;
    private readonly ScriptModeViewModel _scriptMode;
    private readonly ChatSettingsViewModel _chat;
    private readonly IYearlyStatisticsRecorder _yearlyStatistics;
    private readonly TimeProvider _timeProvider;
    private readonly StatisticsDevice? _obvotoPrompter;
    private readonly Lock _lock = new();
    /// <summary>
    /// Connections whose PropertyChanged this observer subscribed to, kept so removed ones can be
    /// unsubscribed.
    /// </summary>
    private readonly HashSet<ChatConnectionViewModel> _connections = [];
    private readonly Dictionary<string, TimeSpan> _chatTimeByPlatform = [];

    /// <summary>
    /// A negative value means the next word change counts nothing and only sets a new baseline.
    /// </summary>
    private int _lastWordIndex;
    /// <summary>
    /// The script selected when scrolling last started, preferred over the current selection when a
    /// run is taken.
    /// </summary>
    private ScriptTime? _scrolledScript;
    /// <summary>
    /// Start of the open chat segment; null while chat time isn't being measured.
    /// </summary>
    private long? _chatShownSinceTimestamp;
    private bool _isOwnChannelLive;
    private TimeSpan _liveTime;
    private bool _isOpenRunCounted;
    private bool _isSystemSuspended;
    /// <summary>
    /// Platforms and live state captured when the segment opened, so elapsed time goes to what was
    /// shown during it, not to what is shown when it closes.
    /// </summary>
    private string[] _shownPlatforms = [];
    private bool _isDisposed;

    public PrompterYearlyStatisticsObserver(
        BasePrompterViewModel prompter,
        IYearlyStatisticsRecorder yearlyStatistics,
        TimeProvider timeProvider,
        bool isSystemSuspended)
    {
        _prompter = prompter;
        _scriptMode = prompter.ScriptMode;
        _chat = prompter.ChatMode.ChatSettingsViewModel;
        _yearlyStatistics = yearlyStatistics;
        _timeProvider = timeProvider;
        _isSystemSuspended = isSystemSuspended;
        // Baseline, so the first word change counts only the advance from here.
        _lastWordIndex = _scriptMode.CurrentWordIndex;

        // Only this prompter type reports a device, and that device is attached to every run's
        // statistics.
        if (prompter is ObvotoPrompterViewModel obvotoPrompter)
        {
            _obvotoPrompter = obvotoPrompter.StatisticsDevice;
            yearlyStatistics.DeviceConnected(_obvotoPrompter.Value);
        }

        _prompter.PropertyChanged += OnPrompterPropertyChanged;
        _scriptMode.PropertyChanged += OnScriptModePropertyChanged;
        _chat.ConnectedChats.CollectionChanged += OnConnectedChatsChanged;
        _chat.ChatMessageForwarded += OnChatMessageForwarded;
        _chat.LiveStatusChanged += OnLiveStatusChanged;

        // Subscribes to the existing connections and opens the first chat segment if chat is
        // already shown.
        using (_lock.EnterScope())
        {
            ObserveConnections();
            UpdateChatTime();
        }
    }

    public void RunEnded(PrompterSessionTotals run)
    {
        bool openRunCounted;
        RunDetails details;
        using (_lock.EnterScope())
        {
            openRunCounted = _isOpenRunCounted;
            // Cleared so the next run can again be counted early.
            _isOpenRunCounted = false;
            // Details are taken even when the run was already counted, so time measured after
            // CountOpenRun doesn't carry into the next run.
            details = TakeRunDetails();
        }

        if (!openRunCounted)
        {
            Count(run, details);
        }
    }

    public void CountOpenRun(PrompterSessionTotals runSoFar)
    {
        RunDetails details;
        using (_lock.EnterScope())
        {
            // A second early count before RunEnded does nothing and leaves the details
            // accumulating.
            if (_isOpenRunCounted)
            {
                return;
            }

            _isOpenRunCounted = true;
            details = TakeRunDetails();
        }

        Count(runSoFar, details);
    }

    public void SystemSuspendChanged(bool isSuspended)
    {
        using (_lock.EnterScope())
        {
            _isSystemSuspended = isSuspended;
            // While suspended no new segment opens, so suspended time isn't counted as chat.
            UpdateChatTime();
        }
    }

    private RunDetails TakeRunDetails()
    {
        // Flushes the open segment up to now; a new segment reopens at the same instant if chat is
        // still shown.
        UpdateChatTime();

        // The dictionary is copied because it is cleared right after.
        var details = new RunDetails(new Dictionary<string, TimeSpan>(_chatTimeByPlatform), _liveTime, _scrolledScript ?? SelectedScript());
        _chatTimeByPlatform.Clear();
        _liveTime = TimeSpan.Zero;
        _scrolledScript = null;
        return details;
    }

    private void Count(PrompterSessionTotals run, RunDetails details)
    {
        List<ScriptTime> scripts = [];
        // The script gets the run's script mode time rather than any measured time, and is left
        // out when the run had none.
        if (details.Script is { } script && run.TimeScript > TimeSpan.Zero)
        {
            scripts.Add(script with { Time = run.TimeScript });
        }

        // Chat times are capped at the run's chat mode time: 90 s measured for a platform in a run
        // with 60 s of chat becomes 60 s.
        _yearlyStatistics.PromptingRunEnded(new PromptingRunStatistics
        {
            Duration = run.SessionDuration,
            ScriptModeTime = run.TimeScript,
            ChatModeTime = run.TimeChat,
            ConstantScrollingTime = run.ScrollingConstant,
            VoiceSyncScrollingTime = run.ScrollingVoiceSync,
            ObvotoPrompter = _obvotoPrompter,
            DockedTime = run.TimeNotch,
            FloatingTime = run.TimeFloating + run.TimeFullscreen,
            FullscreenTime = run.TimeFullscreen,
            VoiceSyncTimeByLanguage = run.VoiceSyncLanguages,
            Scripts = scripts,
            ChatTimeByPlatform = details.ChatTimeByPlatform.ToDictionary(entry => entry.Key, entry => AtMostChatModeTime(entry.Value, run)),
            ChatLiveTime = AtMostChatModeTime(details.LiveTime, run),
        });
    }

    // Chat is measured in real time while it is shown, so a pause can make the measured chat
    // time stretch longer than the chat mode time of the run — chat cannot cover more of a run
    // than the run was in chat

    private static TimeSpan AtMostChatModeTime(TimeSpan time, PrompterSessionTotals run) =>
        time < run.TimeChat ? time : run.TimeChat;

    public void Dispose()
    {
        using (_lock.EnterScope())
        {
            if (_isDisposed)
            {
                return;
            }

            // Set before ObserveConnections so it sees no current connections and unsubscribes
            // from all of them.
            _isDisposed = true;
            ObserveConnections();
        }

        // Later calls return at the flag check, so handlers are detached and the device is
        // disconnected only once.
        _prompter.PropertyChanged -= OnPrompterPropertyChanged;
        _scriptMode.PropertyChanged -= OnScriptModePropertyChanged;
        _chat.ConnectedChats.CollectionChanged -= OnConnectedChatsChanged;
        _chat.ChatMessageForwarded -= OnChatMessageForwarded;
        _chat.LiveStatusChanged -= OnLiveStatusChanged;

        if (_obvotoPrompter is { } device)
        {
            _yearlyStatistics.DeviceDisconnected(device.Key);
        }
    }

    private void OnPrompterPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // These properties can change whether chat is shown, so the segment is closed and
        // reopened.
        if (e.PropertyName is nameof(BasePrompterViewModel.IsPoweredOn)
                           or nameof(BasePrompterViewModel.ContentMode)
                           or nameof(ObvotoPrompterViewModel.Status))
        {
            using (_lock.EnterScope())
            {
                UpdateChatTime();
            }
        }
    }

    private void OnConnectedChatsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        using (_lock.EnterScope())
        {
            // Subscriptions are updated first so the reread of shown platforms matches the new
            // connection set.
            ObserveConnections();
            UpdateChatTime();
        }
    }

    private void OnConnectionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Enabling or disabling a connection changes which platforms are shown.
        if (e.PropertyName is nameof(ChatConnectionViewModel.IsEnabled))
        {
            using (_lock.EnterScope())
            {
                UpdateChatTime();
            }
        }
    }

    private void OnScriptModePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ScriptModeViewModel.IsScrolling))
        {
            // Only the start of scrolling records the script; stopping keeps the recorded one.
            if (_scriptMode.IsScrolling)
            {
                using (_lock.EnterScope())
                {
                    _scrolledScript = SelectedScript();
                }
            }
        }
        else if (e.PropertyName == nameof(ScriptModeViewModel.CurrentWordIndex))
        {
            CountWordsRead();
        }
    }

    private void CountWordsRead()
    {
        int wordsRead;
        using (_lock.EnterScope())
        {
            var currentWordIndex = _scriptMode.CurrentWordIndex;
            // With a baseline of 10, an index of 25 while scrolling counts 15. Moving back gives a
            // negative count, and any change while not scrolling counts 0. Either way the baseline
            // moves, so jumps are never counted later.
            wordsRead = _scriptMode.IsScrolling && _lastWordIndex >= 0 ? currentWordIndex - _lastWordIndex : 0;
            _lastWordIndex = currentWordIndex;
        }

        // Reported outside the lock.
        if (wordsRead > 0)
        {
            _yearlyStatistics.CurrentWordAdvanced(wordsRead);
        }
    }

    private void OnChatMessageForwarded(object? sender, ChatConnectionViewModel connection)
    {
        if (connection.IsEnabled && IsShowingChat())
        {
            // Messages that arrive while the prompter isn't showing chat were never shown — leave them out

            _yearlyStatistics.ChatMessageShown();
        }
    }

    private void OnLiveStatusChanged(object? sender, EventArgs e)
    {
        using (_lock.EnterScope())
        {
            UpdateChatTime();
        }
    }

    private void UpdateChatTime()
    {
        var now = _timeProvider.GetTimestamp();
        if (_chatShownSinceTimestamp is { } flushFrom)
        {
            // Every platform shown in the segment gets the full elapsed time. Twitch and Kick
            // shown together for 30 s each get 30 s.
            var elapsed = _timeProvider.GetElapsedTime(flushFrom, now);
            foreach (var platform in _shownPlatforms)
            {
                _chatTimeByPlatform[platform] = _chatTimeByPlatform.GetValueOrDefault(platform) + elapsed;
            }

            if (_isOwnChannelLive)
            {
                _liveTime += elapsed;
            }
        }

        // The next segment starts at the same timestamp that closed the last one, so no time is
        // lost or counted twice.
        if (!_isDisposed && !_isSystemSuspended && IsShowingChat())
        {
            _chatShownSinceTimestamp = now;
            (_shownPlatforms, _isOwnChannelLive) = ReadShownChats();
        }
        else
        {
            // No segment is open, so the next UpdateChatTime adds nothing until chat is shown
            // again.
            _chatShownSinceTimestamp = null;
            _shownPlatforms = [];
            _isOwnChannelLive = false;
        }
    }

    /// <summary>
    /// Chat counts as shown only in chat content mode with the prompter on.
    /// </summary>
    private bool IsShowingChat() =>
        _prompter.ContentMode == PrompterContentMode.Chat &&
        PrompterUsageObserver.IsOn(_prompter);

    private (string[] Platforms, bool IsOwnChannelLive) ReadShownChats()
    {
        try
        {
            // Materialized once so the platform list and the live check see the same connections.
            var enabledConnections = _chat.ConnectedChats.Where(connection => connection.IsEnabled).ToList();

            // Distinct keeps a platform with several enabled connections from being counted more
            // than once per segment.
            return (enabledConnections.Select(connection => ToStatisticsPlatform(connection.Platform)).Distinct().ToArray(),
                enabledConnections.Any(connection => connection.ChatModel.IsSignedInAccount &&
                                                     connection.ChatModel.IsPolledLive));
        }
        catch (InvalidOperationException)
        {
            // If reading the connections throws, the segment opens with no platforms and not live.
            return ([], false);
        }
    }

    private void ObserveConnections()
    {
        // Once disposed the current set is empty, so every tracked connection is unsubscribed.
        var current = _isDisposed ? [] : _chat.ConnectedChats.ToArray();
        foreach (var removed in _connections.Except(current).ToList())
        {
            removed.PropertyChanged -= OnConnectionPropertyChanged;
            _connections.Remove(removed);
        }

        foreach (var added in current)
        {
            // Add returns false for a connection already tracked, so no handler is attached twice.
            if (_connections.Add(added))
            {
                added.PropertyChanged += OnConnectionPropertyChanged;
            }
        }
    }

    private ScriptTime? SelectedScript()
    {
        // Entries with a null or empty Guid give no script.
        if (_scriptMode.ScriptSelectionViewModel.SelectedScriptEntry is not { Guid.Length: > 0 } entry)
        {
            return null;
        }

        // Time is zero here; Count replaces it with the run's script time.
        return new ScriptTime(entry.Guid, entry.FriendlyName, TimeSpan.Zero);
    }

    /// <summary>
    /// Platforms without an explicit key fall back to their lower-cased enum name.
    /// </summary>
    private static string ToStatisticsPlatform(ChatPlatform platform) => platform switch
    {
        ChatPlatform.Twitch => "twitch",
        ChatPlatform.YouTube => "youtube",
        ChatPlatform.Kick => "kick",
        _ => platform.ToString().ToLowerInvariant()
    };

    // What the observer measured while the run was open — captured and cleared under the observer's lock
    private readonly record struct RunDetails(
        IReadOnlyDictionary<string, TimeSpan> ChatTimeByPlatform,
        TimeSpan LiveTime,
        ScriptTime? Script);
}
