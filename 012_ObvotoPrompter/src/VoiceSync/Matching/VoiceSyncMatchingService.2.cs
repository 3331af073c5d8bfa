/*
 * Matches spoken transcription text against the prompter script through the BririVel native
 * matcher. SetWordsAsync loads the script as indexed word tokens, while SetVisibleTextAsync and
 * SetCurrentWordIndexAsync record what is on screen and where reading stands. Match then cuts a
 * token window from those values and passes it, with the visible lines after the focus lines and
 * the current thresholds, to the matcher before wrapping the outcome. Token and threshold state is
 * guarded by _lock, and the three setters are serialized by _refreshLock, which SetWordsAsync
 * takes before _lock.
 */
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BririVel;
using Obvoto.Prompter.Configuration.Settings;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;
using System.Diagnostics;

namespace Obvoto.Prompter.VoiceSync.Matching;

internal sealed partial class VoiceSyncMatchingService : IVoiceSyncMatchingService, IDisposable
{
    private readonly ILogger<VoiceSyncMatchingService> _logger;
    /// <summary>
    /// Async mutex that serializes the setters; where both locks are held it is acquired before
    /// _lock.
    /// </summary>
    private readonly AsyncMutex _refreshLock = new();

    private readonly Lock _lock = new();
    /// <summary>
    /// Native threshold object passed to the matcher; the Sensitivity setter disposes the old
    /// instance after assigning a new one, and Dispose frees the last one.
    /// </summary>
    private tallarex_match_thresholds _thresholds;
    /// <summary>
    /// Script words in order; each token's index equals its list position, so Match can slice the
    /// window with Skip and Take.
    /// </summary>
    private readonly TokenVector _referenceTokens = [];

    private int _currentWordIndex = 0;
    private PrompterVisibleText _prompterVisibleText = new([]);

    private readonly double _tokenMatchThreshold;
    private readonly double _tokenMatchShortThreshold;
    private readonly double _lineMatchThreshold;
    private readonly double _tokenPositionDecay;

    /// <summary>
    /// Floor for the token window's end: with _currentWordIndex at 20, the window reaches at least
    /// word 30.
    /// </summary>
    private int CurrentMinHorizon => _currentWordIndex + 10;

    private double _sensitivity;
    /// <summary>
    /// Fine-tunes matching confidence. Higher values increase match environment strictness:
    /// require more certainty (avoid false positives), but may miss reads (false negatives).
    /// </summary>
    public double Sensitivity
    {
        get => _sensitivity;
        set
        {
            using var _ = _lock.EnterScope();
            _sensitivity = value;
            var previousThresholds = _thresholds;
            // Only the two token thresholds follow sensitivity, shifted by value and clamped to
            // 0..100; for example, base 70 with value 40 gives 100. The line threshold and decay
            // keep their settings.
            _thresholds = new tallarex_match_thresholds()
            {
                token_match =       Math.Clamp(_tokenMatchThreshold + value,      0, 100),
                token_match_short = Math.Clamp(_tokenMatchShortThreshold + value, 0, 100),
                line_match =        _lineMatchThreshold,
                token_position_decay = _tokenPositionDecay
            };
            // The old native object is released only after the new one is assigned, while _lock is
            // held, so Match cannot be using it.
            previousThresholds.Dispose();
        }
    }

    public VoiceSyncMatchingService(ISettingsService settingsService, ILogger<VoiceSyncMatchingService> logger)
    {
        _logger = logger;

        _tokenMatchThreshold =      settingsService.Get<double>(Settings.VoiceSync.TokenMatchThreshold);
        _tokenMatchShortThreshold = settingsService.Get<double>(Settings.VoiceSync.TokenMatchShortThreshold);
        _lineMatchThreshold =       settingsService.Get<double>(Settings.VoiceSync.LineMatchThreshold);
        _tokenPositionDecay =       settingsService.Get<double>(Settings.VoiceSync.TokenPositionDecay);
        // Initial thresholds take the settings as they are, without a sensitivity offset or
        // clamping.
        _thresholds = new tallarex_match_thresholds()
        {
            token_match = _tokenMatchThreshold,
            token_match_short = _tokenMatchShortThreshold,
            line_match = _lineMatchThreshold,
            token_position_decay = _tokenPositionDecay
        };
    }

    [LoggerMessage(Level = LogLevel.Debug, Message = "VSYNC_CONFIG|{Timestamp}|decay={Decay}|token={Token}|short={ShortToken}|line={Line}")]
    private partial void LogConfig(long timestamp, double decay, double token, double shortToken, double line);

    public VoiceSyncMatchResult? Match(string transcriptionText)
    {
        // Blank input returns null before locking or calling the matcher.
        if (string.IsNullOrWhiteSpace(transcriptionText))
            return null;

        using var _ = _lock.EnterScope();
        // Also null before SetWordsAsync or after Reset, when there is no script to match against.
        if (_referenceTokens.IsEmpty)
            return null;

        using StringVector lines = [.. _prompterVisibleText.Lines.Skip(BririVel.TALLAREX_DEFAULT_FOCUS_LINE_COUNT).Select(line => line.Text)];

        // The first focus lines only bound the token window, while the lines after them go to the
        // matcher as text. With no visible lines, both bounds fall back to 0.
        PrompterVisibleLine[] focusLines = [.. _prompterVisibleText.Lines.Take(BririVel.TALLAREX_DEFAULT_FOCUS_LINE_COUNT)];
        int firstFocusTokenIndex = focusLines.FirstOrDefault()?.FirstWordIndex ?? 0;
        int lastFocusTokenIndex = focusLines.LastOrDefault()?.LastWordIndex ?? 0;
        // Start is the later of the current word and the first focus word, and end is the later of
        // the horizon and the last focus word. For example, current 20 with focus words 18..25
        // gives 20..30.
        Range focusTokenRange = new(int.Max(_currentWordIndex, firstFocusTokenIndex), int.Max(CurrentMinHorizon, lastFocusTokenIndex));

        using TokenVector tokenVector = [];
        // The end is inclusive, hence the +1, so 20..30 copies 11 tokens. A start beyond the
        // script yields an empty vector.
        foreach (var token in _referenceTokens.Skip(focusTokenRange.Start.Value).Take(focusTokenRange.End.Value - focusTokenRange.Start.Value + 1))
        {
            tokenVector.Add(token);
        }

        using tallarex_match_result_string result = new();
        var sw = Stopwatch.StartNew();
        // The native call fills result in place and reports its status through the return code.
        tallarex_result resultCode = BririVel.default_matching_tokens_with_thresholds(transcriptionText, tokenVector, _thresholds, lines, result);
        sw.Stop();
        if (resultCode != tallarex_result.success)
        {
            // A failure is logged with the library's status text and yields null.
            _logger.LogWarning("BririVel matching failed: {Result}", BririVel.tallarex_result_string(resultCode));
            return null;
        }

        // A non-match is still returned with the matcher's score, index and type, because only a
        // failed call yields null.
        if (!result.is_match)
            return new VoiceSyncMatchResult(false, result.score, result.match_index, result.value, result.type);

        return new VoiceSyncMatchResult(
            IsMatch:      result.is_match,
            Score:        result.score,
            MatchIndex:   result.match_index,
            MatchedValue: result.value,
            MatchingType: result.type);
    }

    [LoggerMessage(Level = LogLevel.Debug,
        Message = "VSYNC_MATCH|{Timestamp}|{IsMatch}|{AbsWordIndex}|{RelWordIndex}|{RangeStart}|{Score}|{MatchType}|{MatchMs}|{DistFromCurrent}|{MatchedValue}")]
    private partial void LogMatch(long timestamp, bool isMatch, uint absWordIndex, uint relWordIndex,
        int rangeStart, float score, int matchType, double matchMs, int distFromCurrent, string? matchedValue);

    public void Reset()
    {
        using var _ = _lock.EnterScope();

        if (_disposed)
            return;

        // Only the script tokens are cleared, while visible text, word index and thresholds
        // remain, and Match returns null until words are set again.
        _referenceTokens.Clear();
    }

    private bool _disposed;
    /// <summary>
    /// Repeated calls return early through _disposed. Native thresholds and tokens are freed under
    /// _lock so no Match is mid-call, and the async mutex is disposed last, outside it.
    /// </summary>
    public void Dispose()
    {
        using (_lock.EnterScope())
        {
            if (_disposed)
                return;

            _disposed = true;

            _thresholds.Dispose();
            _referenceTokens.Dispose();
        }

        _refreshLock.Dispose();
    }

    public async Task SetWordsAsync(IList<string> words)
    {
        // Locks are taken as _refreshLock, then _lock, and the tokens are rebuilt under _lock
        // because Match reads them there.
        using var _ = await LockGuard.LockAsync(_refreshLock);
        using var lockScope = _lock.EnterScope();

        if (_disposed)
            return;

        _referenceTokens.Clear();

        // Each word becomes a Word token indexed by its list position, fully replacing the
        // previous script.
        foreach (var token in words.Select((x, i) => new tallarex_token_string
        {
            index = i,
            type = tallarex_token_type.Word,
            value = x,
        }))
        {
            _referenceTokens.Add(token);
        }
    }

    public async Task SetVisibleTextAsync(PrompterVisibleText visibleText)
    {
        using var _ = await LockGuard.LockAsync(_refreshLock);
        // Swapped under _refreshLock only, and the next Match takes its focus and context lines
        // from this value.
        _prompterVisibleText = visibleText;
    }

    [LoggerMessage(Level = LogLevel.Debug, Message = "VSYNC_VISIBLE|{ts}|{count}|{lineTexts}")]
    private partial void LogVisible(long ts, int count, string lineTexts);

    public async Task SetCurrentWordIndexAsync(int currentWordIndex)
    {
        using var _ = await LockGuard.LockAsync(_refreshLock);
        // Moves the window start and horizon used by later Match calls.
        _currentWordIndex = currentWordIndex;
    }

    [LoggerMessage(Level = LogLevel.Debug,
        Message = "VSYNC_WORDIDX|{Timestamp}|{CurrentWordIndex}|{MinHorizon}")]
    private partial void LogWordIndex(long timestamp, int currentWordIndex, int minHorizon);

    private readonly record struct TokenLinePosition(int LineIndex, int CharOffset, int Length);
}
