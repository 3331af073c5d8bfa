/*
 * Marshals the projected engine-failed event args across the Windows Runtime ABI. Each member
 * forwards to the WinRT marshaling helpers, passing the IID of this type's interface. Values leave
 * as marshalers or detached raw pointers and return through FromAbi. The array forms apply the
 * single-item methods to each element. The Dispose methods release whatever the producing methods
 * made, and the attribute class at the end creates the managed wrapper when the runtime receives
 * an IInspectable of this class.
 */
using System;
using System.ComponentModel;
using WinRT;

namespace ABI.Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// A static-only struct with no instance data, hidden from editor completion.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public unsafe struct MediaCaptureEngineFailedEventArgs
    {
        /// <summary>
        /// A null input returns null at once. A non-null one becomes an IObjectReference for this
        /// type's IID, held through the base IUnknown vtable.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs obj) => obj is not null ? MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineFailedEventArgsMethods.IID, true) : null;

        /// <summary>
        /// This path has no null check of its own and returns a value-type reference wrapper
        /// instead of an object.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs obj) => MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineFailedEventArgsMethods.IID, true);

        /// <summary>
        /// Maps a null marshaler to IntPtr.Zero instead of dereferencing it.
        /// </summary>
        public static IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;
        
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs FromAbi(IntPtr thisPtr) => global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs.FromAbi(thisPtr);

        /// <summary>
        /// After Detach the raw pointer belongs to the caller, who must release it with DisposeAbi.
        /// A null object returns IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;

        /// <summary>
        /// The per-element callback is CreateMarshaler2, and DisposeMarshalerArray frees the
        /// resulting array.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs[] array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>.GetAbiArray(box);
        /// <summary>
        /// Both FromAbiArray and CopyAbiArray convert each ABI element back through FromAbi.
        /// </summary>
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs[] array, object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Converts each element through FromManaged, so the caller owns every pointer in the
        /// returned block until DisposeAbiArray.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs[] array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>.MarshalerArray array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>.DisposeMarshalerArray(array);

        public static void DisposeAbi(IntPtr abi) => MarshalInspectable<object>.DisposeAbi(abi);

        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Obvoto.MFComponents.MediaCapture
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class MediaCaptureEngineFailedEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Reuses the incoming inspectable's ObjRef as the wrapper's reference.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs(inspectable.ObjRef);
    }
}
