/*
 * Converts PassthroughEncoder objects between the managed projection and native interface
 * pointers, singly or in arrays. Inbound pointers become managed objects through the projected
 * FromAbi. Outbound ones come either from a marshaler via GetAbi or as detached pointers from
 * FromManaged. Each outbound path requests the interface given by IPassthroughEncoderMethods.IID
 * and is undone by its matching Dispose method.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// Carries no data; every member is a static conversion for PassthroughEncoder.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct PassthroughEncoder
    {
        /// <summary>
        /// A null argument gives a null result, which GetAbi then turns into IntPtr.Zero.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder obj) => ((obj is not null) ? global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IPassthroughEncoderMethods.IID, unwrapObject: true) : null);
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IPassthroughEncoderMethods.IID, unwrapObject: true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => ((value is null) ? global::System.IntPtr.Zero : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value));
        public static global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder FromAbi(global::System.IntPtr thisPtr) => global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder.FromAbi(thisPtr);
        /// <summary>
        /// After Detach the returned pointer holds its own reference, so pass it to DisposeAbi when
        /// it is no longer needed. A null object gives IntPtr.Zero.
        /// </summary>
        public static nint FromManaged(global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;
        /// <summary>
        /// Builds marshalers for all elements, which are released together with
        /// DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder>.GetAbiArray(box);
        public static global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder>.FromAbiArray(box, global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder.FromAbi);
        /// <summary>
        /// Writes the converted elements into the caller's array rather than allocating a new one.
        /// </summary>
        public static void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder>.CopyAbiArray(array, box, global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder.FromAbi);
        /// <summary>
        /// Each element is marshaled by FromManaged, so null entries become IntPtr.Zero.
        /// </summary>
        public static (int length, global::System.IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder>.DisposeMarshalerArray(array);
        /// <summary>
        /// Releases one detached pointer obtained from FromManaged.
        /// </summary>
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
