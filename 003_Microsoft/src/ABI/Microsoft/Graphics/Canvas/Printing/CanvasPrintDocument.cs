/*
 * Moves CanvasPrintDocument objects between managed code and WinRT interface pointers for the
 * ICanvasPrintDocumentMethods.IID interface. Single objects are wrapped by the CreateMarshaler
 * pair or turned into owned pointers by FromManaged, and FromAbi turns a pointer back into the
 * projected class. The array methods apply those conversions to each element of an array or a
 * boxed ABI array. The Dispose methods release what the matching creators produced, and the
 * attribute class wraps a native document for managed use.
 */
namespace ABI.Microsoft.Graphics.Canvas.Printing {
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasPrintDocument {
        /// <summary>
        /// The generic argument ties the wrapper to CanvasPrintDocument, and the IID selects the
        /// document interface. A null document yields null.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.IID, true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.IID, true);
        /// <summary>
        /// A null reference gives a zero pointer. Otherwise the helper reads the pointer held by
        /// the reference.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        /// <summary>
        /// Casts the result of the projected class's own static FromAbi back to
        /// CanvasPrintDocument.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument FromAbi(nint thisPtr) => (global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument)global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument.FromAbi(thisPtr);
        /// <summary>
        /// Produces a raw pointer for the caller to own. It is zero for null, and otherwise it is
        /// the pointer detached from CreateMarshaler2's value, to be released later with
        /// DisposeAbi.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Builds one CreateMarshaler2 wrapper per element. Pass the result to
        /// DisposeMarshalerArray so the wrappers are released.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Converts the pointers in the boxed ABI array with FromAbi and writes the results into
        /// the caller's existing array instead of returning a new one.
        /// </summary>
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        /// <summary>
        /// Releases the marshalers in an array that CreateMarshalerArray produced.
        /// </summary>
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasPrintDocumentRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute {
        /// <summary>
        /// Receives an inspectable for a native print document, and its ObjRef becomes the backing
        /// reference of the new managed CanvasPrintDocument.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument(inspectable.ObjRef);
    }
}
