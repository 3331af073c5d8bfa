/*
 * Marshals LibraryLogger objects between managed code and the Windows Runtime ABI. Conversions to
 * native produce either an IObjectReference from CreateMarshaler or an owned pointer from
 * FromManaged, and the native-to-managed direction goes through FromAbi. The array members apply
 * the same per-element conversions. Each Dispose member releases what the matching create call
 * produced, so every marshaler or pointer handed out needs its dispose call after the native call
 * returns.
 */
namespace ABI.Obvoto.MFComponents.Logging
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct LibraryLogger
    {
        /// <summary>
        /// Null maps to a null reference without calling MarshalInspectable; otherwise the object
        /// is wrapped for the ILibraryLogger interface ID.
        /// </summary>
        public static IObjectReference CreateMarshaler(global::Obvoto.MFComponents.Logging.LibraryLogger obj) => 
            obj is not null ? MarshalInspectable<global::Obvoto.MFComponents.Logging.LibraryLogger>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ILibraryLoggerMethods.IID, true) : null;

        public static ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.Logging.LibraryLogger obj) => 
            MarshalInspectable<object>.CreateMarshaler2(obj, ILibraryLoggerMethods.IID, true);

        /// <summary>
        /// Returns IntPtr.Zero for a null reference, so a null logger reaches native code as a null
        /// pointer.
        /// </summary>
        public static IntPtr GetAbi(IObjectReference value) => 
            value is not null ? MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;

        public static global::Obvoto.MFComponents.Logging.LibraryLogger FromAbi(IntPtr thisPtr) => 
            global::Obvoto.MFComponents.Logging.LibraryLogger.FromAbi(thisPtr);

        /// <summary>
        /// Detaches the pointer from the marshaler, so the caller owns the reference and must later
        /// release it through DisposeAbi. Null gives IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::Obvoto.MFComponents.Logging.LibraryLogger obj) => 
            (obj is not null) ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;

        /// <summary>
        /// Each element is wrapped with CreateMarshaler2; release the result with
        /// DisposeMarshalerArray.
        /// </summary>
        public static unsafe MarshalInterfaceHelper<global::Obvoto.MFComponents.Logging.LibraryLogger>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.Logging.LibraryLogger[] array) => 
            MarshalInterfaceHelper<global::Obvoto.MFComponents.Logging.LibraryLogger>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, IntPtr data) GetAbiArray(object box) => 
            MarshalInterfaceHelper<global::Obvoto.MFComponents.Logging.LibraryLogger>.GetAbiArray(box);

        public static unsafe global::Obvoto.MFComponents.Logging.LibraryLogger[] FromAbiArray(object box) => 
            MarshalInterfaceHelper<global::Obvoto.MFComponents.Logging.LibraryLogger>.FromAbiArray(box, FromAbi);

        public static unsafe void CopyAbiArray(global::Obvoto.MFComponents.Logging.LibraryLogger[] array, object box) => 
            MarshalInterfaceHelper<global::Obvoto.MFComponents.Logging.LibraryLogger>.CopyAbiArray(array, box, FromAbi);

        public static unsafe (int length, IntPtr data) FromManagedArray(global::Obvoto.MFComponents.Logging.LibraryLogger[] array) => 
            MarshalInterfaceHelper<global::Obvoto.MFComponents.Logging.LibraryLogger>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(IObjectReference value)
        {
            MarshalInspectable<object>.DisposeMarshaler(value);
        }

        public static unsafe void DisposeMarshalerArray(MarshalInterfaceHelper<global::Obvoto.MFComponents.Logging.LibraryLogger>.MarshalerArray array)
        {
            MarshalInterfaceHelper<global::Obvoto.MFComponents.Logging.LibraryLogger>.DisposeMarshalerArray(array);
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
