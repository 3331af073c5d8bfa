/*
 * Supplies the wrapper factory that turns a native WinRT object into a managed CanvasTypography,
 * built from the object reference held by the inspectable it is given.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasTypographyRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::Microsoft.Graphics.Canvas.Text.CanvasTypography(inspectable.ObjRef);
        }
    }
}
