/*
 * Bridges the projected MediaFoundationCodecInfo class and native COM pointers in both directions.
 * The factory attribute and FromAbi build managed wrappers around native objects. CreateMarshaler,
 * CreateMarshaler2 and FromManaged go the other way, each asking for the interface named by
 * IMediaFoundationCodecInfoMethods.IID. The array helpers repeat the same element conversions, and
 * each creating helper has a Dispose counterpart that releases what it made.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// Returns a new MediaFoundationCodecInfo over inspectable.ObjRef, so the wrapper and the
    /// IInspectable point at one native object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MediaFoundationCodecInfoRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo(inspectable.ObjRef);
        }
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct MediaFoundationCodecInfo
    {
        /// <summary>
        /// Guards against null itself and gives null back. Any other object becomes an
        /// IObjectReference that GetAbi reads and DisposeMarshaler releases.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo obj) => ((obj is not null) ? global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IMediaFoundationCodecInfoMethods.IID, unwrapObject: true) : null);
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IMediaFoundationCodecInfoMethods.IID, unwrapObject: true);
        /// <summary>
        /// Null maps to IntPtr.Zero, matching the null that CreateMarshaler returns for a null
        /// object.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => ((value is null) ? global::System.IntPtr.Zero : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value));
        public static global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo FromAbi(global::System.IntPtr thisPtr) => global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo.FromAbi(thisPtr);
        /// <summary>
        /// For example, a null codec info yields IntPtr.Zero. A non-null one yields a pointer whose
        /// reference was detached from its marshaler and is freed later with DisposeAbi.
        /// </summary>
        public static nint FromManaged(global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;
        /// <summary>
        /// Holds one CreateMarshaler2 result per element, and they are released together through
        /// DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo>.GetAbiArray(box);
        public static global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo>.FromAbiArray(box, global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo.FromAbi);
        /// <summary>
        /// Fills the caller's existing array from the box, element by element through the projected
        /// FromAbi, instead of allocating a new array as FromAbiArray does.
        /// </summary>
        public static void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo>.CopyAbiArray(array, box, global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo.FromAbi);
        /// <summary>
        /// Null elements become IntPtr.Zero because each one passes through FromManaged.
        /// </summary>
        public static (int length, global::System.IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationCodecInfo>.DisposeMarshalerArray(array);
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
