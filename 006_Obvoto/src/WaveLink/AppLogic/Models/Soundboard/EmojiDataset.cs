using System;
using System.Collections.Generic;
using System.IO;

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

public static class EmojiDataset
{
    /// <summary>
    /// Embedded resource name (relative to the Obvoto.WaveLink.AppLogic assembly).
    /// </summary>
    public const string ResourceName = "Obvoto.WaveLink.AppLogic.Resources.Soundboard.emoji.tsv";

    public static IReadOnlyList<EmojiEntry> LoadBundled()
    {
        var assembly = typeof(EmojiDataset).Assembly;
        using var stream = assembly.GetManifestResourceStream(ResourceName)
            ?? throw new InvalidOperationException(
                $"Embedded resource '{ResourceName}' is missing.");
        using var reader = new StreamReader(stream);
        return Parse(reader);
    }

    public static IReadOnlyList<EmojiEntry> Parse(TextReader reader)
    {
        var entries = new List<EmojiEntry>();
        var seen = new HashSet<string>(StringComparer.Ordinal);

        // Skips blank lines, "#" comments, lines with fewer than three tab-separated fields,
        // unknown groups and empty emoji or name fields.
        while (reader.ReadLine() is { } raw)
        {
            if (raw.Length == 0 || raw[0] == '#')
                continue;

            var fields = raw.Split('\t');
            if (fields.Length < 3)
                continue;

            // The group name match is case-insensitive. A numeric string also parses as an enum
            // value.
            if (!Enum.TryParse<EmojiGroup>(fields[0], ignoreCase: true, out var group))
                continue;

            var emoji = fields[1].Trim();
            var name = fields[2].Trim();
            if (emoji.Length == 0 || name.Length == 0)
                continue;

            // Duplicate emoji are compared ordinally, and the first occurrence wins.
            if (!seen.Add(emoji))
                continue;

            // The fourth field is optional. Its keywords are comma-separated, trimmed, and empty
            // items are dropped.
            var keywordSource = fields.Length > 3 && fields[3].Length > 0
                ? fields[3].Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                : Array.Empty<string>();

            entries.Add(new EmojiEntry(emoji, name, group, keywordSource));
        }

        return entries;
    }
}
