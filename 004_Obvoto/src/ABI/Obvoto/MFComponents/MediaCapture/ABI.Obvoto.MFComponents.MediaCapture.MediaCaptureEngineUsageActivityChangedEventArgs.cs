/*
 * Converts MediaCaptureEngineUsageActivityChangedEventArgs objects to and from native interface
 * pointers through the WinRT marshaling helpers, singly or as arrays. Both single-object
 * marshalers use the same interface IID, and the array members reuse the single-object members for
 * each element. One usual order is CreateMarshaler, then GetAbi to read the pointer, then
 * DisposeMarshaler. FromManaged hands out a pointer that is later released with DisposeAbi.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct MediaCaptureEngineUsageActivityChangedEventArgs
    {
        /// <summary>
        /// A null object yields null instead of a marshaler. unwrapObject: true asks the helper to
        /// reuse the native object behind a projected wrapper.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineUsageActivityChangedEventArgsMethods.IID, unwrapObject: true) : null;

        /// <summary>
        /// This has no null check of its own. It returns the value-type ObjectReferenceValue that
        /// FromManaged and the array marshaler use.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineUsageActivityChangedEventArgsMethods.IID, unwrapObject: true);
        /// <summary>
        /// A null reference gives IntPtr.Zero.
        /// </summary>
        public static global::System.IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;

        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs FromAbi(global::System.IntPtr thisPtr) => global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs.FromAbi(thisPtr);

        /// <summary>
        /// Detach keeps the reference from being released here, so the caller owns the returned
        /// pointer. Null maps to IntPtr.Zero.
        /// </summary>
        public static global::System.IntPtr FromManaged(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

        /// <summary>
        /// Release the returned MarshalerArray with DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>.GetAbiArray(box);
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>.FromAbiArray(box, FromAbi);

        public static void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Each element goes through FromManaged, so null entries become zero pointers and every
        /// other entry carries an owned reference.
        /// </summary>
        public static (int length, global::System.IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs[] array) =>
            global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>.DisposeMarshalerArray(array);

        /// <summary>
        /// Releases a pointer such as one from FromManaged. DisposeAbiArray does the same for an
        /// array passed in boxed form.
        /// </summary>
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
