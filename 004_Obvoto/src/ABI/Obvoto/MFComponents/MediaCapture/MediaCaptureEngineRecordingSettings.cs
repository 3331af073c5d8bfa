/*
 * Marshals the projected capture-engine recording settings object to and from the Windows Runtime
 * ABI. Each member delegates to the WinRT helpers and passes this type's interface IID. Managed
 * values become marshalers or detached raw pointers, and FromAbi turns raw pointers back into
 * managed wrappers. Array methods map the single-item conversions over every element. Each
 * producing method has a Dispose counterpart that releases what it made, and the attribute class
 * at the end lets the runtime create the managed wrapper from an incoming IInspectable.
 */
using System;
using System.ComponentModel;
using WinRT;

namespace ABI.Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// A field-free struct of static helpers, hidden from editor completion.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public unsafe struct MediaCaptureEngineRecordingSettings
    {
        /// <summary>
        /// Null in, null out. Otherwise it yields an IObjectReference for this type's IID, typed on
        /// the IUnknown vtable.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings obj) => obj is not null ? MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingSettingsMethods.IID, true) : null;

        /// <summary>
        /// Passes the object on to MarshalInspectable without a null check here and returns an
        /// ObjectReferenceValue struct.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings obj) => MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingSettingsMethods.IID, true);

        /// <summary>
        /// Null input returns IntPtr.Zero, so null marshalers pass through without error.
        /// </summary>
        public static IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;
        
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings FromAbi(IntPtr thisPtr) => global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings.FromAbi(thisPtr);

        /// <summary>
        /// Detach transfers the reference out of the marshaler, leaving the caller to release it
        /// with DisposeAbi. Null returns IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings obj) => obj is not null ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;

        /// <summary>
        /// Marshals each element with CreateMarshaler2. Release the MarshalerArray with
        /// DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings[] array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings>.GetAbiArray(box);
        /// <summary>
        /// Both methods rebuild each managed element through FromAbi.
        /// </summary>
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings[] array, object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Each element goes through FromManaged, and the caller owns the resulting pointer block
        /// until DisposeAbiArray.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings[] array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings>.MarshalerArray array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings>.DisposeMarshalerArray(array);

        public static void DisposeAbi(IntPtr abi) => MarshalInspectable<object>.DisposeAbi(abi);

        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Obvoto.MFComponents.MediaCapture
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class MediaCaptureEngineRecordingSettingsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Hands the inspectable's ObjRef to the projected class's constructor.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings(inspectable.ObjRef);
    }
}
