// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// an effect description that composition turns into a blend of its sources; it only holds its settings.
using System.Collections.Generic;
using Windows.Graphics.Effects;

namespace Microsoft.Graphics.Canvas.Effects;

public sealed class CompositeEffect : IGraphicsEffect
{
    public string Name { get; set; }

    public CanvasComposite Mode { get; set; }

    public IList<IGraphicsEffectSource> Sources { get; } = new List<IGraphicsEffectSource>();
}
