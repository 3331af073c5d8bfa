// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// what draws or builds Win2D resources hands one of these in; the renderer behind it is not rebuilt.
namespace Microsoft.Graphics.Canvas;

public interface ICanvasResourceCreator
{
}
