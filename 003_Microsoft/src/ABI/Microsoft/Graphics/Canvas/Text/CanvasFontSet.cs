/*
 * Marshals the font-set runtime class between its projected object and a raw interface pointer,
 * one object or a whole array at a time. For a single object, the caller either gets an object
 * reference from CreateMarshaler or CreateMarshaler2 and reads it with GetAbi, or turns the object
 * straight into an owned pointer with FromManaged. FromAbi and FromAbiArray wrap pointers back
 * into projected objects. CreateMarshalerArray, FromAbiArray, CopyAbiArray and FromManagedArray
 * give per-element work to the library helper through this struct's own conversion methods. The
 * dispose methods release what the matching create or convert step produced.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasFontSet
    {
        /// <summary>
        /// A null object stays null and never reaches the library; any other object gets a
        /// reference for the interface identified by ICanvasFontSetMethods.IID, marked agile.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasFontSet obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasFontSet>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasFontSetMethods.IID, true /* isAgile */) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Text.CanvasFontSet obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasFontSetMethods.IID, true /* isAgile */);
        public static unsafe global::System.IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Microsoft.Graphics.Canvas.Text.CanvasFontSet FromAbi(global::System.IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Text.CanvasFontSet.FromAbi(thisPtr);
        /// <summary>
        /// A null object gives a zero pointer; otherwise the value from CreateMarshaler2 is
        /// detached, so the returned pointer is no longer tied to a marshaler and is released with
        /// DisposeAbi.
        /// </summary>
        public static unsafe global::System.IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasFontSet obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontSet>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Text.CanvasFontSet[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontSet>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontSet>.GetAbiArray(box);
        public static unsafe global::Microsoft.Graphics.Canvas.Text.CanvasFontSet[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontSet>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::Microsoft.Graphics.Canvas.Text.CanvasFontSet[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontSet>.CopyAbiArray(array, box, FromAbi);
        public static unsafe (int length, global::System.IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Text.CanvasFontSet[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontSet>.FromManagedArray(array, FromManaged);
        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontSet>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontSet>.DisposeMarshalerArray(array);
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasFontSetRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the object reference held by the inspectable in a new projected font set.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Text.CanvasFontSet(inspectable.ObjRef);
    }
}
