/*
 * Moves CanvasFontFace runtime-class instances across the native boundary as interface pointers
 * tagged with ICanvasFontFaceMethods.IID. Single values go through MarshalInspectable, and arrays
 * through MarshalInterfaceHelper, which is handed the per-element converters defined here.
 * FromManaged detaches the pointer it creates, so the caller takes ownership of that reference and
 * releases it through DisposeAbi. A null object becomes a null marshaler or IntPtr.Zero. The RCW
 * factory attribute wraps an incoming inspectable's object reference in a new managed
 * CanvasFontFace.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices.Marshalling;
using WinRT;
using WinRT.Interop;
using static WinRT.ExceptionHelpers;
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct CanvasFontFace
    {
        /// <summary>
        /// Returns null for a null object; otherwise the marshaler keeps the interface reference
        /// alive until DisposeMarshaler releases it.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasFontFace obj) => obj is not null ? MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasFontFace>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ICanvasFontFaceMethods.IID, true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Text.CanvasFontFace obj) => MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasFontFaceMethods.IID, true);
        /// <summary>
        /// A null reference maps to IntPtr.Zero rather than throwing.
        /// </summary>
        public static IntPtr GetAbi(IObjectReference value) => value is not null ? MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Microsoft.Graphics.Canvas.Text.CanvasFontFace FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Text.CanvasFontFace.FromAbi(thisPtr);
        /// <summary>
        /// Detach hands the pointer out of the temporary value without releasing it, so the
        /// returned reference belongs to the caller; null gives IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasFontFace obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Each element is marshaled through CreateMarshaler2, so an array uses the same interface
        /// ID as a single value.
        /// </summary>
        public static MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontFace>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Text.CanvasFontFace[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontFace>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontFace>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Text.CanvasFontFace[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontFace>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Text.CanvasFontFace[] array, object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontFace>.CopyAbiArray(array, box, FromAbi);
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Text.CanvasFontFace[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontFace>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontFace>.MarshalerArray array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasFontFace>.DisposeMarshalerArray(array);
        public static void DisposeAbi(IntPtr abi) => MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class CanvasFontFaceRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds the managed wrapper directly from the inspectable's object reference.
        /// </summary>
        public override object CreateInstance(IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Text.CanvasFontFace(inspectable.ObjRef);

    }
}
