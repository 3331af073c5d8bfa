/*
 * Converts MediaCaptureEngine between projected managed objects and native inspectable pointers,
 * and provides the attribute that builds the managed wrapper from a native object. Single objects
 * are marshaled through CreateMarshaler or CreateMarshaler2 with IMediaCaptureEngineMethods.IID.
 * Arrays go through MarshalInterfaceHelper, which applies a per-element conversion. Each Create or
 * FromManaged helper has a matching Dispose helper that releases what it produced.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    using global::Windows.Graphics;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::WinRT;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct MediaCaptureEngine
    {
        /// <summary>
        /// A null object yields a null reference instead of a marshaler.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine obj) => obj is not null ? MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IMediaCaptureEngineMethods.IID, true) : null;

        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine obj) => MarshalInspectable<object>.CreateMarshaler2(obj, IMediaCaptureEngineMethods.IID, true);


        /// <summary>
        /// A null reference maps to IntPtr.Zero rather than throwing.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;

        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine FromAbi(nint thisPtr) => global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine.FromAbi(thisPtr);

        /// <summary>
        /// Detach takes the raw pointer out of the ObjectReferenceValue so it is not released here.
        /// DisposeAbi is the matching release. A null object gives zero.
        /// </summary>
        public static nint FromManaged(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine obj) => obj is not null ? MediaCaptureEngine.CreateMarshaler2(obj).Detach() : IntPtr.Zero;

        /// <summary>
        /// Each element is marshaled with CreateMarshaler2; the resulting array is released with
        /// DisposeMarshalerArray.
        /// </summary>
        public static unsafe MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine>.MarshalerArray CreateMarshalerArray(
                global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine[] array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine>.CreateMarshalerArray2(
            array, (o) => MediaCaptureEngine.CreateMarshaler2(o));

        public static unsafe (int length, nint data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine>.GetAbiArray(box);

        public static unsafe global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine>.FromAbiArray(box, FromAbi);

        public static unsafe void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine[] array, object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Each element is converted by FromManaged, so a null element becomes a zero pointer in
        /// the native array.
        /// </summary>
        public static unsafe (int length, nint data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine[] array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine>.FromManagedArray(
            array, (o) => MediaCaptureEngine.FromManaged(o));

        public static unsafe void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);

        public static unsafe void DisposeMarshalerArray(MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine>.MarshalerArray array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine>.DisposeMarshalerArray(array);

        public static unsafe void DisposeAbi(nint abi) => MarshalInspectable<object>.DisposeAbi(abi);

        public static unsafe void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MediaCaptureEngineRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds the managed MediaCaptureEngine around the inspectable's existing object
        /// reference.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine(inspectable.ObjRef);
    }
}
