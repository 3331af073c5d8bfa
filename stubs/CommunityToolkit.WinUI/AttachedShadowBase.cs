// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the settings of a shadow
// that Effects.Shadow attaches to an element. Drawing the shadow is left to the platform (no renderer here).
using Microsoft.UI.Xaml;
using Windows.UI;

namespace CommunityToolkit.WinUI;

public abstract class AttachedShadowBase : DependencyObject
{
    public double BlurRadius { get; set; } = 12;

    public Color Color { get; set; } = Color.FromArgb(255, 0, 0, 0);

    public string Offset { get; set; } = "0";

    public double Opacity { get; set; } = 1;
}
