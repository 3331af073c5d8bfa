// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): how often an animation
// runs: a count, or "Forever".
using System.Globalization;

namespace CommunityToolkit.WinUI.Animations;

public readonly struct RepeatOption
{
    private readonly int _value;

    private RepeatOption(int value) => _value = value;

    public static RepeatOption Once => new(1);

    public static RepeatOption Forever => new(-1);

    public static RepeatOption Count(int count) => new(Math.Max(0, count));

    public bool IsForever => _value < 0;

    public int Iterations => _value;

    public static RepeatOption Parse(string text)
        => text.Trim().Equals("Forever", StringComparison.OrdinalIgnoreCase)
            ? Forever
            : Count(int.Parse(text, CultureInfo.InvariantCulture));
}
