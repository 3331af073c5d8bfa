// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// where text sits down its layout box.
namespace Microsoft.Graphics.Canvas.Text;

public enum CanvasVerticalAlignment
{
    Center,
}
