/*
 * Moves Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs objects across the WinRT
 * boundary, turning managed instances into native interface pointers and back, both singly and in
 * arrays. Each way out has a way to clean up: CreateMarshaler is undone by DisposeMarshaler,
 * CreateMarshalerArray by DisposeMarshalerArray, FromManaged by DisposeAbi, and FromManagedArray
 * by DisposeAbiArray. The array helpers apply CreateMarshaler2, FromManaged or FromAbi to every
 * element, so they inherit the single-object rules.
 */
using System;

namespace ABI.Obvoto.MFComponents.MediaCapture;

#nullable enable

/// <summary>
/// A struct used only as a holder for static conversion methods. It carries no fields and is hidden
/// from editor completion.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public struct CameraUsageChangedEventArgs
{
    /// <summary>
    /// Null input yields null. Otherwise the object is marshaled against
    /// ICameraUsageChangedEventArgsMethods.IID.
    /// </summary>
    public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ICameraUsageChangedEventArgsMethods.IID, true) : null;
    public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ICameraUsageChangedEventArgsMethods.IID, true);

    public static IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;
    /// <summary>
    /// Forwards to the projected class's own static FromAbi, which builds the managed wrapper for
    /// the native pointer.
    /// </summary>
    public static global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs FromAbi(IntPtr thisPtr) => global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs.FromAbi(thisPtr);

    /// <summary>
    /// The detached pointer carries a reference owned by the caller and must later go to
    /// DisposeAbi. Null input returns IntPtr.Zero.
    /// </summary>
    public static IntPtr FromManaged(global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;
    public static unsafe global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
    public static unsafe (int length, IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>.GetAbiArray(box);
    public static unsafe global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>.FromAbiArray(box, FromAbi);
    public static unsafe void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>.CopyAbiArray(array, box, FromAbi);
    /// <summary>
    /// Each element goes through FromManaged, so each non-null element's pointer holds its own
    /// reference, which DisposeAbiArray releases.
    /// </summary>
    public static unsafe (int length, IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));

    public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
    public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>.DisposeMarshalerArray(array);

    public static void DisposeAbi(IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
    public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
}
