// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// one patch of a gradient mesh. 003's projection only passes patches on to the renderer, which is not rebuilt,
// so no field is named.
namespace Microsoft.Graphics.Canvas.Geometry;

public struct CanvasGradientMeshPatch
{
}
