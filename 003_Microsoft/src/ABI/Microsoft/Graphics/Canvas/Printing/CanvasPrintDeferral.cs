/*
 * Marshals CanvasPrintDeferral instances across the WinRT ABI. Managed objects become wrapped
 * references or raw pointers for the ICanvasPrintDeferralMethods.IID interface, and raw pointers
 * become projected objects again through FromAbi. The array variants run the single-item
 * conversions over the elements through MarshalInterfaceHelper. The attribute class turns an
 * inspectable native object into a managed CanvasPrintDeferral.
 */
namespace ABI.Microsoft.Graphics.Canvas.Printing {
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasPrintDeferral {
        /// <summary>
        /// Returns null for a null deferral. A non-null deferral is wrapped as an object reference
        /// for the deferral interface id.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDeferralMethods.IID, true) : null;
        /// <summary>
        /// Unlike CreateMarshaler, this method has no null check of its own, and FromManaged tests
        /// for null before calling it.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDeferralMethods.IID, true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral FromAbi(nint thisPtr) => (global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral)global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral.FromAbi(thisPtr);
        /// <summary>
        /// The ObjectReferenceValue is detached rather than disposed. The returned pointer
        /// therefore keeps its reference, and the receiver must release it, for instance with
        /// DisposeAbi.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : default;
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral>.GetAbiArray(box);
        /// <summary>
        /// FromAbi is passed as the converter, so each element is rebuilt the same way a single
        /// pointer would be.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Elements go through FromManaged, so a null entry handed to the lambda becomes a zero
        /// pointer and never reaches CreateMarshaler2.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral>.DisposeMarshalerArray(array);
        /// <summary>
        /// Releases a raw pointer, such as one produced by FromManaged.
        /// </summary>
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasPrintDeferralRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute {
        /// <summary>
        /// Builds the managed CanvasPrintDeferral from the native object's reference when a wrapper
        /// is needed for it.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDeferral(inspectable.ObjRef);
    }
}
