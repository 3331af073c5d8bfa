// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// which areas of a path count as inside.
namespace Microsoft.Graphics.Canvas.Geometry;

public enum CanvasFilledRegionDetermination
{
    Winding,
}
