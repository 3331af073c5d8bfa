using System.Collections.Generic;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// A completed prompting run, broken down into time buckets.
/// </summary>
public sealed record PromptingRunStatistics
{
    /// <summary>
    /// The total length of the run.
    /// </summary>
    public required TimeSpan Duration
    {
        get;
        init;
    }

    /// <summary>
    /// Time in script mode.
    /// </summary>
    public required TimeSpan ScriptModeTime
    {
        get;
        init;
    }

    /// <summary>
    /// Time in chat mode.
    /// </summary>
    public required TimeSpan ChatModeTime
    {
        get;
        init;
    }

    /// <summary>
    /// Time in constant scrolling (script mode).
    /// </summary>
    public required TimeSpan ConstantScrollingTime
    {
        get;
        init;
    }

    /// <summary>
    /// Time in voice sync scrolling (script mode).
    /// </summary>
    public required TimeSpan VoiceSyncScrollingTime
    {
        get;
        init;
    }

    /// <summary>
    /// The connected Obvoto Prompter during the run; <c>null</c> without one.
    /// </summary>
    public StatisticsDevice? ObvotoPrompter
    {
        // Not required, so a run created without setting it reports no prompter.
        get;
        init;
    }

    /// <summary>
    /// Time with the window docked (constrained layout).
    /// </summary>
    public required TimeSpan DockedTime
    {
        get;
        init;
    }

    /// <summary>
    /// Time with the window floating (unconstrained layout).
    /// </summary>
    public required TimeSpan FloatingTime
    {
        get;
        init;
    }

    /// <summary>
    /// Time in window fullscreen.
    /// </summary>
    public required TimeSpan FullscreenTime
    {
        get;
        init;
    }

    /// <summary>
    /// Voice sync time, keyed by voice-sync language.
    /// </summary>
    public required IReadOnlyDictionary<string, TimeSpan> VoiceSyncTimeByLanguage
    {
        // Record equality compares this dictionary by reference, so two runs with equal entries in
        // different instances are not equal.
        get;
        init;
    } = new Dictionary<string, TimeSpan>();

    /// <summary>
    /// Prompting time per script (script id, title, time); transient entries have no id.
    /// </summary>
    public required IReadOnlyList<ScriptTime> Scripts
    {
        // Compared by reference in record equality, like the other collections. Being required, it
        // is set at creation, so the empty default is replaced.
        get;
        init;
    } = [];

    /// <summary>
    /// Chat time, keyed by platform.
    /// </summary>
    public required IReadOnlyDictionary<string, TimeSpan> ChatTimeByPlatform
    {
        // Required like the other maps, so callers must always supply one, even when empty.
        get;
        init;
    } = new Dictionary<string, TimeSpan>();

    /// <summary>
    /// Time with a live chat connected.
    /// </summary>
    public required TimeSpan ChatLiveTime
    {
        get;
        init;
    }
}
