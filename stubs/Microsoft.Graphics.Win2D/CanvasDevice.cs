// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// the device that resources are created on. Win2D's native device is not rebuilt, so this one holds nothing.
namespace Microsoft.Graphics.Canvas;

public sealed class CanvasDevice : ICanvasResourceCreatorWithDpi, System.IDisposable
{
    public void Dispose()
    {
    }
}
