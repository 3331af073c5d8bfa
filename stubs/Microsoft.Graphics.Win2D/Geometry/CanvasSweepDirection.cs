// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// which way an arc of a path turns. 003's projection only passes it on to the renderer, which is not rebuilt, so no member is named.
namespace Microsoft.Graphics.Canvas.Geometry;

public enum CanvasSweepDirection
{
}
