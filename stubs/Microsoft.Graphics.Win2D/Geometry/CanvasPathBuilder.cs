// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// builds a path from figures of lines; it records the figures, which CanvasGeometry.CreatePath takes over.
using System.Numerics;

namespace Microsoft.Graphics.Canvas.Geometry;

public sealed class CanvasPathBuilder : System.IDisposable
{
    private readonly List<(List<Vector2> Points, CanvasFigureLoop Loop)> _figures = [];
    private List<Vector2>? _current;

    public CanvasPathBuilder(ICanvasResourceCreator? resourceCreator)
    {
    }

    public CanvasFilledRegionDetermination FilledRegionDetermination { get; private set; }

    internal IReadOnlyList<(List<Vector2> Points, CanvasFigureLoop Loop)> Figures => _figures;

    public void SetFilledRegionDetermination(CanvasFilledRegionDetermination filledRegionDetermination) =>
        FilledRegionDetermination = filledRegionDetermination;

    public void BeginFigure(Vector2 startPoint)
    {
        if (_current is not null)
        {
            throw new InvalidOperationException("EndFigure must be called before BeginFigure starts another figure.");
        }
        _current = [startPoint];
    }

    public void AddLine(Vector2 endPoint)
    {
        (_current ?? throw new InvalidOperationException("AddLine must follow BeginFigure.")).Add(endPoint);
    }

    public void EndFigure(CanvasFigureLoop figureLoop)
    {
        _figures.Add((_current ?? throw new InvalidOperationException("EndFigure must follow BeginFigure."), figureLoop));
        _current = null;
    }

    public void Dispose()
    {
    }
}
