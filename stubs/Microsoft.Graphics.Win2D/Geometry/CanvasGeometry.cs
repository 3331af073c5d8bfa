// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// a path geometry made by CanvasPathBuilder. Win2D's native Direct2D geometry is not rebuilt, so this
// one holds the figures and the fill rule only.
using System.Numerics;

namespace Microsoft.Graphics.Canvas.Geometry;

public sealed class CanvasGeometry : global::Windows.Graphics.IGeometrySource2D, System.IDisposable
{
    private CanvasGeometry(CanvasFilledRegionDetermination fill, IReadOnlyList<(List<Vector2> Points, CanvasFigureLoop Loop)> figures)
    {
        FilledRegionDetermination = fill;
        Figures = figures;
    }

    public CanvasFilledRegionDetermination FilledRegionDetermination { get; }

    /// <summary>The figures of the path: their points in order and whether each is closed.</summary>
    public IReadOnlyList<(List<Vector2> Points, CanvasFigureLoop Loop)> Figures { get; }

    public static CanvasGeometry CreatePath(CanvasPathBuilder pathBuilder) =>
        new(pathBuilder.FilledRegionDetermination, [.. pathBuilder.Figures]);

    public void Dispose()
    {
    }
}
