/*
 * Converts the projected CanvasCachedGeometry between its managed object and raw WinRT interface
 * pointers, and supplies the factory that wraps a native object in that projection. Single objects
 * go through MarshalInspectable with the IID taken from ICanvasCachedGeometryMethods. The array
 * forms pass each element to CreateMarshaler2, FromManaged or FromAbi through
 * MarshalInterfaceHelper. Whatever a Create or FromManaged member produces is released by its
 * Dispose counterpart: DisposeMarshaler, DisposeMarshalerArray, DisposeAbi or DisposeAbiArray.
 */
namespace ABI.Microsoft.Graphics.Canvas.Geometry
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasCachedGeometry
    {
        /// <summary>
        /// A null object returns a null reference without reaching MarshalInspectable. Any other
        /// object is wrapped as a reference for the CanvasCachedGeometry interface IID.
        /// </summary>
        public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasCachedGeometryMethods.IID, true) : null;
        /// <summary>
        /// This performs no null test of its own; FromManaged and the array helpers call it, and
        /// FromManaged checks for null first.
        /// </summary>
        public static unsafe global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasCachedGeometryMethods.IID, true);
        /// <summary>
        /// A null reference yields a zero pointer instead of calling into MarshalInterfaceHelper.
        /// </summary>
        public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static unsafe global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry.FromAbi(thisPtr);
        /// <summary>
        /// Detach takes the raw pointer out of the temporary marshaler value, so the caller now
        /// holds that reference and releases it later, for example through DisposeAbi. A null
        /// object yields zero.
        /// </summary>
        public static unsafe nint FromManaged(global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Each element is turned into a marshaler by CreateMarshaler2, and the resulting
        /// MarshalerArray is released through DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry>.GetAbiArray(box);
        /// <summary>
        /// Every native pointer in the box is turned back into a managed object by FromAbi.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry>.FromManagedArray(array, (o) => FromManaged(o));
        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry>.DisposeMarshalerArray(array);
        public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasCachedGeometryRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Always constructs a new CanvasCachedGeometry around the ObjRef of the given inspectable.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Geometry.CanvasCachedGeometry(inspectable.ObjRef);
    }
}
