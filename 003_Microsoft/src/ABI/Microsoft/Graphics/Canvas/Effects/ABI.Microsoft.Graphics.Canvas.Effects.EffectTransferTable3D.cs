/*
 * Turns a native IInspectable into a managed EffectTransferTable3D, building a new wrapper around
 * its object reference each time CreateInstance is called.
 */
namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class EffectTransferTable3DRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::Microsoft.Graphics.Canvas.Effects.EffectTransferTable3D(inspectable.ObjRef);
        }
    }
}
