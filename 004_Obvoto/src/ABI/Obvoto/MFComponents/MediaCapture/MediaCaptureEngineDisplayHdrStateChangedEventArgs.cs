/*
 * Converts the projected HDR-state-changed event args between the managed object and the raw
 * interface pointers used at the Windows Runtime ABI. Each method forwards to the WinRT marshaling
 * helpers and passes this type's interface IID. Single values leave through CreateMarshaler,
 * CreateMarshaler2 or FromManaged and come back through FromAbi. The array methods reuse those
 * single-item methods as per-element callbacks. Each producing method has a Dispose counterpart
 * that releases what it made, and the attribute class at the end lets the runtime wrap an incoming
 * IInspectable in the managed class.
 */
using System;
using System.ComponentModel;
using WinRT;

namespace ABI.Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// A stateless holder with no fields and only static members, hidden from editor completion by
    /// EditorBrowsable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public unsafe struct MediaCaptureEngineDisplayHdrStateChangedEventArgs
    {
        /// <summary>
        /// A null object short-circuits to null without calling the helper. Otherwise the result is
        /// an IObjectReference for the object queried by this type's IID and typed on the base
        /// IUnknown vtable.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs obj) => obj is not null ? MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineDisplayHdrStateChangedEventArgsMethods.IID, true) : null;

        /// <summary>
        /// Unlike CreateMarshaler there is no null check here, so a null object goes straight to
        /// MarshalInspectable. The result is an ObjectReferenceValue struct rather than a heap
        /// reference object.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs obj) => MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineDisplayHdrStateChangedEventArgsMethods.IID, true);

        /// <summary>
        /// A null reference yields IntPtr.Zero, so a null marshaler from CreateMarshaler can be
        /// passed through unchanged.
        /// </summary>
        public static IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;
        
        /// <summary>
        /// Defers to the projected class's own FromAbi, which turns a raw pointer back into a
        /// managed wrapper.
        /// </summary>
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs FromAbi(IntPtr thisPtr) => global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs.FromAbi(thisPtr);

        /// <summary>
        /// Detach hands the raw pointer out of the marshaler, so the caller then owns that
        /// reference and releases it with DisposeAbi. Null maps to IntPtr.Zero and creates no
        /// marshaler.
        /// </summary>
        public static IntPtr FromManaged(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;

        /// <summary>
        /// Each element is marshaled through CreateMarshaler2. The returned MarshalerArray is
        /// released with DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs[] array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>.GetAbiArray(box);
        /// <summary>
        /// Each element read from the boxed ABI array is rebuilt through FromAbi.
        /// </summary>
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs[] array, object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Elements go through FromManaged, so a null element becomes IntPtr.Zero. The caller owns
        /// the returned (length, data) pair and frees it with DisposeAbiArray.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs[] array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>.MarshalerArray array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>.DisposeMarshalerArray(array);

        public static void DisposeAbi(IntPtr abi) => MarshalInspectable<object>.DisposeAbi(abi);

        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Obvoto.MFComponents.MediaCapture
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class MediaCaptureEngineDisplayHdrStateChangedEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the inspectable's existing ObjRef directly in a new managed instance.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs(inspectable.ObjRef);
    }
}
