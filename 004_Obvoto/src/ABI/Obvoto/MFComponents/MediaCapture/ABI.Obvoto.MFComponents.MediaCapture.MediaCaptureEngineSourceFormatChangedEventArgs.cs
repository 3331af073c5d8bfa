/*
 * Marshals MediaCaptureEngineSourceFormatChangedEventArgs between its projected managed class and
 * raw native pointers. Incoming objects are wrapped by the factory attribute or by the projected
 * class's FromAbi. Outgoing objects get either a marshaler whose pointer is read through GetAbi,
 * or a detached pointer from FromManaged. The array helpers apply the same single-object
 * conversions to each element. Every outgoing conversion requests the interface whose IID comes
 * from IMediaCaptureEngineSourceFormatChangedEventArgsMethods.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// The constructed instance takes inspectable.ObjRef as its object reference, so it wraps the
    /// native object that the IInspectable already refers to.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MediaCaptureEngineSourceFormatChangedEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs(inspectable.ObjRef);
        }
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct MediaCaptureEngineSourceFormatChangedEventArgs
    {
        /// <summary>
        /// Returns null for a null object instead of building a marshaler. GetAbi then turns that
        /// null into IntPtr.Zero.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs obj) => ((obj is not null) ? global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IMediaCaptureEngineSourceFormatChangedEventArgsMethods.IID, unwrapObject: true) : null);
        /// <summary>
        /// This is the ObjectReferenceValue form used by FromManaged and CreateMarshalerArray.
        /// FromManaged does the null check before it calls here.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IMediaCaptureEngineSourceFormatChangedEventArgsMethods.IID, unwrapObject: true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => ((value is null) ? global::System.IntPtr.Zero : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value));
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs FromAbi(global::System.IntPtr thisPtr) => global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs.FromAbi(thisPtr);
        /// <summary>
        /// A null object returns IntPtr.Zero and creates no marshaler. Otherwise the marshaler's
        /// reference is detached and handed out, so releasing it falls to DisposeAbi rather than to
        /// a marshaler.
        /// </summary>
        public static nint FromManaged(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;
        /// <summary>
        /// The MarshalerArray holds one CreateMarshaler2 result per element and is released in one
        /// step by DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>.GetAbiArray(box);
        /// <summary>
        /// Returns a fresh managed array, converting each native element with the projected
        /// FromAbi. CopyAbiArray below does the same conversion into an array the caller already
        /// has.
        /// </summary>
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>.FromAbiArray(box, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs.FromAbi);
        public static void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>.CopyAbiArray(array, box, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs.FromAbi);
        /// <summary>
        /// Produces the length and a data pointer of detached element pointers, each made by
        /// FromManaged. DisposeAbiArray releases the result.
        /// </summary>
        public static (int length, global::System.IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>.DisposeMarshalerArray(array);
        /// <summary>
        /// Releases a pointer obtained from FromManaged. DisposeAbiArray does the same for the
        /// array form.
        /// </summary>
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
