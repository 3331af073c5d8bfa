// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// whether a figure of a path is closed.
namespace Microsoft.Graphics.Canvas.Geometry;

public enum CanvasFigureLoop
{
    Open,
    Closed,
}
