namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// Splits launch arguments into switches and their parameters: "/S", "-NoDriverUpdate", "/Run:Name" or
/// "/Run Name". Quoted text stays one token. A switch without a parameter gets an empty one.
/// </summary>
public static class CommandlineParser
{
    public static List<(string Switch, string Parameter)> Parse(string arguments)
    {
        var result = new List<(string Switch, string Parameter)>();
        foreach (var token in Tokenize(arguments))
        {
            var name = token.TrimStart('/', '-');
            if (name.Length > 0 && name.Length < token.Length)
            {
                var separator = name.IndexOfAny([':', '=']);
                result.Add(separator < 0 ? (name, string.Empty) : (name[..separator], name[(separator + 1)..]));
            }
            else if (result.Count > 0 && result[^1].Parameter.Length == 0)
            {
                // A plain token after a switch is that switch's parameter.
                result[^1] = (result[^1].Switch, token);
            }
        }
        return result;
    }

    private static IEnumerable<string> Tokenize(string arguments)
    {
        var current = new System.Text.StringBuilder();
        var inQuotes = false;
        foreach (var c in arguments)
        {
            if (c == '"')
            {
                inQuotes = !inQuotes;
            }
            else if (char.IsWhiteSpace(c) && !inQuotes)
            {
                if (current.Length > 0)
                {
                    yield return current.ToString();
                    current.Clear();
                }
            }
            else
            {
                current.Append(c);
            }
        }
        if (current.Length > 0)
        {
            yield return current.ToString();
        }
    }
}
