/*
 * Moves CanvasGeometry objects across the WinRT boundary in both directions and creates managed
 * wrappers for native instances. Single values are marshaled by MarshalInspectable against the
 * ICanvasGeometryMethods IID. Arrays are handled by MarshalInterfaceHelper, which calls back into
 * CreateMarshaler2, FromManaged or FromAbi once per element. Each producing member has a Dispose
 * counterpart that releases what it created, and skipping that call would leave the native
 * references held.
 */
namespace ABI.Microsoft.Graphics.Canvas.Geometry
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasGeometry
    {
        /// <summary>
        /// Null input gives a null reference. Otherwise a reference is built for the CanvasGeometry
        /// interface IID.
        /// </summary>
        public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGeometryMethods.IID, true) : null;
        /// <summary>
        /// This does no null test of its own. FromManaged tests for null before it calls this.
        /// </summary>
        public static unsafe global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGeometryMethods.IID, true);
        /// <summary>
        /// Returns zero for a null reference.
        /// </summary>
        public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static unsafe global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.FromAbi(thisPtr);
        /// <summary>
        /// Detach hands the raw pointer to the caller, who then owns that reference and releases
        /// it, for example with DisposeAbi. Null maps to zero.
        /// </summary>
        public static unsafe nint FromManaged(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Builds one marshaler per element through CreateMarshaler2. DisposeMarshalerArray frees
        /// them.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry>.GetAbiArray(box);
        /// <summary>
        /// Each native element is converted to a managed object by FromAbi.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Each element is converted by FromManaged, so null entries become zero pointers.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry>.FromManagedArray(array, (o) => FromManaged(o));
        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry>.DisposeMarshalerArray(array);
        public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasGeometryRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Always creates a new CanvasGeometry over the ObjRef of the supplied inspectable.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry(inspectable.ObjRef);
    }
}
