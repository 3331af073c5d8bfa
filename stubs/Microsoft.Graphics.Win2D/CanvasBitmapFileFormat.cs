// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// the file format a bitmap is saved in.
namespace Microsoft.Graphics.Canvas;

public enum CanvasBitmapFileFormat
{
    Png,
}
