/*
 * Marshals MediaFoundationVideoEncoderInfo between its managed projection and native pointers. The
 * factory attribute wraps an IInspectable's object reference in the projected class, and FromAbi
 * does the same from a raw pointer. CreateMarshaler and CreateMarshaler2 yield references for
 * outgoing calls, with GetAbi exposing the pointer. FromManaged and FromManagedArray hand out
 * detached pointers instead, which outlive any marshaler and are released with DisposeAbi and
 * DisposeAbiArray. The IID used throughout is IMediaFoundationVideoEncoderInfoMethods.IID.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// Runtime hook that makes a MediaFoundationVideoEncoderInfo from an incoming IInspectable by
    /// passing along its ObjRef.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MediaFoundationVideoEncoderInfoRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo(inspectable.ObjRef);
        }
    }
    /// <summary>
    /// Static-only helper keyed to the projected class. It keeps no state between calls, so the
    /// only ordering rule is that each Dispose call comes after the call whose result it releases.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct MediaFoundationVideoEncoderInfo
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo obj) => ((obj is not null) ? global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IMediaFoundationVideoEncoderInfoMethods.IID, unwrapObject: true) : null);
        /// <summary>
        /// Has no null check here. FromManaged, which can be handed null, tests for it before
        /// calling.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IMediaFoundationVideoEncoderInfoMethods.IID, unwrapObject: true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => ((value is null) ? global::System.IntPtr.Zero : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value));
        /// <summary>
        /// Forwards to the projected class's static FromAbi and adds no conversion of its own.
        /// </summary>
        public static global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo FromAbi(global::System.IntPtr thisPtr) => global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.FromAbi(thisPtr);
        /// <summary>
        /// The order matters: CreateMarshaler2 builds the reference, then Detach takes it out, so
        /// the reference is still held when this method returns.
        /// </summary>
        public static nint FromManaged(global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// Reads the length and data pointer back out of the boxed array.
        /// </summary>
        public static (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.GetAbiArray(box);
        /// <summary>
        /// Builds a new managed array by converting each native element with the projected FromAbi.
        /// </summary>
        public static global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.FromAbiArray(box, global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.FromAbi);
        public static void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.CopyAbiArray(array, box, global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.FromAbi);
        public static (int length, global::System.IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        /// <summary>
        /// Releases every marshaler in an array made by CreateMarshalerArray in one call.
        /// </summary>
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.DisposeMarshalerArray(array);
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
