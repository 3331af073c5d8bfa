/*
 * Marshals the scaled-font runtime class between projected objects and raw interface pointers,
 * singly or in arrays, keying each reference to the interface given by
 * ICanvasScaledFontMethods.IID and marking it agile. A caller either creates an object reference,
 * reads its pointer with GetAbi and later releases it with DisposeMarshaler, or takes an owned
 * pointer from FromManaged and releases it with DisposeAbi. The array conversions reuse the
 * single-object methods through the library helper. CanvasScaledFontRcwFactoryAttribute constructs
 * the projected wrapper from an inspectable object.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasScaledFont
    {
        /// <summary>
        /// Returns null for a null font, so no reference is created; otherwise the reference is
        /// typed with the IUnknown vtable.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasScaledFontMethods.IID, true /* isAgile */) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasScaledFontMethods.IID, true /* isAgile */);
        public static unsafe global::System.IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        /// <summary>
        /// Delegates to the projected type's own FromAbi, which decides what a zero pointer gives.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont FromAbi(global::System.IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont.FromAbi(thisPtr);
        /// <summary>
        /// Detaching hands the pointer out of the temporary value, so each call owes one release
        /// through DisposeAbi; null yields zero.
        /// </summary>
        public static unsafe global::System.IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// Returns the element count and data pointer that the helper takes from box.
        /// </summary>
        public static (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>.GetAbiArray(box);
        public static unsafe global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Fills the existing projected array from the native data in box, converting each element
        /// with FromAbi.
        /// </summary>
        public static unsafe void CopyAbiArray(global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>.CopyAbiArray(array, box, FromAbi);
        public static unsafe (int length, global::System.IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>.FromManagedArray(array, FromManaged);
        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>.DisposeMarshalerArray(array);
        /// <summary>
        /// Releases a pointer produced by FromManaged; DisposeAbiArray does the same for a whole
        /// native array.
        /// </summary>
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasScaledFontRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont(inspectable.ObjRef);
    }
}
