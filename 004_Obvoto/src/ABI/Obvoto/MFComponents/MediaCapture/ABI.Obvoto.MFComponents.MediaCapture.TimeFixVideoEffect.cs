/*
 * Handles the conversions a TimeFixVideoEffect needs when it crosses the Windows Runtime ABI, in
 * both directions and for single values and arrays. Managed-to-native paths end in an
 * IObjectReference, an ObjectReferenceValue or a detached IntPtr. Native-to-managed paths end in
 * the projected class's FromAbi. Whatever these members create is released by the matching Dispose
 * member, which must run once the native side no longer needs the pointer.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.InteropServices.Marshalling;
    using global::System.Threading;

    using global::Windows.Foundation;
    using global::Windows.Foundation.Collections;

    using global::WinRT;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct TimeFixVideoEffect
    {
        /// <summary>
        /// Returns null for a null effect; otherwise wraps it for the interface ID from
        /// ITimeFixVideoEffectMethods.IID, the same ID CreateMarshaler2 uses.
        /// </summary>
        public static IObjectReference CreateMarshaler(global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect obj) => 
            obj is not null ? MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ITimeFixVideoEffectMethods.IID, true) : null;

        public static ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect obj) => 
            MarshalInspectable<object>.CreateMarshaler2(obj, ITimeFixVideoEffectMethods.IID, true);

        /// <summary>
        /// A null reference gives IntPtr.Zero, so callers can pass an absent effect as a null
        /// pointer.
        /// </summary>
        public static IntPtr GetAbi(IObjectReference value) => 
            value is not null ? MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;

        public static global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect FromAbi(IntPtr thisPtr) => 
            global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect.FromAbi(thisPtr);

        /// <summary>
        /// Detach hands the reference over to the returned pointer, which the receiver must free
        /// with DisposeAbi. For null, no marshaler is created.
        /// </summary>
        public static IntPtr FromManaged(global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect obj) => 
            (obj is not null) ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;

        /// <summary>
        /// Builds one marshaler per element via CreateMarshaler2; the whole set is freed by
        /// DisposeMarshalerArray.
        /// </summary>
        public static unsafe MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect[] array) => 
            MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, IntPtr data) GetAbiArray(object box) => 
            MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect>.GetAbiArray(box);

        public static unsafe global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect[] FromAbiArray(object box) => 
            MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect>.FromAbiArray(box, FromAbi);

        /// <summary>
        /// Writes into the given array from the boxed native data, converting entries with FromAbi.
        /// </summary>
        public static unsafe void CopyAbiArray(global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect[] array, object box) => 
            MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Each element goes through FromManaged, so each non-null entry carries a detached
        /// reference and null entries become zero pointers.
        /// </summary>
        public static unsafe (int length, IntPtr data) FromManagedArray(global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect[] array) => 
            MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(IObjectReference value)
        {
            MarshalInspectable<object>.DisposeMarshaler(value);
        }

        public static unsafe void DisposeMarshalerArray(MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect>.MarshalerArray array)
        {
            MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect>.DisposeMarshalerArray(array);
        }

        public static void DisposeAbi(IntPtr abi)
        {
            MarshalInspectable<object>.DisposeAbi(abi);
        }

        public static unsafe void DisposeAbiArray(object box)
        {
            MarshalInspectable<object>.DisposeAbiArray(box);
        }
    }
}
