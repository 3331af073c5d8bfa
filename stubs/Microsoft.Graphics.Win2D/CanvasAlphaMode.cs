// Stand-in for Win2D (Microsoft.Graphics.Win2D), which no registry reached here serves (README.md):
// how a bitmap's alpha channel is read. 003 holds Win2D's enums in WinRT/GenericTypeInstantiations/WinRT.Interop.cs,
// which stays out of its build; 003's projection only passes this one on to the renderer, so no member is named.
namespace Microsoft.Graphics.Canvas;

public enum CanvasAlphaMode
{
}
