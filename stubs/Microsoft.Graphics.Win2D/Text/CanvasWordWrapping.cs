// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// whether text breaks onto new lines.
namespace Microsoft.Graphics.Canvas.Text;

public enum CanvasWordWrapping
{
    NoWrap,
}
