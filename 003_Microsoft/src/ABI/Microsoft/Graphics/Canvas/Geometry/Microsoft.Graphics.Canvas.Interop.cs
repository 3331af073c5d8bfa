/*
 * Converts Win2D geometry objects (CanvasGradientMesh, CanvasPathBuilder, CanvasStrokeStyle)
 * between their projected managed form and raw native interface pointers, singly and as arrays.
 * Each static struct wraps the same set of WinRT.MarshalInspectable and MarshalInterfaceHelper
 * calls. The only thing that changes between them is the projected type and the interface IID used
 * when a managed object is wrapped. Each struct has a matching RCW factory attribute that builds
 * the managed wrapper when a native object of that class reaches managed code. Marshalers created
 * here are released by the matching Dispose* method.
 */
#pragma warning disable 0105
using System;
using Microsoft.Graphics.Canvas.Geometry;
using Microsoft.Graphics.Canvas;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using System.Numerics;
using Windows.Graphics.Effects;
using Windows.Graphics;
using Microsoft.Graphics.DirectX;
using Windows.Graphics.Display;
#pragma warning restore 0105

#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value 'yyy'

#nullable enable
namespace ABI.Microsoft.Graphics.Canvas.Geometry
{
    /// <summary>
    /// Holds static members only and is hidden from editor completion; callers reach it by name
    /// when marshaling CanvasGradientMesh across the ABI.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    unsafe public struct CanvasGradientMesh
    {
        /// <summary>
        /// A null object gives a null reference rather than a marshaler. Otherwise the object is
        /// wrapped for the ICanvasGradientMesh IID through an IUnknown-shaped vtable. A non-null
        /// result should later go to DisposeMarshaler.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshMethods.IID) : null;
        /// <summary>
        /// Has no null test of its own, so a null argument is handled entirely by
        /// MarshalInspectable.CreateMarshaler2; the struct result is what FromManaged and
        /// CreateMarshalerArray build on.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshMethods.IID);
        /// <summary>
        /// A null reference maps to IntPtr.Zero, so callers can pass the result of CreateMarshaler
        /// straight through without checking it.
        /// </summary>
        public static IntPtr GetAbi(global::WinRT.IObjectReference value) => value is null ? IntPtr.Zero : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        /// <summary>
        /// Hands the native pointer to the projected class's own FromAbi, so the rules for
        /// producing the managed wrapper live in that class.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh.FromAbi(thisPtr);
        /// <summary>
        /// Null maps to IntPtr.Zero. Otherwise Detach takes the pointer out of the temporary
        /// ObjectReferenceValue, so the caller now holds that reference and is responsible for
        /// passing it to DisposeAbi.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh obj) => obj is not null ? global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh.CreateMarshaler2(obj).Detach() : IntPtr.Zero;
        /// <summary>
        /// Builds one marshaler per element through CreateMarshaler2. The resulting MarshalerArray
        /// must be released with DisposeMarshalerArray once the native call returns.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// Returns the element count and data pointer of an array already marshaled into the box,
        /// ready to be passed as a native length/pointer pair.
        /// </summary>
        public static (int length, IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh>.GetAbiArray(box);
        /// <summary>
        /// Builds a new managed array in which each native element is converted through FromAbi,
        /// the same path used for single objects.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh>.FromAbiArray(box, w => FromAbi(w));
        /// <summary>
        /// Like FromAbiArray, but it writes the converted elements into the caller's existing array
        /// instead of allocating a new one.
        /// </summary>
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh>.CopyAbiArray(array, box, w => FromAbi(w));
        /// <summary>
        /// Each element goes through FromManaged, so a null element becomes IntPtr.Zero and each
        /// non-null element yields a detached reference. These references are released through
        /// DisposeAbiArray.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh>.FromManagedArray(array, (o) => FromManaged(o));
        /// <summary>
        /// Counterpart of CreateMarshaler; it is declared against object, so the same release path
        /// serves every projected type in this file.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh>.DisposeMarshalerArray(array);
        /// <summary>
        /// Releases a pointer obtained from FromManaged.
        /// </summary>
        public static void DisposeAbi(IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Releases the per-element references held in a box filled by FromManagedArray.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Used by the runtime to build a typed CanvasGradientMesh wrapper for an incoming native
    /// object instead of a plain inspectable one.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasGradientMeshRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Reuses the inspectable's existing object reference, so the new wrapper shares that
        /// native reference rather than taking a fresh one.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh(inspectable.ObjRef);
    }
}

#nullable enable
namespace ABI.Microsoft.Graphics.Canvas.Geometry
{
    /// <summary>
    /// Same marshaling surface as the CanvasGradientMesh struct, but it wraps objects for
    /// ICanvasPathBuilderMethods.IID.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    unsafe public struct CanvasPathBuilder
    {
        /// <summary>
        /// A null builder yields a null reference; otherwise it is wrapped for the
        /// ICanvasPathBuilder IID.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.IID) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.IID);
        public static IntPtr GetAbi(global::WinRT.IObjectReference value) => value is null ? IntPtr.Zero : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder.FromAbi(thisPtr);
        /// <summary>
        /// Detached pointer owned by the caller; a null builder becomes IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder obj) => obj is not null ? global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder.CreateMarshaler2(obj).Detach() : IntPtr.Zero;
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder>.FromAbiArray(box, w => FromAbi(w));
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder>.CopyAbiArray(array, box, w => FromAbi(w));
        /// <summary>
        /// Null elements become IntPtr.Zero; non-null ones are detached references to free with
        /// DisposeAbiArray.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder>.DisposeMarshalerArray(array);
        public static void DisposeAbi(IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Lets the runtime create a CanvasPathBuilder wrapper directly from a native object of that
    /// class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasPathBuilderRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the inspectable's existing ObjRef in a new CanvasPathBuilder.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(inspectable.ObjRef);
    }
}

#nullable enable
namespace ABI.Microsoft.Graphics.Canvas.Geometry
{
    /// <summary>
    /// Same marshaling surface again, this time keyed to ICanvasStrokeStyleMethods.IID.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    unsafe public struct CanvasStrokeStyle
    {
        /// <summary>
        /// A null stroke style gives a null reference, and GetAbi then turns that into IntPtr.Zero.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasStrokeStyleMethods.IID) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasStrokeStyleMethods.IID);
        public static IntPtr GetAbi(global::WinRT.IObjectReference value) => value is null ? IntPtr.Zero : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle.FromAbi(thisPtr);
        /// <summary>
        /// Null becomes IntPtr.Zero; otherwise the detached pointer belongs to the caller until
        /// DisposeAbi.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle obj) => obj is not null ? global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle.CreateMarshaler2(obj).Detach() : IntPtr.Zero;
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle>.FromAbiArray(box, w => FromAbi(w));
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle>.CopyAbiArray(array, box, w => FromAbi(w));
        /// <summary>
        /// Converts element by element through FromManaged, so an array holding nulls produces zero
        /// pointers in those slots.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle>.DisposeMarshalerArray(array);
        public static void DisposeAbi(IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Lets the runtime create a CanvasStrokeStyle wrapper directly from a native object of that
    /// class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasStrokeStyleRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the inspectable's existing ObjRef in a new CanvasStrokeStyle.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle(inspectable.ObjRef);
    }
}

#pragma warning restore 0169
#pragma warning restore 0649
