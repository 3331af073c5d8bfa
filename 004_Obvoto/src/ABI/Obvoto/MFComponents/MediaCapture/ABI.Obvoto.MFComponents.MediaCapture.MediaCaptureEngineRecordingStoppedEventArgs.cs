/*
 * Converts the projected MediaCaptureEngineRecordingStoppedEventArgs class to and from the native
 * interface pointers that cross the WinRT boundary, for single objects and for arrays. Calls
 * coming from native code go through the factory attribute or FromAbi, which wrap the incoming
 * object in the projected class. Calls going to native code take one of two routes. One is a
 * marshaler that is created, read with GetAbi, then released with DisposeMarshaler. The other is a
 * detached pointer from FromManaged that is later released with DisposeAbi. Every marshaler is
 * built against the IID held by IMediaCaptureEngineRecordingStoppedEventArgsMethods, and
 * unwrapObject is set each time.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// Lets the runtime build the projected class from an IInspectable it receives. The new object
    /// wraps inspectable.ObjRef directly, so it refers to the same native object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MediaCaptureEngineRecordingStoppedEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs(inspectable.ObjRef);
        }
    }
    /// <summary>
    /// Has no fields and only static members, so it serves purely as the marshaling entry point
    /// tied to the projected type.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct MediaCaptureEngineRecordingStoppedEventArgs
    {
        /// <summary>
        /// Null yields a null reference rather than throwing. unwrapObject lets a managed subclass
        /// of the projected class hand out its inner native object.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs obj) => ((obj is not null) ? global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IMediaCaptureEngineRecordingStoppedEventArgsMethods.IID, unwrapObject: true) : null);
        /// <summary>
        /// Unlike CreateMarshaler, this has no null guard of its own. FromManaged and
        /// CreateMarshalerArray both go through it, and FromManaged tests for null before calling
        /// here.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IMediaCaptureEngineRecordingStoppedEventArgsMethods.IID, unwrapObject: true);
        /// <summary>
        /// A null reference, which CreateMarshaler yields for a null object, becomes IntPtr.Zero
        /// here, so null reaches native code as a null pointer.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => ((value is null) ? global::System.IntPtr.Zero : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value));
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs FromAbi(global::System.IntPtr thisPtr) => global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs.FromAbi(thisPtr);
        /// <summary>
        /// Detach takes the reference out of the temporary marshaler, so the returned pointer stays
        /// valid after this call and is freed later with DisposeAbi. A null object skips marshaling
        /// and gives IntPtr.Zero.
        /// </summary>
        public static nint FromManaged(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>.GetAbiArray(box);
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>.FromAbiArray(box, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs.FromAbi);
        public static void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>.CopyAbiArray(array, box, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs.FromAbi);
        /// <summary>
        /// Each element goes through FromManaged, so every entry is a detached pointer and a null
        /// element becomes IntPtr.Zero. The result pairs with DisposeAbiArray.
        /// </summary>
        public static (int length, global::System.IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));
        /// <summary>
        /// Each Dispose method undoes one creating call: DisposeMarshaler undoes CreateMarshaler,
        /// DisposeMarshalerArray undoes CreateMarshalerArray, DisposeAbi undoes FromManaged and
        /// DisposeAbiArray undoes FromManagedArray.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>.DisposeMarshalerArray(array);
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
