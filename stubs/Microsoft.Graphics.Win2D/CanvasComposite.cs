// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// how CompositeEffect combines its sources.
namespace Microsoft.Graphics.Canvas;

public enum CanvasComposite
{
    DestinationIn,
}
