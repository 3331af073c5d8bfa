/*
 * Answers COM QueryInterface calls on the managed SepiaEffect by passing them to the wrapped
 * native object, so a handled query returns that object's own interface pointer.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
    using global::System;

    public sealed partial class SepiaEffect : global::System.Runtime.InteropServices.ICustomQueryInterface
    {
        private bool IsOverridableInterface(in Guid iid)
        {
            return false;
        }

        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable stays NotHandled so the runtime answers it itself;
            // IsOverridableInterface returns false, so it excludes nothing further.
            if (IsOverridableInterface(in iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means success, with ppv holding the native
            // pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
