namespace Obvoto.Prompter.VoiceSync.Models.Nemo;

/// <summary>
/// Parses a Nemo model's <c>tokens.txt</c> into a token-id-indexed dictionary.
/// </summary>
/// <remarks>
/// <para>
/// NeMo SPE vocabularies use the SentencePiece <c>▁</c> (U+2581) character as a word-boundary
/// marker. The returned dictionary has the marker replaced by a space.
/// </para>
/// </remarks>
internal static class NemoTokenVocabulary
{
    private const string _wordBoundaryMarker = "▁";

    private static readonly string[] _blankTokenNames = ["<blk>", "<blank>", "<pad>", "<eps>"];

    /// <summary>
    /// Parses a <c>tokens.txt</c> file, returning an id-&gt;symbol dictionary and the resolved
    /// index of the blank token. If no known blank token is found, the highest id is used.
    /// </summary>
    public static (Dictionary<int, string> Vocab, int BlankIndex) Load(IEnumerable<string> lines)
    {
        Dictionary<int, string> result = [];

        foreach (var rawLine in lines)
        {
            var line = rawLine.TrimEnd('\r', '\n');
            if (line.Length == 0)
            {
                continue;
            }

            // Splits on every space and rejoins all but the last field, so symbols containing
            // spaces survive and only the trailing number is the id.
            var lastSpace = line.Split(' ');
            if (lastSpace.Length < 2 || !int.TryParse(lastSpace[^1], out var id))
            {
                continue;
            }

            // A later line with a repeated id overwrites the earlier symbol.
            result[id] = string.Join(' ', lastSpace[..^1]);
        }

        if (result.Count == 0)
        {
            throw new InvalidOperationException("No tokens parsed from tokens file.");
        }

        // The blank match compares the raw symbol before marker replacement, ignoring case; with
        // several matches, dictionary enumeration order decides which is taken.
        var blankId = result.Where(kvp => _blankTokenNames.Contains(kvp.Value, StringComparer.OrdinalIgnoreCase))
                            .Select(kvp => (int?)kvp.Key)
                            .FirstOrDefault() ?? result.Keys.Max();

        return (
            result.ToDictionary(
                kvp => kvp.Key,
                kvp => kvp.Value.Replace(_wordBoundaryMarker, " ")),
            blankId);
    }
}
