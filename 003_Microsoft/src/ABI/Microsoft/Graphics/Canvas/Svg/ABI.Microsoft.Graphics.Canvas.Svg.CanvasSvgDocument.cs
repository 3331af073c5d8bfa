namespace ABI.Microsoft.Graphics.Canvas.Svg
{
    /// <summary>
    /// Converts CanvasSvgDocument between managed objects and native pointers. A null object maps
    /// to a null pointer and back.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasSvgDocument
    {
        /// <summary>
        /// Creates a marshaler for the specified object.
        /// </summary>
        /// <param name="obj">The object to be marshaled.</param>
        /// <returns>A reference to the marshaled object.</returns>
        public unsafe static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ICanvasSvgDocumentMethods.IID, true) : null;
        /// <summary>
        /// Unlike CreateMarshaler, this variant has no null check of its own, so null handling is
        /// left to the library call.
        /// </summary>
        public unsafe static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument obj) => global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>.CreateMarshaler2(obj, ICanvasSvgDocumentMethods.IID);
        /// <summary>
        /// A null reference yields a zero pointer instead of throwing.
        /// </summary>
        public unsafe static global::System.IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>.GetAbi(value) : default;

        /// <summary>
        /// Creates an object from its ABI representation.
        /// </summary>
        /// <param name="thisPtr">The ABI representation of the object.</param>
        /// <returns>The created object.</returns>
        public unsafe static global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument FromAbi(global::System.IntPtr thisPtr)
        {
            // Defers to the projected class, which is responsible for reusing or creating the
            // managed wrapper for the pointer.
            return global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument.FromAbi(thisPtr);
        }

        /// <summary>
        /// Creates an ABI representation of the provided object.
        /// </summary>
        /// <param name="obj">The object to be converted.</param>
        /// <returns>The ABI representation of the object.</returns>
        public unsafe static nint FromManaged(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Each element goes through CreateMarshaler2. The returned array must be released with
        /// DisposeMarshalerArray.
        /// </summary>
        public unsafe static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// Gets the ABI representation of an array boxed as an object.
        /// </summary>
        /// <param name="box">The array wrapped in an object.</param>
        /// <returns>The ABI representation of the array.</returns>
        public unsafe static (int Length, nint Data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>.GetAbiArray(box);
        /// <summary>
        /// Creates an object from its ABI representation.
        /// </summary>
        /// <param name="box">The ABI representation of the array.</param>
        /// <returns>The created array.</returns>
        public unsafe static global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Fills the array with the projected type from the ABI type boxed as an object.
        /// </summary>
        /// <param name="array">The array to be filled with the projected objects.</param>
        /// <param name="box">The ABI array wrapped in an object.</param>
        /// <remarks>
        /// Is not supported on arrays of custom structs.
        /// </remarks>
        public unsafe static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Creates the ABI Representation of the array.
        /// </summary>
        /// <param name="array">The array to be marshaled.</param>
        /// <returns>The ABI representation of the array.</returns>
        public unsafe static (int Length, nint Data) FromManagedArray(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>.FromManagedArray(array, (o) => FromManaged(o));
        /// <summary>
        /// Disposes the marshaler.
        /// </summary>
        /// <param name="value">The marshaler object to dispose.</param>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value)
        {
            // Releasing is done with the general inspectable marshaler, so no disposal behaviour
            // here is specific to this type.
            global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        }

        /// <summary>
        /// Disposes the marshaler array.
        /// </summary>
        /// <param name="array">The marshaler array to dispose.</param>
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>.MarshalerArray array)
        {
            global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>.DisposeMarshalerArray(array);
        }

        /// <summary>
        /// Disposes the ABI.
        /// </summary>
        /// <param name="abi">The value to dispose.</param>
        public static void DisposeAbi(nint abi)
        {
            // Releases one reference obtained from FromManaged. Calling it twice on the same
            // pointer releases twice.
            global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        }

        /// <summary>
        /// Dispose the memory of the ABI array.
        /// </summary>
        /// <param name="box">The ABI array wrapped in the box.</param>
        public static void DisposeAbiArray(object box)
        {
            global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
        }
    }
}
namespace ABI.Microsoft.Graphics.Canvas.Svg
{
    using global::System;
    using global::System.Runtime.InteropServices;

    /// <summary>
    /// ComWrappers support for marshalling a WinRT object to a <see cref="global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument" />RCW.
    /// </summary>
    /// <remarks>
    /// The factory instance for this type is used so that for specific RuntimeClass types the native objects returned from <see cref="global::System.Runtime.InteropServices.Marshal.GetObjectForIUnknown" />
    /// are wrapped in an instance of that type instead of just a managed <see cref="global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument" />instance. This ensures the expected members are available
    /// on the instance even if not subscribed to an implemented interface. This also ensures for composed instances the outermost type is returned.
    /// </remarks>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasSvgDocumentRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Used when the runtime wraps a native SVG document. It always produces a
        /// CanvasSvgDocument built on the existing object reference.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument(inspectable.ObjRef);
        }
    }
}
