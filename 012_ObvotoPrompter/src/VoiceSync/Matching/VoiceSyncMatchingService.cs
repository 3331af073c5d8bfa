/*
 * Matches a speech transcription against the prompter script's word tokens with the native
 * BririVel engine and returns a match result, or null when there is nothing to match or the engine
 * fails. SetWordsAsync loads the script as indexed tokens, and SetVisibleTextAsync and
 * SetCurrentWordIndexAsync record where the reader is. Match uses these to cut a window of tokens
 * to search, and passes lines beyond the focus lines as extra reference text. Threshold values
 * come from settings for the current language. They are rebuilt when Sensitivity, Language or that
 * settings category changes.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BririVel;
using static Obvoto.Prompter.Configuration.Settings.VoiceSync;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.VoiceSync.Matching;

internal sealed partial class VoiceSyncMatchingService : IVoiceSyncMatchingService
{
    /// <summary>
    /// Serializes the three async setters against one another; of these, only SetWordsAsync also
    /// takes _lock.
    /// </summary>
    private readonly AsyncMutex _refreshLock = new();
    private readonly Lock _lock = new();
    private readonly ILogger<VoiceSyncMatchingService> _logger;
    private readonly ISettingsService _settingsService;

    private string _language;
    private Thresholds _thresholdSettings = Thresholds.Default;
    /// <summary>
    /// Native wrapper that RebuildThresholds replaces as a whole rather than changing in place;
    /// Match passes it to the engine.
    /// </summary>
    private tallarex_match_thresholds _thresholds = new();
    private readonly TokenVector _referenceTokens = new();
    private PrompterVisibleText _prompterVisibleText = new([]);
    private bool _disposed;
    private int _currentWordIndex;

    /// <summary>
    /// Keeps the search window at least ten words past the current word. For example, current index
    /// 40 gives a horizon of 50.
    /// </summary>
    private int CurrentMinHorizon => _currentWordIndex + 10;

    public double Sensitivity
    {
        get => field;
        set
        {
            // Acquire _lock *before* RebuildThresholds — RebuildThresholds disposes
            // and replaces the `tallarex_match_thresholds` native wrapper. Without the
            // lock, a concurrent Match(...) reading `_thresholds` could hit a
            // UseAfterFree on the C++ native handle. Reset()/Dispose() take the same
            // lock, so this keeps the whole family of readers/writers consistent.
            using var _ = _lock.EnterScope();
            field = value;
            RebuildThresholds();
        }
    }

    public string Language
    {
        get { using var _ = _lock.EnterScope(); return _language; }
        set
        {
            using var _ = _lock.EnterScope();
            _language = value;
            // Thresholds.For chooses the settings keys for this language, and the rebuild then
            // reads their values.
            _thresholdSettings = Thresholds.For(value);
            RebuildThresholds();
        }
    }

    public VoiceSyncMatchingService(ISettingsService settingsService, ILogger<VoiceSyncMatchingService> logger)
    {
        _logger = logger;
        _settingsService = settingsService;
        // Runs before the settings subscription with Sensitivity still at its default of zero, so
        // the first thresholds use the raw setting values.
        RebuildThresholds();
        _settingsService.Changed += OnSettingsChanged;
    }

    private void OnSettingsChanged(object? sender, (string category, string key) e)
    {
        using var _ = _lock.EnterScope();
        // Only the category is compared, so a change to any key in the current language's
        // threshold category triggers a rebuild.
        if (string.Equals(e.category, _thresholdSettings.Category, StringComparison.OrdinalIgnoreCase))
        {
            RebuildThresholds();
        }
    }

    private void RebuildThresholds()
    {
        // Once disposed, no new native wrapper is created that Dispose would never release.
        if (_disposed) return;
        var token = _settingsService.Get<double>(_thresholdSettings.TokenMatch);
        var shortToken = _settingsService.Get<double>(_thresholdSettings.TokenMatchShort);
        var line = _settingsService.Get<double>(_thresholdSettings.LineMatch);
        var positionDecay = _settingsService.Get<double>(_thresholdSettings.TokenPositionDecay);
        var distanceDecay = _settingsService.Get<double>(_thresholdSettings.TokenDistanceDecay);

        // Save the old wrapper BEFORE overwriting the field. Whether the caller holds
        // `_lock` (OnSettingsChanged, Sensitivity, Language setter) or not (constructor),
        // disposing first would open a window where `_thresholds` still points at a freed
        // native handle — a concurrent Match() reading it would hit UseAfterFree.
        // Dispose-after-assign closes the race: Match() that reads the field after the
        // assignment always sees a live wrapper; one that read the field a moment earlier
        // (holding a reference to the old wrapper) finishes before we Dispose it.
        var old = _thresholds;
        // Sensitivity shifts both token thresholds, and the result is clamped to 0..100; for
        // example, 85 plus 20 gives 100 and 85 minus 90 gives 0. The line and decay values pass
        // through unchanged.
        _thresholds = new tallarex_match_thresholds
        {
            token_match = Math.Clamp(token + Sensitivity, 0, 100),
            token_match_short = Math.Clamp(shortToken + Sensitivity, 0, 100),
            line_match = line,
            token_position_decay = positionDecay,
            token_distance_decay = distanceDecay,
        };
        old.Dispose();
    }

    [LoggerMessage(Level = LogLevel.Debug, Message = "VSYNC_CONFIG|{Timestamp}|decay={Decay}|token={Token}|short={ShortToken}|line={Line}|lang={Language}|distanceDecay={DistanceDecay}")]
    private partial void LogConfig(long timestamp, double decay, double token, double shortToken, double line, string language, double distanceDecay);

    public VoiceSyncMatchResult? Match(string transcriptionText)
    {
        // A blank transcription returns null before the lock is taken.
        if (string.IsNullOrWhiteSpace(transcriptionText))
            return null;
        using var _ = _lock.EnterScope();
        // Returns null when no words are loaded, either because SetWordsAsync was never called or
        // because Reset cleared them.
        if (_referenceTokens.IsEmpty) return null;
        using var referenceTallarexTokenVector = new StringVector();

        // Lines past the first TALLAREX_DEFAULT_FOCUS_LINE_COUNT go to the engine as reference text;
        // the focus lines themselves only widen the token range below.
        foreach (var word in _prompterVisibleText.Lines.Skip(global::Obvoto.BririVel.BririVel.TALLAREX_DEFAULT_FOCUS_LINE_COUNT)
                     .Select(line => line.Text))
        {
            referenceTallarexTokenVector.Add(word);
        }

        var visibleLines = _prompterVisibleText.Lines.Take(global::Obvoto.BririVel.BririVel.TALLAREX_DEFAULT_FOCUS_LINE_COUNT).ToArray();

        // With no visible lines, both bounds fall back to word 0.
        var firstVisibleIndex = visibleLines.FirstOrDefault()?.FirstWordIndex ?? 0;
        var lastVisibleIndex = visibleLines.LastOrDefault()?.LastWordIndex ?? 0;

        // The start is the later of the current word and the first focus word, and the end is the
        // later of the horizon and the last focus word. With current 40 and focus words 35..60 the
        // window is 40..60; with focus words 35..45 it is 40..50.
        var range = new Range(
            start: int.Max(_currentWordIndex, firstVisibleIndex),
            end: int.Max(CurrentMinHorizon, lastVisibleIndex));

        using var searchSetBuilder = new TokenVector();
        // The end is inclusive, hence the +1. Skip and Take stop at the end of the token list, so
        // a window running past the script yields fewer tokens, or none.
        foreach (var token in _referenceTokens.Skip(range.Start.Value).Take(range.End.Value - range.Start.Value + 1))
        {
            searchSetBuilder.Add(token);
        }

        // Filled in by the engine call with the match flag, score, index, value and type that the
        // result is built from.
        using var semanticCandidates = new tallarex_match_result_string();
        var sw = Stopwatch.StartNew();
        var result = global::Obvoto.BririVel.BririVel.default_matching_tokens_for_language(transcriptionText, searchSetBuilder, _thresholds, VoiceSyncLanguage.ToTag(_language), referenceTallarexTokenVector, semanticCandidates);
        sw.Stop();

        // An engine failure is logged and gives null, which keeps it distinct from a non-match,
        // which returns a result with a false flag.
        if (result != tallarex_result.TALLAREX_RESULT_SUCCESS)
        {
            _logger.LogWarning("BririVel matching failed: {Result}", global::Obvoto.BririVel.BririVel.tallarex_result_string(result));
            return null;
        }

        if (!semanticCandidates.is_match)
        {
            return new VoiceSyncMatchResult(false, semanticCandidates.score, semanticCandidates.match_index, semanticCandidates.value, semanticCandidates.type);
        }

        return new VoiceSyncMatchResult(semanticCandidates.is_match, semanticCandidates.score, semanticCandidates.match_index, semanticCandidates.value, semanticCandidates.type);
    }

    [LoggerMessage(Level = LogLevel.Debug, Message = "VSYNC_MATCH|{Timestamp}|{IsMatch}|{AbsWordIndex}|{RelWordIndex}|{RangeStart}|{Score}|{MatchType}|{MatchMs}|{DistFromCurrent}|{MatchedValue}")]
    private partial void LogMatch(long timestamp, bool isMatch, uint absWordIndex, uint relWordIndex, int rangeStart, float score, int matchType, double matchMs, int distFromCurrent, string matchedValue);

    public void Reset()
    {
        using var _ = _lock.EnterScope();
        if (_disposed) return;
        // Only the script tokens are cleared; the visible text and current word index stay as they
        // are.
        _referenceTokens.Clear();
    }

    public void Dispose()
    {
        // Unsubscribing first stops settings changes from reaching RebuildThresholds during
        // teardown; the _disposed check there covers any handler already running.
        _settingsService.Changed -= OnSettingsChanged;
        using (_lock.EnterScope())
        {
            // A repeated call returns here and does not dispose _refreshLock a second time.
            if (_disposed) return;
            _disposed = true;
            _thresholds.Dispose();
            _referenceTokens.Dispose();
        }
        _refreshLock.Dispose();
    }

    public async Task SetWordsAsync(IList<string> words)
    {
        // Takes _refreshLock before _lock, so a concurrent Match waits only for the token rebuild
        // and not for other setters.
        using var _ = await _refreshLock.LockAsync();
        using var _2 = _lock.EnterScope();
        if (_disposed) return;
        _referenceTokens.Clear();
        // Each token's index is its position in the list, and the Match window uses the same word
        // positions.
        foreach (var token in words.Select((x, i) => new tallarex_token_string { index = i, type = tallarex_token_type.Word, value = x }))
        {
            _referenceTokens.Add(token);
        }
    }

    public async Task SetVisibleTextAsync(PrompterVisibleText visibleText)
    {
        using var _ = await _refreshLock.LockAsync();
        // This assignment is made under _refreshLock but not _lock; the next Match call reads the
        // new lines when it computes its window.
        _prompterVisibleText = visibleText;
    }

    [LoggerMessage(Level = LogLevel.Debug, Message = "VSYNC_VISIBLE|{ts}|{count}|{lineTexts}")]
    private partial void LogVisible(long ts, int count, string lineTexts);

    public async Task SetCurrentWordIndexAsync(int currentWordIndex)
    {
        using var _ = await _refreshLock.LockAsync();
        // Moves the window start and horizon for the next Match call.
        _currentWordIndex = currentWordIndex;
    }

    [LoggerMessage(Level = LogLevel.Debug, Message = "VSYNC_WORDIDX|{Timestamp}|{CurrentWordIndex}|{MinHorizon}")]
    private partial void LogWordIndex(long timestamp, int currentWordIndex, int minHorizon);

    private readonly record struct TokenLinePosition(int LineIndex, int CharOffset, int Length);
}
