/*
 * Converts CanvasPreviewEventArgs objects between their managed projection and raw WinRT interface
 * pointers, one at a time or as arrays. Going from managed to native uses CreateMarshaler,
 * CreateMarshaler2 or FromManaged, all keyed by the ICanvasPreviewEventArgsMethods.IID interface
 * id, and going from native to managed uses FromAbi. Each Dispose method matches a creator by
 * type: DisposeMarshaler for a marshaler, DisposeMarshalerArray for a marshaler array, and
 * DisposeAbi for a raw pointer. The attribute class builds the managed wrapper for a native
 * object.
 */
namespace ABI.Microsoft.Graphics.Canvas.Printing {
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasPreviewEventArgs {
        /// <summary>
        /// A null object yields a null reference and no marshaler is created. Otherwise the object
        /// is wrapped against the interface id.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPreviewEventArgsMethods.IID, true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPreviewEventArgsMethods.IID, true);
        /// <summary>
        /// Returns a zero pointer for a null reference without calling the helper, so a null result
        /// from CreateMarshaler can be passed straight through.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs FromAbi(nint thisPtr) => (global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs)global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs.FromAbi(thisPtr);
        /// <summary>
        /// Null maps to a zero pointer. Otherwise Detach takes the raw pointer out of the temporary
        /// ObjectReferenceValue, so releasing it becomes the job of whoever receives the nint, for
        /// example through DisposeAbi.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Each element is wrapped by CreateMarshaler2, and the returned MarshalerArray is released
        /// with DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>.GetAbiArray(box);
        /// <summary>
        /// Uses FromAbi as the per-element converter, so each pointer in the boxed array becomes a
        /// projected CanvasPreviewEventArgs.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasPreviewEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute {
        /// <summary>
        /// Wraps the inspectable's object reference in the projected class, which gives a typed
        /// managed object for the native instance.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs(inspectable.ObjRef);
    }
}
