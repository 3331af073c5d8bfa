// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): a width-to-height
// ratio, written in XAML as "16:9" or as a number.
using System.Globalization;

namespace CommunityToolkit.WinUI.Controls;

public readonly struct AspectRatio
{
    public AspectRatio(double width, double height)
    {
        Width = width;
        Height = height;
    }

    public AspectRatio(double ratio)
        : this(ratio, 1)
    {
    }

    public double Width { get; }

    public double Height { get; }

    public double Value => Width / Height;

    public static implicit operator AspectRatio(double ratio) => new(ratio);

    public static implicit operator double(AspectRatio aspectRatio) => aspectRatio.Value;

    public static AspectRatio ConvertToAspectRatio(string rawString)
    {
        var parts = rawString.Split(':');
        return parts.Length == 2
            ? new AspectRatio(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture))
            : new AspectRatio(double.Parse(rawString, CultureInfo.InvariantCulture));
    }

    public override string ToString() => Width.ToString(CultureInfo.InvariantCulture) + ":" + Height.ToString(CultureInfo.InvariantCulture);
}
