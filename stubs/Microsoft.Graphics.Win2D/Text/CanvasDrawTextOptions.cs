// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// options for drawing text (flags).
namespace Microsoft.Graphics.Canvas.Text;

[System.Flags]
public enum CanvasDrawTextOptions
{
    EnableColorFont = 1,
}
