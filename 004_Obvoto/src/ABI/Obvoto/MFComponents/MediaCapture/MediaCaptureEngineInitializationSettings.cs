/*
 * Moves the projected capture-engine initialization settings object between managed code and the
 * Windows Runtime ABI. It does this by forwarding each call to the WinRT marshaling helpers with
 * this type's interface IID. Outgoing calls produce an IObjectReference, an ObjectReferenceValue
 * or a detached raw pointer, and FromAbi converts a raw pointer back. Array variants use the
 * single-item methods for each element. Each output is paired with a Dispose method that releases
 * it, and the attribute class at the end constructs the managed wrapper from an incoming
 * IInspectable.
 */
using System;
using System.ComponentModel;
using WinRT;

namespace ABI.Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// Holds no fields, only static marshaling members, and EditorBrowsable keeps it out of editor
    /// completion.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public unsafe struct MediaCaptureEngineInitializationSettings
    {
        /// <summary>
        /// Returns null for null without touching the helper. Otherwise it queries the object for
        /// this type's IID and types the result on the IUnknown vtable.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings obj) => obj is not null ? MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.IID, true) : null;

        /// <summary>
        /// The null case is not handled here but passed to MarshalInspectable. The return value is
        /// a struct rather than a heap object.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings obj) => MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettingsMethods.IID, true);

        public static IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;
        
        /// <summary>
        /// Raw-pointer conversion is delegated to the projected class's static FromAbi.
        /// </summary>
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings FromAbi(IntPtr thisPtr) => global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings.FromAbi(thisPtr);

        /// <summary>
        /// Detach releases the marshaler's hold and gives the caller the reference, to be freed
        /// with DisposeAbi. Null gives IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings obj) => obj is not null ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;

        /// <summary>
        /// Builds one marshaler per element through CreateMarshaler2, and the array is released
        /// with DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings[] array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        /// <summary>
        /// Reads the (length, data) pair out of the boxed ABI array. FromAbiArray and CopyAbiArray
        /// convert its elements through FromAbi.
        /// </summary>
        public static (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings>.GetAbiArray(box);
        public static global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings[] array, object box) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Uses FromManaged per element, so a null element is stored as IntPtr.Zero. Free the
        /// result with DisposeAbiArray.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings[] array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings>.MarshalerArray array) => MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings>.DisposeMarshalerArray(array);

        public static void DisposeAbi(IntPtr abi) => MarshalInspectable<object>.DisposeAbi(abi);

        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Obvoto.MFComponents.MediaCapture
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class MediaCaptureEngineInitializationSettingsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds the managed settings wrapper around the inspectable's ObjRef.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings(inspectable.ObjRef);
    }
}
