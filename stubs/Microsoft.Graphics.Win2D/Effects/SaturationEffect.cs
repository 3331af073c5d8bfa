// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// an effect description that composition turns into a saturation filter; it only holds its settings.
using Windows.Graphics.Effects;

namespace Microsoft.Graphics.Canvas.Effects;

public sealed class SaturationEffect : IGraphicsEffect
{
    public string Name { get; set; }

    public float Saturation { get; set; }

    public IGraphicsEffectSource Source { get; set; }
}
