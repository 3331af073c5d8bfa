/*
 * Accumulates prompter usage as an immutable record of counters and durations that serializes to
 * JSON under fixed property names. Add builds a new record from two totals by summing each field
 * and merging the per-language voice-sync times by key, so totals can be folded starting from
 * Empty. ToSummaryData turns the totals for one reporting period into a summary object, with
 * durations in whole seconds and each language's time added one at a time.
 */
namespace Obvoto.Prompter.Services.Tracking;

using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services.Tracking;
using System.Text.Json.Serialization;

/// <summary>
/// Prompter usage totals. Additive running totals: <see cref="Add"/> sums every counter and
/// duration, and merges the per-language voice-sync times by language.
/// </summary>
internal sealed record PrompterSessionTotals : IUsageTotals
{
    /// <summary>The shared all-zero totals.</summary>
    public static PrompterSessionTotals Empty { get; } = new();

    [JsonPropertyName("sessions")]
    public int Sessions { get; init; }

    [JsonPropertyName("sessionDuration")]
    public TimeSpan SessionDuration { get; init; }

    [JsonPropertyName("voiceSync")]
    public TimeSpan VoiceSync { get; init; }

    [JsonPropertyName("timeScript")]
    public TimeSpan TimeScript { get; init; }

    [JsonPropertyName("timeChat")]
    public TimeSpan TimeChat { get; init; }

    [JsonPropertyName("timeDisplay")]
    public TimeSpan TimeDisplay { get; init; }

    [JsonPropertyName("scrollingConstant")]
    public TimeSpan ScrollingConstant { get; init; }

    [JsonPropertyName("scrollingVoiceSync")]
    public TimeSpan ScrollingVoiceSync { get; init; }

    [JsonPropertyName("virtualPrompterSessions")]
    public int VirtualPrompterSessions { get; init; }

    [JsonPropertyName("virtualPrompterDuration")]
    public TimeSpan VirtualPrompterDuration { get; init; }

    [JsonPropertyName("timeFloating")]
    public TimeSpan TimeFloating { get; init; }

    [JsonPropertyName("timeFullscreen")]
    public TimeSpan TimeFullscreen { get; init; }

    [JsonPropertyName("timeNotch")]
    public TimeSpan TimeNotch { get; init; }

    // Never null when read: an unset map reads as the shared empty map.
    [JsonPropertyName("voiceSyncLanguages")]
    public IReadOnlyDictionary<string, TimeSpan> VoiceSyncLanguages
    {
        // A null passed to init, including a JSON null, also reads as the shared empty map.
        get => field ?? _noLanguages;
        init => field = value;
    }

    /// <summary>
    /// Only Sessions is checked, so totals with durations but zero sessions still count as empty.
    /// </summary>
    [JsonIgnore]
    public bool IsEmpty => Sessions == 0;

    /// <summary>
    /// Derived rather than stored; for example, 90 s of constant scrolling plus 30 s of voice-sync
    /// scrolling gives 120 s.
    /// </summary>
    [JsonIgnore]
    public TimeSpan ActiveScrolling => ScrollingConstant + ScrollingVoiceSync;

    /// <summary>
    /// Neither operand changes. Languages are grouped by key with the default string comparison, so
    /// "en" and "EN" stay separate. For example, {en: 2 min} added to {en: 1 min, de: 30 s} gives
    /// {en: 3 min, de: 30 s}.
    /// </summary>
    public PrompterSessionTotals Add(PrompterSessionTotals other) =>
        new()
        {
            Sessions = Sessions + other.Sessions,
            SessionDuration = SessionDuration + other.SessionDuration,
            VoiceSync = VoiceSync + other.VoiceSync,
            TimeScript = TimeScript + other.TimeScript,
            TimeChat = TimeChat + other.TimeChat,
            TimeDisplay = TimeDisplay + other.TimeDisplay,
            ScrollingConstant = ScrollingConstant + other.ScrollingConstant,
            ScrollingVoiceSync = ScrollingVoiceSync + other.ScrollingVoiceSync,
            VirtualPrompterSessions = VirtualPrompterSessions + other.VirtualPrompterSessions,
            VirtualPrompterDuration = VirtualPrompterDuration + other.VirtualPrompterDuration,
            TimeFloating = TimeFloating + other.TimeFloating,
            TimeFullscreen = TimeFullscreen + other.TimeFullscreen,
            TimeNotch = TimeNotch + other.TimeNotch,
            VoiceSyncLanguages = VoiceSyncLanguages.Concat(
                    other.VoiceSyncLanguages
                )
                .GroupBy(entry => entry.Key)
                .ToDictionary(
                    group => group.Key,
                    group => group.Aggregate(
                        TimeSpan.Zero,
                        (TimeSpan sum, KeyValuePair<string, TimeSpan> entry) =>
                            sum + entry.Value
                    )
                ),
        };

    // Durations are reported in whole seconds; fractions are truncated.
    public PrompterSessionSummaryData ToSummaryData(TimeSpan period)
    {
        // Each duration is truncated on its own, so the active-scrolling seconds can exceed the
        // sum of the two scrolling values. For example, 1.6 s plus 1.6 s reports 3 s active, but 1
        // s for each part.
        var data = new PrompterSessionSummaryData
        {
            mPeriodSec = Seconds(period),
            mSessions = Sessions,
            mSessionDurationSec = Seconds(SessionDuration),
            mActiveScrollingSec = Seconds(ActiveScrolling),
            mVoiceSyncSec = Seconds(VoiceSync),
            mTimeScriptSec = Seconds(TimeScript),
            mTimeChatSec = Seconds(TimeChat),
            mTimeDisplaySec = Seconds(TimeDisplay),
            mScrollingConstantSec = Seconds(ScrollingConstant),
            mScrollingVoiceSyncSec = Seconds(ScrollingVoiceSync),
            mVirtualPrompterSessions = VirtualPrompterSessions,
            mVirtualPrompterDurationSec = Seconds(VirtualPrompterDuration),
            mTimeFloatingSec = Seconds(TimeFloating),
            mTimeFullscreenSec = Seconds(TimeFullscreen),
            mTimeNotchSec = Seconds(TimeNotch),
        };

        // Each language is added after construction, and every language's time is truncated
        // separately.
        foreach ((string language, TimeSpan time) in VoiceSyncLanguages)
        {
            data.AddVoiceSyncLanguageTime(language, Seconds(time));
        }

        return data;
    }

    /// <summary>
    /// The cast truncates toward zero, so 59.9 s becomes 59 and -1.5 s becomes -1.
    /// </summary>
    private static long Seconds(TimeSpan time) => (long)time.TotalSeconds;

    /// <summary>
    /// This single instance is returned whenever no language map was set, so callers may share it.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, TimeSpan> _noLanguages =
        new Dictionary<string, TimeSpan>();
}
