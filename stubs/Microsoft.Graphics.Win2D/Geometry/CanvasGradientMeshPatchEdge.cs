// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// how an edge of a gradient mesh patch is antialiased. 003's projection only passes it on to the renderer, which is not rebuilt, so no member is named.
namespace Microsoft.Graphics.Canvas.Geometry;

public enum CanvasGradientMeshPatchEdge
{
}
