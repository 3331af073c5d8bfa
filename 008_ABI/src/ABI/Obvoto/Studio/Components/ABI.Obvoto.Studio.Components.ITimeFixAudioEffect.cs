/*
 * Marshals the projected TimeFixAudioEffect class across the Windows Runtime ABI. The struct's
 * static methods turn managed instances and arrays into native interface pointers, turn pointers
 * back into managed wrappers, and release what they created, mostly by delegating to
 * MarshalInspectable and MarshalInterfaceHelper. The IID from ITimeFixAudioEffectMethods names the
 * interface that the marshalers request. The RCW factory attribute lets the runtime wrap a native
 * inspectable object by calling the class's internal object-reference constructor. Marshalers from
 * CreateMarshaler, CreateMarshaler2 or CreateMarshalerArray are freed with the matching Dispose
 * method.
 */
#pragma warning disable

namespace ABI.Obvoto.Studio.Components
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.InteropServices.Marshalling;
    using global::Windows.Foundation.Collections;
    using global::WinRT;
    using global::WinRT.Interop;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct TimeFixAudioEffect
    {
        /// <summary>
        /// A null instance gives a null marshaler instead of a reference; the true flag asks for a
        /// wrapper's existing native object to be used rather than wrapping the managed object
        /// again.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.Studio.Components.TimeFixAudioEffect obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Obvoto.Studio.Components.TimeFixAudioEffect>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Obvoto.Studio.Components.ITimeFixAudioEffectMethods.IID, true/*unwrapObject*/) : null;
        /// <summary>
        /// Unlike CreateMarshaler, this returns an ObjectReferenceValue struct; FromManaged
        /// detaches its pointer.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.Studio.Components.TimeFixAudioEffect obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Obvoto.Studio.Components.ITimeFixAudioEffectMethods.IID, true/*unwrapObject*/);
        public static IntPtr GetAbi(global::WinRT.IObjectReference value) => value is null ? IntPtr.Zero : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);

        /// <summary>
        /// Delegates to the class's FromAbi, which turns a zero pointer into null before it reaches
        /// the marshaller.
        /// </summary>
        public static global::Obvoto.Studio.Components.TimeFixAudioEffect FromAbi(IntPtr thisPtr) => global::Obvoto.Studio.Components.TimeFixAudioEffect.FromAbi(thisPtr);

        /// <summary>
        /// Detach hands the reference to the caller, who must release it, for example with
        /// DisposeAbi; null maps to IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::Obvoto.Studio.Components.TimeFixAudioEffect obj) => obj is not null ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;
        /// <summary>
        /// Each element gets its own CreateMarshaler2 marshaler; release them all with
        /// DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.Studio.Components.TimeFixAudioEffect>.MarshalerArray CreateMarshalerArray(global::Obvoto.Studio.Components.TimeFixAudioEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.Studio.Components.TimeFixAudioEffect>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.Studio.Components.TimeFixAudioEffect>.GetAbiArray(box);
        /// <summary>
        /// Each native element is turned back into a wrapper through FromAbi.
        /// </summary>
        public static global::Obvoto.Studio.Components.TimeFixAudioEffect[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.Studio.Components.TimeFixAudioEffect>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Obvoto.Studio.Components.TimeFixAudioEffect[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.Studio.Components.TimeFixAudioEffect>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Each element goes through FromManaged, so every pointer in the resulting array carries
        /// its own reference.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Obvoto.Studio.Components.TimeFixAudioEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.Studio.Components.TimeFixAudioEffect>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.Studio.Components.TimeFixAudioEffect>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.Studio.Components.TimeFixAudioEffect>.DisposeMarshalerArray(array);
        public static void DisposeAbi(IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class TimeFixAudioEffectRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            // The internal constructor queries this reference for the default interface and does
            // not store it as given.
            return new global::Obvoto.Studio.Components.TimeFixAudioEffect(inspectable.ObjRef);
        }
    }
}

namespace ABI.Obvoto.Studio.Components
{
    /// <summary>
    /// The default interface has no member, so only its IID is needed: it is read from the
    /// interface's Guid attribute.
    /// </summary>
    internal static class ITimeFixAudioEffectMethods
    {
        /// <summary>
        /// The same IID is used for activation, for wrapping native objects and for all marshalers
        /// in this file.
        /// </summary>
        public static readonly global::System.Guid IID = typeof(global::Obvoto.Studio.Components.ITimeFixAudioEffect).GUID;
    }
}
