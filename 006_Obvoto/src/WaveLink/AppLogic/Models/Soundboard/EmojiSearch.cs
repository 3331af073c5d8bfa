using System.Runtime.CompilerServices;

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>
/// Matching for the emoji picker's search box.
/// A query is one or more words; an emoji matches when every word names something about it
/// — that is, when the start of one of the emoji's name or keyword words begins with it.
/// </summary>
public static class EmojiSearch
{
    /// <summary>
    /// The query and the entry's words are split on this one set, so a query word can never hold a
    /// character the entry's words were broken on.
    /// </summary>
    private static readonly char[] Separators = [' ', '-', '_', ',', ':', '(', ')', '\'', '"', '.', '!', '?', '&', '/'];
    /// <summary>
    /// Keyed weakly on the entry, so an entry's words are built once and dropped with the entry; a
    /// record compares by value, but the table matches by reference.
    /// </summary>
    private static readonly ConditionalWeakTable<EmojiEntry, string[]> WordsCache = new();

    /// <summary>Breaks a query into its comparable, lower-cased words — empty when there is nothing to search for.</summary>
    public static IReadOnlyList<string> SplitQuery(string query)
    {
        if (string.IsNullOrWhiteSpace(query))
        {
            return [];
        }

        return query.Split(Separators, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Select(w => w.ToLowerInvariant())
                    .ToList();
    }

    /// <summary>True when every query word matches the start of some name or keyword word.</summary>
    public static bool Matches(EmojiEntry entry, IReadOnlyList<string> queryWords)
    {
        // An empty query matches everything; All over no words would say the same, but this skips
        // building the word cache.
        if (queryWords.Count == 0)
        {
            return true;
        }

        var words = WordsCache.GetValue(entry, Words);
        // Prefix match per word: "cat face" matches a name "grinning cat face", while "at" matches
        // nothing there.
        return queryWords.All(q => words.Any(w => w.StartsWith(q, StringComparison.Ordinal)));
    }

    /// <summary>The entries whose words match the query; the whole list when there is no query.</summary>
    public static IEnumerable<EmojiEntry> Filter(IEnumerable<EmojiEntry> entries, string query)
    {
        var words = SplitQuery(query);
        // Without a query the input sequence goes back as it is, not filtered or copied.
        return words.Count == 0
            ? entries
            : entries.Where(e => Matches(e, words));
    }

    /// <summary>The entry's name and keywords, broken into lower-cased words; computed once per entry.</summary>
    private static string[] Words(EmojiEntry entry)
    {
        var words = new List<string>();
        AddWords(words, entry.Name);
        foreach (var keyword in entry.Keywords)
        {
            AddWords(words, keyword);
        }

        return words.ToArray();
    }

    private static void AddWords(List<string> words, string text)
    {
        foreach (var word in text.Split(Separators, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            words.Add(word.ToLowerInvariant());
        }
    }
}
