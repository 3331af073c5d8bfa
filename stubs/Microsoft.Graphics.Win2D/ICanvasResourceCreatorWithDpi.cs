// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// a resource creator that also fixes the DPI of what it creates.
namespace Microsoft.Graphics.Canvas;

public interface ICanvasResourceCreatorWithDpi : ICanvasResourceCreator
{
}
