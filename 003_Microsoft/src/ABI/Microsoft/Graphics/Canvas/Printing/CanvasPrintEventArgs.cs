/*
 * Handles the crossing of CanvasPrintEventArgs between the managed projection and native WinRT
 * pointers tied to the ICanvasPrintEventArgsMethods.IID interface. Outgoing objects become object
 * references or detached raw pointers, and incoming pointers are rebuilt through FromAbi, both
 * singly and element by element for arrays. Each Dispose method takes the kind of value one of the
 * creators returns and passes it to the WinRT helpers for release. The attribute class creates the
 * managed event args object around a native instance.
 */
namespace ABI.Microsoft.Graphics.Canvas.Printing {
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasPrintEventArgs {
        /// <summary>
        /// Null in gives null out. A non-null object is wrapped for the event args interface id.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintEventArgsMethods.IID, true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintEventArgsMethods.IID, true);
        /// <summary>
        /// Yields zero when no reference is present, so a null marshaler maps to a null native
        /// pointer.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        /// <summary>
        /// Delegates to the projected class's static FromAbi and casts the object it returns.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs FromAbi(nint thisPtr) => (global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs)global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs.FromAbi(thisPtr);
        /// <summary>
        /// Guards null with a zero pointer. Otherwise the pointer detached from CreateMarshaler2
        /// carries a reference that the receiver must release, for example through DisposeAbi.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// The lambda wraps each element with CreateMarshaler2, and the array is later freed with
        /// DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// Returns the element count and the data pointer of the native array held in the box.
        /// </summary>
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Fills the supplied array from the boxed ABI array, converting each pointer with FromAbi.
        /// </summary>
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        /// <summary>
        /// Frees the per-element marshalers of an array built by CreateMarshalerArray.
        /// </summary>
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Releases a boxed native array, such as one whose length and data FromManagedArray
        /// produced.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasPrintEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute {
        /// <summary>
        /// Creates the managed CanvasPrintEventArgs around the inspectable's object reference.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs(inspectable.ObjRef);
    }
}
