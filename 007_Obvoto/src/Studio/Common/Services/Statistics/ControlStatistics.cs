using System;
using System.Collections.Generic;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// How the on-screen controls were used, kept per year.
/// </summary>
public sealed class ControlStatistics
{
    /// <summary>The <see cref="ActionsBySource"/> key for the Stream Deck.</summary>
    public const string StreamDeckSource = "streamDeck";

    /// <summary>The <see cref="ActionsBySource"/> key for shortcuts.</summary>
    public const string ShortcutSource = "shortcut";

    /// <summary>Actions by the source that started them.</summary>
    public SortedDictionary<string, int> ActionsBySource { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary>Actions by action name.</summary>
    public Dictionary<string, int> Actions { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary>
    /// Brings a control document back to the sorted form writing it out would leave it in.
    /// </summary>
    internal void Normalize()
    {
        // Keys compare ordinally, so "streamDeck" and "StreamDeck" would count apart.
        ActionsBySource = SortedMap.Ordinal(ActionsBySource);
        // Actions is an unsorted Dictionary, so it is only recreated when null, not re-sorted. A
        // new one keeps the ordinal comparer.
        Actions ??= new Dictionary<string, int>(System.StringComparer.Ordinal);
    }
}
