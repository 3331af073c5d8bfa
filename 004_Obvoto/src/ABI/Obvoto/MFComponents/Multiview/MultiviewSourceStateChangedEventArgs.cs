/*
 * Converts Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs objects between
 * their managed projection and native WinRT interface pointers, singly and as arrays. Each
 * conversion that creates a reference has a paired cleanup: CreateMarshaler with DisposeMarshaler,
 * CreateMarshalerArray with DisposeMarshalerArray, FromManaged with DisposeAbi, and
 * FromManagedArray with DisposeAbiArray. The array helpers reuse the single-object methods on
 * every element, so the null and ownership rules below hold per element.
 */
using System;

namespace ABI.Obvoto.MFComponents.Multiview;

#nullable enable

/// <summary>
/// Serves only as a container for static marshaling helpers, and the attribute hides it from editor
/// completion.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public struct MultiviewSourceStateChangedEventArgs
{
    /// <summary>
    /// Null input returns null without marshaling. Otherwise the reference is tied to
    /// IMultiviewSourceStateChangedEventArgsMethods.IID.
    /// </summary>
    public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IMultiviewSourceStateChangedEventArgsMethods.IID, true) : null;
    public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IMultiviewSourceStateChangedEventArgsMethods.IID, true);

    public static IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;
    /// <summary>
    /// Resolves to the projected class's static FromAbi, which wraps the native pointer in a
    /// managed object.
    /// </summary>
    public static global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs FromAbi(IntPtr thisPtr) => global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs.FromAbi(thisPtr);

    /// <summary>
    /// Detach releases the pointer to the caller together with its reference, to be freed later
    /// with DisposeAbi. Null becomes IntPtr.Zero.
    /// </summary>
    public static IntPtr FromManaged(global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;
    public static unsafe global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
    public static unsafe (int length, IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.GetAbiArray(box);
    /// <summary>
    /// Each native element is turned into a managed object by FromAbi, in array order.
    /// </summary>
    public static unsafe global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.FromAbiArray(box, FromAbi);
    public static unsafe void CopyAbiArray(global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.CopyAbiArray(array, box, FromAbi);
    public static unsafe (int length, IntPtr data) FromManagedArray(global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));

    public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
    public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.DisposeMarshalerArray(array);

    public static void DisposeAbi(IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
    public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
}
