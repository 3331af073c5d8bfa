// The other halves of this folder's generic instantiations, in CsWinRT's generated shape: the Init that each one's
// Initialized property runs, which hands the instantiation's function pointers to WinRT.Runtime's generic helpers,
// and the calls through the native vtables of IVectorView/IVector (GetAt 6, get_Size 7, then IndexOf/GetMany), of
// IIterable (First 6), IIterator (Current 6, GetMany 9), IAsyncOperation (Completed 6/7, GetResults 8) and of the
// delegates (Invoke 3), as the Windows Runtime lays out these interfaces.
using static WinRT.Platform;

namespace WinRT.GenericTypeInstantiations
{
    internal static partial class Windows_Foundation_Collections_IVectorView_1_Obvoto_MFComponents_MediaCapture_CameraProcessUsage
    {
        /// <summary>
        /// Registers this instantiation's three marshalling functions with the read-only list
        /// helper. The second type argument, IntPtr, is the ABI form of each element, so elements
        /// cross as interface pointers. The helper's result is discarded, and true is returned for
        /// the caller to record.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.System.Collections.Generic.IReadOnlyListMethods<global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage, global::System.IntPtr>.InitRcwHelper(&GetAt, &IndexOf, &GetMany);
            return true;
        }

        /// <summary>
        /// Reads one element through slot 6. The native side writes an owned pointer, FromAbi wraps
        /// it as a managed CameraProcessUsage, and the finally block releases the raw pointer. That
        /// release runs whether the wrap succeeds or throws. An index past the end comes back as a
        /// failing HRESULT and throws.
        /// </summary>
        private static unsafe global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage GetAt(global::WinRT.IObjectReference obj, uint index)
        {
            var ThisPtr = obj.ThisPtr;
            // Stays zero until the native call writes it. If the call fails first, the finally
            // block sees the null pointer, not stale data.
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, index, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage.FromAbi(__retval);
            }
            finally
            {
                // Releases the reference the native call returned. It runs on every path out of
                // the try, including the exception from a failing HRESULT.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Searches the native view through slot 8 and reports whether value is present. The out
        /// index means something only when the result is true. The element is turned into a
        /// temporary native reference for the call and dropped in finally. Because index is set
        /// after the try, a failing HRESULT throws before any index is assigned.
        /// </summary>
        private static unsafe bool IndexOf(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage value, out uint index)
        {
            var ThisPtr = obj.ThisPtr;
            uint __index = default;
            byte __retval = default;
            // Starts as default so the finally block has a defined value to pass, even if
            // CreateMarshaler2 throws before assigning it.
            global::WinRT.ObjectReferenceValue __value = default;
            try
            {
                __value = global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage.CreateMarshaler2(value);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, uint*, byte*, int>**)ThisPtr)[8](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__value), &__index, &__retval));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__value);
            }
            index = __index;
            // The native answer is a one-byte Boolean, and any nonzero byte means found. For
            // example, 1 gives true and 0 gives false.
            return __retval != 0;
        }

        /// <summary>
        /// Fills items from startIndex onward and returns how many entries were written. A
        /// marshaler array is built over items, native code writes raw element pointers into its
        /// ABI buffer, and CopyAbiArray turns them into managed wrappers back in items. For
        /// example, a 6-element view read from startIndex 4 into a 10-slot array returns 2, with
        /// only items[0] and items[1] filled.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, uint startIndex, global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage>.MarshalerArray __items = default;
            try
            {
                __items = global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage.GetAbiArray(__items);
                // The length taken from the marshaler array tells the native side how many entries
                // the buffer holds. The out count may be smaller when the view ends first.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, startIndex, __items_length, __items_data, &__retval));
                global::System.GC.KeepAlive(obj);
                // Runs only after a successful call. On failure the exception skips this copy and
                // items is not updated.
                global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage.CopyAbiArray(items, (__items_length, __items_data));
                return __retval;
            }
            finally
            {
                // Disposes the per-element native references the marshaler array holds, on success
                // and on failure alike.
                global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage.DisposeMarshalerArray(__items);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_Guid
    {
        /// <summary>
        /// Guid is blittable, so Guid serves as both the managed and the ABI element type. None of
        /// the functions below needs a marshaler or a release step.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Guid, global::System.Guid>.InitRcwHelper(&GetAt, &IndexOf, &GetMany);
            return true;
        }

        /// <summary>
        /// The native side writes the 16-byte value straight into __retval. It holds no reference,
        /// so there is nothing to free afterwards.
        /// </summary>
        private static unsafe global::System.Guid GetAt(global::WinRT.IObjectReference obj, uint index)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.Guid __retval = default;
            // The element comes back through an out pointer because the function's own return
            // value carries the HRESULT.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, global::System.Guid*, int>**)ThisPtr)[6](ThisPtr, index, &__retval));
            global::System.GC.KeepAlive(obj);
            return __retval;
        }

        /// <summary>
        /// The Guid is passed by value, with no temporary native object and so no finally block.
        /// </summary>
        private static unsafe bool IndexOf(global::WinRT.IObjectReference obj, global::System.Guid value, out uint index)
        {
            var ThisPtr = obj.ThisPtr;
            uint __index = default;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Guid, uint*, byte*, int>**)ThisPtr)[8](ThisPtr, value, &__index, &__retval));
            global::System.GC.KeepAlive(obj);
            index = __index;
            return __retval != 0;
        }

        /// <summary>
        /// Pins the managed array so native code writes Guids straight into it, and no copy-back
        /// step follows. A null items passes length 0 and a null pointer, because fixed over a null
        /// array yields a null pointer.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, uint startIndex, global::System.Guid[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            fixed (global::System.Guid* __items_data = items)
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, startIndex, items?.Length ?? 0, (global::System.IntPtr)__items_data, &__retval));
                global::System.GC.KeepAlive(obj);
            }
            // Only the first __retval entries of items are meaningful. Any later entries keep
            // whatever they held before.
            return __retval;
        }
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_UInt32
    {
        /// <summary>
        /// Same shape as the Guid list but with 32-bit elements. uint is both the managed and the
        /// ABI type, so every call passes values directly.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.System.Collections.Generic.IReadOnlyListMethods<uint, uint>.InitRcwHelper(&GetAt, &IndexOf, &GetMany);
            return true;
        }

        /// <summary>
        /// Reads the uint at index through slot 6. An index past the end surfaces as a thrown
        /// exception, not as a default 0.
        /// </summary>
        private static unsafe uint GetAt(global::WinRT.IObjectReference obj, uint index)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, uint*, int>**)ThisPtr)[6](ThisPtr, index, &__retval));
            global::System.GC.KeepAlive(obj);
            return __retval;
        }

        /// <summary>
        /// The value searched for is sent by value. The position and the found flag come back
        /// through the two out pointers.
        /// </summary>
        private static unsafe bool IndexOf(global::WinRT.IObjectReference obj, uint value, out uint index)
        {
            var ThisPtr = obj.ThisPtr;
            uint __index = default;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, uint*, byte*, int>**)ThisPtr)[8](ThisPtr, value, &__index, &__retval));
            global::System.GC.KeepAlive(obj);
            index = __index;
            // When the result is false, the index written by the native side carries no meaning,
            // and callers must ignore it.
            return __retval != 0;
        }

        /// <summary>
        /// An empty array also pins to a null pointer, so a zero-length request reaches native code
        /// with length 0 and no buffer.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, uint startIndex, uint[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            fixed (uint* __items_data = items)
            {
                // Native code writes into the pinned memory. The returned count, not items.Length,
                // says how many entries are valid. For example, a 3-element view read from
                // startIndex 0 into an 8-slot array returns 3, and items[3] through items[7] keep
                // their old values.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, startIndex, items?.Length ?? 0, (global::System.IntPtr)__items_data, &__retval));
                global::System.GC.KeepAlive(obj);
            }
            return __retval;
        }
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo
    {
        /// <summary>
        /// Encoder-info elements are runtime-class instances, so the ABI type is IntPtr, and each
        /// element needs the wrap-and-release steps used for CameraProcessUsage.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.System.Collections.Generic.IReadOnlyListMethods<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo, global::System.IntPtr>.InitRcwHelper(&GetAt, &IndexOf, &GetMany);
            return true;
        }

        /// <summary>
        /// The same slot-6 read as the CameraProcessUsage view. Only the ABI projection that wraps
        /// the returned pointer differs.
        /// </summary>
        private static unsafe global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo GetAt(global::WinRT.IObjectReference obj, uint index)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, index, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Creates the temporary native reference inside the try, so the finally block disposes it
        /// if the native call throws.
        /// </summary>
        private static unsafe bool IndexOf(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo value, out uint index)
        {
            var ThisPtr = obj.ThisPtr;
            uint __index = default;
            byte __retval = default;
            global::WinRT.ObjectReferenceValue __value = default;
            try
            {
                __value = global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.CreateMarshaler2(value);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, uint*, byte*, int>**)ThisPtr)[8](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__value), &__index, &__retval));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__value);
            }
            index = __index;
            return __retval != 0;
        }

        /// <summary>
        /// Passing the (length, data) tuple from GetAbiArray to CopyAbiArray keeps both values
        /// paired. The copy-back therefore walks exactly the buffer that was offered to native
        /// code.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, uint startIndex, global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.MarshalerArray __items = default;
            try
            {
                __items = global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.GetAbiArray(__items);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, startIndex, __items_length, __items_data, &__retval));
                global::System.GC.KeepAlive(obj);
                global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.CopyAbiArray(items, (__items_length, __items_data));
                return __retval;
            }
            finally
            {
                // Frees the native references held in the marshaler array after the call, whether
                // or not the call succeeded.
                global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.DisposeMarshalerArray(__items);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_String
    {
        /// <summary>
        /// Strings cross as HSTRING handles, which is why the ABI type is IntPtr. Each incoming
        /// handle is copied into a managed string and then deleted.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.System.Collections.Generic.IReadOnlyListMethods<string, global::System.IntPtr>.InitRcwHelper(&GetAt, &IndexOf, &GetMany);
            return true;
        }

        /// <summary>
        /// Reads one string through slot 6. FromAbi copies the characters into a new managed
        /// string, so the handle can be deleted straight away in finally.
        /// </summary>
        private static unsafe string GetAt(global::WinRT.IObjectReference obj, uint index)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, index, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                // Deletes the HSTRING that the native side handed over. The managed copy already
                // made does not depend on it.
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Searches for value without allocating a native string. The characters are pinned, passed
        /// as an HSTRING reference for the length of the call, and unpinned when the fixed block
        /// ends.
        /// </summary>
        private static unsafe bool IndexOf(global::WinRT.IObjectReference obj, string value, out uint index)
        {
            var ThisPtr = obj.ThisPtr;
            uint __index = default;
            byte __retval = default;
            global::WinRT.MarshalString.Pinnable __value = new(value);
            // Pins through the Pinnable's pinnable reference. The pointer variable itself is never
            // read, and only the handle from GetAbi crosses.
            fixed (void* ___value = __value)
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, uint*, byte*, int>**)ThisPtr)[8](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __value), &__index, &__retval));
                global::System.GC.KeepAlive(obj);
            }
            index = __index;
            return __retval != 0;
        }

        /// <summary>
        /// Reads a run of strings starting at startIndex. The marshaler array is held as object
        /// because MarshalString's array helpers exchange it in that form. It must still be
        /// disposed, which the finally block does on every path.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, uint startIndex, string[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            object __items = default;
            try
            {
                __items = global::WinRT.MarshalString.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::WinRT.MarshalString.GetAbiArray(__items);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, startIndex, __items_length, __items_data, &__retval));
                global::System.GC.KeepAlive(obj);
                // Turns each HSTRING the native side wrote into a managed string stored in items.
                global::WinRT.MarshalString.CopyAbiArray(items, (__items_length, __items_data));
                return __retval;
            }
            finally
            {
                // Deletes the HSTRINGs the native side placed in the buffer, whether or not the
                // copy-back ran.
                global::WinRT.MarshalString.DisposeMarshalerArray(__items);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_Windows_Media_MediaProperties_IMediaEncodingProperties
    {
        /// <summary>
        /// The element type is a Windows Runtime interface rather than a runtime class, so the
        /// generic MarshalInterface&lt;T&gt; helpers are used in place of a class's ABI projection.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.System.Collections.Generic.IReadOnlyListMethods<global::Windows.Media.MediaProperties.IMediaEncodingProperties, global::System.IntPtr>.InitRcwHelper(&GetAt, &IndexOf, &GetMany);
            return true;
        }

        /// <summary>
        /// Wraps the returned pointer as IMediaEncodingProperties through MarshalInterface, then
        /// releases the raw pointer in finally.
        /// </summary>
        private static unsafe global::Windows.Media.MediaProperties.IMediaEncodingProperties GetAt(global::WinRT.IObjectReference obj, uint index)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, index, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Reports whether the native view contains value, and at which position.
        /// </summary>
        private static unsafe bool IndexOf(global::WinRT.IObjectReference obj, global::Windows.Media.MediaProperties.IMediaEncodingProperties value, out uint index)
        {
            var ThisPtr = obj.ThisPtr;
            uint __index = default;
            byte __retval = default;
            global::WinRT.ObjectReferenceValue __value = default;
            try
            {
                // Marshalling an interface needs the IID to query for, which comes from
                // IMediaEncodingPropertiesMethods. The runtime-class lists above call their
                // class's CreateMarshaler2 without one.
                __value = global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.CreateMarshaler2(value, global::ABI.Windows.Media.MediaProperties.IMediaEncodingPropertiesMethods.IID);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, uint*, byte*, int>**)ThisPtr)[8](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__value), &__index, &__retval));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__value);
            }
            index = __index;
            return __retval != 0;
        }

        /// <summary>
        /// Same GetMany flow as the class-typed views, but the marshaler array is held as object
        /// and handled through MarshalInterface&lt;T&gt;.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, uint startIndex, global::Windows.Media.MediaProperties.IMediaEncodingProperties[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            object __items = default;
            try
            {
                __items = global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.GetAbiArray(__items);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, startIndex, __items_length, __items_data, &__retval));
                global::System.GC.KeepAlive(obj);
                global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.CopyAbiArray(items, (__items_length, __items_data));
                return __retval;
            }
            finally
            {
                global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.DisposeMarshalerArray(__items);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IVectorView_1_Obvoto_MFComponents_Multiview_MultiviewSlotInfo
    {
        /// <summary>
        /// The slot-info view registers the same three functions as the other runtime-class views,
        /// with MultiviewSlotInfo's ABI projection doing the wrapping.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.System.Collections.Generic.IReadOnlyListMethods<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo, global::System.IntPtr>.InitRcwHelper(&GetAt, &IndexOf, &GetMany);
            return true;
        }

        /// <summary>
        /// Reads one slot entry by position and releases the raw pointer afterwards.
        /// </summary>
        private static unsafe global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo GetAt(global::WinRT.IObjectReference obj, uint index)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, index, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Locates a slot entry in the native view. The temporary reference for value lives only
        /// for the duration of the call.
        /// </summary>
        private static unsafe bool IndexOf(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo value, out uint index)
        {
            var ThisPtr = obj.ThisPtr;
            uint __index = default;
            byte __retval = default;
            global::WinRT.ObjectReferenceValue __value = default;
            try
            {
                __value = global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo.CreateMarshaler2(value);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, uint*, byte*, int>**)ThisPtr)[8](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__value), &__index, &__retval));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__value);
            }
            index = __index;
            return __retval != 0;
        }

        /// <summary>
        /// Reads up to items.Length slot entries from startIndex and converts them back into items.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, uint startIndex, global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.MarshalerArray __items = default;
            try
            {
                __items = global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo.GetAbiArray(__items);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, startIndex, __items_length, __items_data, &__retval));
                global::System.GC.KeepAlive(obj);
                global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo.CopyAbiArray(items, (__items_length, __items_data));
                return __retval;
            }
            finally
            {
                global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo.DisposeMarshalerArray(__items);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IVector_1_String
    {
        /// <summary>
        /// Registers eight functions with the mutable-list helper. Slots 12, 14 and 15 of IVector
        /// (RemoveAt, RemoveAtEnd and Clear) take no element value, and no function is passed for
        /// them here. The Size read at slot 7 is not passed either.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.System.Collections.Generic.IListMethods<string, global::System.IntPtr>.InitRcwHelper(&GetAt, &GetView, &IndexOf, &SetAt, &InsertAt, &Append, &GetMany, &ReplaceAll);
            return true;
        }

        /// <summary>
        /// Slot 6 is GetAt in both IVector and IVectorView, so this read matches the string view's.
        /// </summary>
        private static unsafe string GetAt(global::WinRT.IObjectReference obj, uint index)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, index, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Gets a read-only view of the vector through slot 8. Because GetView sits at 8 in
        /// IVector, IndexOf moves to 9 here, compared with 8 in the view.
        /// </summary>
        private static unsafe global::System.Collections.Generic.IReadOnlyList<string> GetView(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[8](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                // The returned pointer is wrapped as IReadOnlyList<string>, and the raw reference
                // is released in finally.
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<string>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// The same pinned-string search as the view's, but through slot 9 to match IVector's
        /// layout.
        /// </summary>
        private static unsafe bool IndexOf(global::WinRT.IObjectReference obj, string value, out uint index)
        {
            var ThisPtr = obj.ThisPtr;
            uint __index = default;
            byte __retval = default;
            global::WinRT.MarshalString.Pinnable __value = new(value);
            fixed (void* ___value = __value)
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, uint*, byte*, int>**)ThisPtr)[9](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __value), &__index, &__retval));
                global::System.GC.KeepAlive(obj);
            }
            index = __index;
            return __retval != 0;
        }

        /// <summary>
        /// Replaces the element at index through slot 10. The string is pinned only for the call,
        /// so native code that keeps it must duplicate the handle.
        /// </summary>
        private static unsafe void SetAt(global::WinRT.IObjectReference obj, uint index, string value)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.MarshalString.Pinnable __value = new(value);
            fixed (void* ___value = __value)
            {
                // Nothing comes back except the HRESULT. An index outside the vector's range
                // throws here.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, global::System.IntPtr, int>**)ThisPtr)[10](ThisPtr, index, global::WinRT.MarshalString.GetAbi(ref __value)));
                global::System.GC.KeepAlive(obj);
            }
        }

        /// <summary>
        /// Inserts value before index through slot 11. Like SetAt, it pins the string only across
        /// the call.
        /// </summary>
        private static unsafe void InsertAt(global::WinRT.IObjectReference obj, uint index, string value)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.MarshalString.Pinnable __value = new(value);
            fixed (void* ___value = __value)
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, global::System.IntPtr, int>**)ThisPtr)[11](ThisPtr, index, global::WinRT.MarshalString.GetAbi(ref __value)));
                global::System.GC.KeepAlive(obj);
            }
        }

        /// <summary>
        /// Adds value at the end through slot 13. There is no index argument, and slot 12 between
        /// the two is RemoveAt.
        /// </summary>
        private static unsafe void Append(global::WinRT.IObjectReference obj, string value)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.MarshalString.Pinnable __value = new(value);
            fixed (void* ___value = __value)
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[13](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __value)));
                global::System.GC.KeepAlive(obj);
            }
        }

        /// <summary>
        /// GetMany sits at slot 16 in IVector, after the element-free slots 12 through 15. The
        /// arguments and the copy-back are the same as the view's GetMany.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, uint startIndex, string[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            object __items = default;
            try
            {
                __items = global::WinRT.MarshalString.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::WinRT.MarshalString.GetAbiArray(__items);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, int, global::System.IntPtr, uint*, int>**)ThisPtr)[16](ThisPtr, startIndex, __items_length, __items_data, &__retval));
                global::System.GC.KeepAlive(obj);
                global::WinRT.MarshalString.CopyAbiArray(items, (__items_length, __items_data));
                return __retval;
            }
            finally
            {
                global::WinRT.MarshalString.DisposeMarshalerArray(__items);
            }
        }

        /// <summary>
        /// Replaces the whole contents with items in one call through slot 17. There is no out
        /// value, so nothing is copied back, and items is only read. For example, passing a
        /// two-string array leaves the vector holding those 2 strings.
        /// </summary>
        private static unsafe void ReplaceAll(global::WinRT.IObjectReference obj, string[] items)
        {
            var ThisPtr = obj.ThisPtr;
            object __items = default;
            try
            {
                __items = global::WinRT.MarshalString.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::WinRT.MarshalString.GetAbiArray(__items);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int, global::System.IntPtr, int>**)ThisPtr)[17](ThisPtr, __items_length, __items_data));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                // Deletes the HSTRINGs created for items once the call has returned or thrown.
                global::WinRT.MarshalString.DisposeMarshalerArray(__items);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_Obvoto_MFComponents_MediaCapture_CameraProcessUsage
    {
        /// <summary>
        /// Starts an enumeration through slot 6. It first makes sure the matching IIterator
        /// instantiation is initialized, because the pointer returned here is wrapped as
        /// IEnumerator&lt;CameraProcessUsage&gt;, whose element reads go through that
        /// instantiation's functions.
        /// </summary>
        private static unsafe global::System.Collections.Generic.IEnumerator<global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage> First(global::WinRT.IObjectReference obj)
        {
            _ = Windows_Foundation_Collections_IIterator_1_Obvoto_MFComponents_MediaCapture_CameraProcessUsage.EnsureInitialized();
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                // The iterator comes back as a managed enumerator. The raw pointer from First is
                // released in finally.
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IEnumerator<global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterator_1_Obvoto_MFComponents_MediaCapture_CameraProcessUsage
    {
        /// <summary>
        /// Reads the element at the iterator's current position through slot 6. HasCurrent and
        /// MoveNext (slots 7 and 8) return no element and do not appear in this instantiation.
        /// </summary>
        private static unsafe global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage get_Current(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Unlike the list version, this takes no start index: the read begins at the iterator's
        /// current position. It returns how many entries were written into items.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage>.MarshalerArray __items = default;
            try
            {
                __items = global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage.GetAbiArray(__items);
                // Only length, buffer and out count cross, so the signature has one fewer
                // parameter than the list GetMany at the same slot number 9.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, __items_length, __items_data, &__retval));
                global::System.GC.KeepAlive(obj);
                global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage.CopyAbiArray(items, (__items_length, __items_data));
                return __retval;
            }
            finally
            {
                global::ABI.Obvoto.MFComponents.MediaCapture.CameraProcessUsage.DisposeMarshalerArray(__items);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_UInt32
    {
        /// <summary>
        /// Initializes the uint iterator's functions before First runs, because the enumerator
        /// built from the returned pointer depends on them.
        /// </summary>
        private static unsafe global::System.Collections.Generic.IEnumerator<uint> First(global::WinRT.IObjectReference obj)
        {
            _ = Windows_Foundation_Collections_IIterator_1_UInt32.EnsureInitialized();
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IEnumerator<uint>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterator_1_UInt32
    {
        /// <summary>
        /// Returns the uint at the current position by value. No release step is needed.
        /// </summary>
        private static unsafe uint get_Current(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(obj);
            return __retval;
        }

        /// <summary>
        /// Pins items and lets native code fill it from the current position. A null array passes
        /// length 0 and a null pointer.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, uint[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            fixed (uint* __items_data = items)
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, items?.Length ?? 0, (global::System.IntPtr)__items_data, &__retval));
                global::System.GC.KeepAlive(obj);
            }
            // The returned count may be less than items.Length near the end of the sequence, and 0
            // when nothing is left to read.
            return __retval;
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_String
    {
        /// <summary>
        /// Prepares the string iterator's functions, then calls First and wraps the result as
        /// IEnumerator&lt;string&gt;.
        /// </summary>
        private static unsafe global::System.Collections.Generic.IEnumerator<string> First(global::WinRT.IObjectReference obj)
        {
            _ = Windows_Foundation_Collections_IIterator_1_String.EnsureInitialized();
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IEnumerator<string>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterator_1_String
    {
        /// <summary>
        /// Copies the current HSTRING into a managed string, then deletes the handle in finally.
        /// </summary>
        private static unsafe string get_Current(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Reads a run of strings from the current position into items, converting each handle and
        /// then deleting them all in finally.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, string[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            object __items = default;
            try
            {
                __items = global::WinRT.MarshalString.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::WinRT.MarshalString.GetAbiArray(__items);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, __items_length, __items_data, &__retval));
                global::System.GC.KeepAlive(obj);
                global::WinRT.MarshalString.CopyAbiArray(items, (__items_length, __items_data));
                return __retval;
            }
            finally
            {
                global::WinRT.MarshalString.DisposeMarshalerArray(__items);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_Guid
    {
        /// <summary>
        /// Prepares the Guid iterator's functions before First, because the returned enumerator
        /// uses them.
        /// </summary>
        private static unsafe global::System.Collections.Generic.IEnumerator<global::System.Guid> First(global::WinRT.IObjectReference obj)
        {
            _ = Windows_Foundation_Collections_IIterator_1_Guid.EnsureInitialized();
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IEnumerator<global::System.Guid>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterator_1_Guid
    {
        /// <summary>
        /// The current Guid is copied out by value through the out pointer.
        /// </summary>
        private static unsafe global::System.Guid get_Current(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.Guid __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Guid*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(obj);
            return __retval;
        }

        /// <summary>
        /// Native code writes Guids directly into the pinned array, and the return value says how
        /// many are valid.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, global::System.Guid[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            fixed (global::System.Guid* __items_data = items)
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, items?.Length ?? 0, (global::System.IntPtr)__items_data, &__retval));
                global::System.GC.KeepAlive(obj);
            }
            return __retval;
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo
    {
        /// <summary>
        /// Prepares the encoder-info iterator's functions before starting the enumeration.
        /// </summary>
        private static unsafe global::System.Collections.Generic.IEnumerator<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo> First(global::WinRT.IObjectReference obj)
        {
            _ = Windows_Foundation_Collections_IIterator_1_Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo.EnsureInitialized();
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IEnumerator<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterator_1_Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo
    {
        /// <summary>
        /// Wraps the pointer for the current encoder info and releases the raw reference
        /// afterwards.
        /// </summary>
        private static unsafe global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo get_Current(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Batch read from the current position. Converted wrappers land in items, and the
        /// marshaler array is always disposed.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>.MarshalerArray __items = default;
            try
            {
                __items = global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.GetAbiArray(__items);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, __items_length, __items_data, &__retval));
                global::System.GC.KeepAlive(obj);
                global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.CopyAbiArray(items, (__items_length, __items_data));
                return __retval;
            }
            finally
            {
                global::ABI.Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo.DisposeMarshalerArray(__items);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_Windows_Media_MediaProperties_IMediaEncodingProperties
    {
        /// <summary>
        /// Prepares the encoding-properties iterator's functions before First, so the enumerator
        /// returned can read elements.
        /// </summary>
        private static unsafe global::System.Collections.Generic.IEnumerator<global::Windows.Media.MediaProperties.IMediaEncodingProperties> First(global::WinRT.IObjectReference obj)
        {
            _ = Windows_Foundation_Collections_IIterator_1_Windows_Media_MediaProperties_IMediaEncodingProperties.EnsureInitialized();
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IEnumerator<global::Windows.Media.MediaProperties.IMediaEncodingProperties>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterator_1_Windows_Media_MediaProperties_IMediaEncodingProperties
    {
        /// <summary>
        /// The current element is wrapped through MarshalInterface&lt;IMediaEncodingProperties&gt;,
        /// as in the list's GetAt.
        /// </summary>
        private static unsafe global::Windows.Media.MediaProperties.IMediaEncodingProperties get_Current(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Batch read of interface elements from the current position, using the untyped marshaler
        /// array that MarshalInterface&lt;T&gt; provides.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, global::Windows.Media.MediaProperties.IMediaEncodingProperties[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            object __items = default;
            try
            {
                __items = global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.GetAbiArray(__items);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, __items_length, __items_data, &__retval));
                global::System.GC.KeepAlive(obj);
                global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.CopyAbiArray(items, (__items_length, __items_data));
                return __retval;
            }
            finally
            {
                global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.DisposeMarshalerArray(__items);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterable_1_Obvoto_MFComponents_Multiview_MultiviewSlotInfo
    {
        /// <summary>
        /// Prepares the slot-info iterator's functions, then starts the enumeration.
        /// </summary>
        private static unsafe global::System.Collections.Generic.IEnumerator<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo> First(global::WinRT.IObjectReference obj)
        {
            _ = Windows_Foundation_Collections_IIterator_1_Obvoto_MFComponents_Multiview_MultiviewSlotInfo.EnsureInitialized();
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IEnumerator<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static partial class Windows_Foundation_Collections_IIterator_1_Obvoto_MFComponents_Multiview_MultiviewSlotInfo
    {
        /// <summary>
        /// Wraps the current slot entry's pointer and releases the raw one.
        /// </summary>
        private static unsafe global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo get_Current(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Reads slot entries from the current position into items and returns how many were
        /// filled.
        /// </summary>
        private static unsafe uint GetMany(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo[] items)
        {
            var ThisPtr = obj.ThisPtr;
            uint __retval = default;
            global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.MarshalerArray __items = default;
            try
            {
                __items = global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo.CreateMarshalerArray(items);
                (int __items_length, global::System.IntPtr __items_data) = global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo.GetAbiArray(__items);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int, global::System.IntPtr, uint*, int>**)ThisPtr)[9](ThisPtr, __items_length, __items_data, &__retval));
                global::System.GC.KeepAlive(obj);
                global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo.CopyAbiArray(items, (__items_length, __items_data));
                return __retval;
            }
            finally
            {
                global::ABI.Obvoto.MFComponents.Multiview.MultiviewSlotInfo.DisposeMarshalerArray(__items);
            }
        }
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingStoppedEventArgs
    {
        /// <summary>
        /// Registers both directions for this delegate type. InitCcw hands over Do_Abi_Invoke, the
        /// entry native code calls to run a managed handler. InitRcwHelper hands over Invoke, used
        /// when managed code calls a handler that lives on the native side.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs, global::System.IntPtr>.InitCcw(&Do_Abi_Invoke);
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs, global::System.IntPtr>.InitRcwHelper(&Invoke);
            return true;
        }

        /// <summary>
        /// Calls a native TypedEventHandler through vtable slot 3. Delegates derive from IUnknown
        /// only, so Invoke comes straight after QueryInterface, AddRef and Release, with no
        /// IInspectable slots. Sender and args each become a temporary native reference, and both
        /// are disposed in finally.
        /// </summary>
        private static unsafe void Invoke(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs args)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __sender = default;
            global::WinRT.ObjectReferenceValue __args = default;
            try
            {
                __sender = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngine.CreateMarshaler2(sender);
                __args = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs.CreateMarshaler2(args);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[3](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__sender), global::WinRT.MarshalInspectable<object>.GetAbi(__args)));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                // Both marshalers are disposed in declaration order. If creating __args threw,
                // __sender is still disposed, and __args is passed in its default state.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__sender);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__args);
            }
        }
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineSourceFormatChangedEventArgs
    {
        /// <summary>
        /// Same two-way registration, this time for the source-format-changed handler type.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs, global::System.IntPtr>.InitCcw(&Do_Abi_Invoke);
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs, global::System.IntPtr>.InitRcwHelper(&Invoke);
            return true;
        }

        /// <summary>
        /// Forwards sender and args to the native handler through slot 3. It throws if the handler
        /// returns a failure HRESULT.
        /// </summary>
        private static unsafe void Invoke(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs args)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __sender = default;
            global::WinRT.ObjectReferenceValue __args = default;
            try
            {
                __sender = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngine.CreateMarshaler2(sender);
                __args = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs.CreateMarshaler2(args);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[3](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__sender), global::WinRT.MarshalInspectable<object>.GetAbi(__args)));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__sender);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__args);
            }
        }
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineDisplayHdrStateChangedEventArgs
    {
        /// <summary>
        /// Two-way registration for the HDR-state-changed handler type.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs, global::System.IntPtr>.InitCcw(&Do_Abi_Invoke);
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs, global::System.IntPtr>.InitRcwHelper(&Invoke);
            return true;
        }

        /// <summary>
        /// The same slot-3 call, with the HDR-state args marshalled through their own ABI
        /// projection.
        /// </summary>
        private static unsafe void Invoke(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs args)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __sender = default;
            global::WinRT.ObjectReferenceValue __args = default;
            try
            {
                __sender = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngine.CreateMarshaler2(sender);
                __args = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs.CreateMarshaler2(args);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[3](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__sender), global::WinRT.MarshalInspectable<object>.GetAbi(__args)));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__sender);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__args);
            }
        }
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineFailedEventArgs
    {
        /// <summary>
        /// Two-way registration for the engine-failed handler type.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs, global::System.IntPtr>.InitCcw(&Do_Abi_Invoke);
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs, global::System.IntPtr>.InitRcwHelper(&Invoke);
            return true;
        }

        /// <summary>
        /// Invokes a native failure handler. A failing HRESULT from it surfaces here as an
        /// exception, after both marshalers have been set up.
        /// </summary>
        private static unsafe void Invoke(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs args)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __sender = default;
            global::WinRT.ObjectReferenceValue __args = default;
            try
            {
                __sender = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngine.CreateMarshaler2(sender);
                __args = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs.CreateMarshaler2(args);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[3](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__sender), global::WinRT.MarshalInspectable<object>.GetAbi(__args)));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__sender);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__args);
            }
        }
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineUsageActivityChangedEventArgs
    {
        /// <summary>
        /// Two-way registration for the usage-activity-changed handler type.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs, global::System.IntPtr>.InitCcw(&Do_Abi_Invoke);
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs, global::System.IntPtr>.InitRcwHelper(&Invoke);
            return true;
        }

        /// <summary>
        /// The same sender-and-args marshalling as the other engine handlers, with this event's
        /// args class.
        /// </summary>
        private static unsafe void Invoke(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs args)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __sender = default;
            global::WinRT.ObjectReferenceValue __args = default;
            try
            {
                __sender = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngine.CreateMarshaler2(sender);
                __args = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs.CreateMarshaler2(args);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[3](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__sender), global::WinRT.MarshalInspectable<object>.GetAbi(__args)));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__sender);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__args);
            }
        }
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_CameraUsageMonitor__Obvoto_MFComponents_MediaCapture_CameraUsageChangedEventArgs
    {
        /// <summary>
        /// Two-way registration for the camera-usage-changed handler, whose sender is a
        /// CameraUsageMonitor rather than the capture engine.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs, global::System.IntPtr>.InitCcw(&Do_Abi_Invoke);
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs, global::System.IntPtr>.InitRcwHelper(&Invoke);
            return true;
        }

        /// <summary>
        /// The sender is marshalled through CameraUsageMonitor's projection and the args through
        /// CameraUsageChangedEventArgs', both released after the call.
        /// </summary>
        private static unsafe void Invoke(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor sender, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs args)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __sender = default;
            global::WinRT.ObjectReferenceValue __args = default;
            try
            {
                __sender = global::ABI.Obvoto.MFComponents.MediaCapture.CameraUsageMonitor.CreateMarshaler2(sender);
                __args = global::ABI.Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs.CreateMarshaler2(args);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[3](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__sender), global::WinRT.MarshalInspectable<object>.GetAbi(__args)));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__sender);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__args);
            }
        }
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__object
    {
        /// <summary>
        /// The args type here is plain object, so its ABI type is IntPtr and it is marshalled as
        /// any inspectable value.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::System.IntPtr, object, global::System.IntPtr>.InitCcw(&Do_Abi_Invoke);
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::System.IntPtr, object, global::System.IntPtr>.InitRcwHelper(&Invoke);
            return true;
        }

        /// <summary>
        /// The sender is an interface, so it needs the IPreviewContext IID. The args go through
        /// MarshalInspectable&lt;object&gt; because their static type is object.
        /// </summary>
        private static unsafe void Invoke(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.IPreviewContext sender, object args)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __sender = default;
            global::WinRT.ObjectReferenceValue __args = default;
            try
            {
                __sender = global::WinRT.MarshalInterface<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>.CreateMarshaler2(sender, global::ABI.Obvoto.MFComponents.MediaCapture.IPreviewContextMethods.IID);
                __args = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(args);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[3](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__sender), global::WinRT.MarshalInspectable<object>.GetAbi(__args)));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__sender);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__args);
            }
        }
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__Windows_Graphics_SizeInt32
    {
        /// <summary>
        /// SizeInt32 is blittable, so it serves as both the managed and the ABI args type and is
        /// passed by value.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::System.IntPtr, global::Windows.Graphics.SizeInt32, global::Windows.Graphics.SizeInt32>.InitCcw(&Do_Abi_Invoke);
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::System.IntPtr, global::Windows.Graphics.SizeInt32, global::Windows.Graphics.SizeInt32>.InitRcwHelper(&Invoke);
            return true;
        }

        /// <summary>
        /// Only the sender needs a marshaler and a finally. The size struct crosses by value next
        /// to it.
        /// </summary>
        private static unsafe void Invoke(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.IPreviewContext sender, global::Windows.Graphics.SizeInt32 args)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __sender = default;
            try
            {
                __sender = global::WinRT.MarshalInterface<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>.CreateMarshaler2(sender, global::ABI.Obvoto.MFComponents.MediaCapture.IPreviewContextMethods.IID);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::Windows.Graphics.SizeInt32, int>**)ThisPtr)[3](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__sender), args));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__sender);
            }
        }
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__Float
    {
        /// <summary>
        /// A float payload, passed by value. Only the preview-context sender is marshalled.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::System.IntPtr, float, float>.InitCcw(&Do_Abi_Invoke);
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::System.IntPtr, float, float>.InitRcwHelper(&Invoke);
            return true;
        }

        /// <summary>
        /// Invokes the native handler with a 32-bit float argument after the sender pointer.
        /// </summary>
        private static unsafe void Invoke(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.IPreviewContext sender, float args)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __sender = default;
            try
            {
                __sender = global::WinRT.MarshalInterface<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>.CreateMarshaler2(sender, global::ABI.Obvoto.MFComponents.MediaCapture.IPreviewContextMethods.IID);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, float, int>**)ThisPtr)[3](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__sender), args));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__sender);
            }
        }
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__UInt64
    {
        /// <summary>
        /// A 64-bit unsigned payload, passed by value, with the same sender handling as the other
        /// preview-context handlers.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::System.IntPtr, ulong, ulong>.InitCcw(&Do_Abi_Invoke);
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::System.IntPtr, ulong, ulong>.InitRcwHelper(&Invoke);
            return true;
        }

        /// <summary>
        /// Invokes the native handler with sender and a ulong. No release is needed for the ulong.
        /// </summary>
        private static unsafe void Invoke(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.MediaCapture.IPreviewContext sender, ulong args)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __sender = default;
            try
            {
                __sender = global::WinRT.MarshalInterface<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>.CreateMarshaler2(sender, global::ABI.Obvoto.MFComponents.MediaCapture.IPreviewContextMethods.IID);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, ulong, int>**)ThisPtr)[3](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__sender), args));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__sender);
            }
        }
    }

    internal static partial class Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_Multiview_MultiviewService__Obvoto_MFComponents_Multiview_MultiviewSourceStateChangedEventArgs
    {
        /// <summary>
        /// Two-way registration for the multiview source-state handler type.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.Multiview.MultiviewService, global::System.IntPtr, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs, global::System.IntPtr>.InitCcw(&Do_Abi_Invoke);
            _ = global::ABI.Windows.Foundation.TypedEventHandlerMethods<global::Obvoto.MFComponents.Multiview.MultiviewService, global::System.IntPtr, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs, global::System.IntPtr>.InitRcwHelper(&Invoke);
            return true;
        }

        /// <summary>
        /// The sender is marshalled through MultiviewService's projection and the args through
        /// their own class, both disposed in finally.
        /// </summary>
        private static unsafe void Invoke(global::WinRT.IObjectReference obj, global::Obvoto.MFComponents.Multiview.MultiviewService sender, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs args)
        {
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __sender = default;
            global::WinRT.ObjectReferenceValue __args = default;
            try
            {
                __sender = global::ABI.Obvoto.MFComponents.Multiview.MultiviewService.CreateMarshaler2(sender);
                __args = global::ABI.Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs.CreateMarshaler2(args);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[3](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__sender), global::WinRT.MarshalInspectable<object>.GetAbi(__args)));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__sender);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__args);
            }
        }
    }

    internal static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_Windows_Media_VideoFrame
    {
        /// <summary>
        /// Only the native-callable side is registered. A managed completion handler can be handed
        /// to native code, but no Invoke into a native handler of this type is set up here.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::Windows.Media.VideoFrame, global::System.IntPtr>.InitCcw(&Do_Abi_Invoke);
            return true;
        }
    }

    internal static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_Obvoto_MFComponents_MediaCapture_SetSourceFormatResult
    {
        /// <summary>
        /// SetSourceFormatResult appears as both type arguments, so its results cross by value.
        /// Again only the native-callable entry is registered.
        /// </summary>
        private static unsafe bool Init()
        {
            _ = global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult, global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult>.InitCcw(&Do_Abi_Invoke);
            return true;
        }
    }

    internal static partial class Windows_Foundation_IAsyncOperation_1_Windows_Media_VideoFrame
    {
        /// <summary>
        /// Attaches a completion handler through slot 6. The handler instantiation is initialized
        /// first so its native-callable entry exists before the marshaler builds the object native
        /// code will call back on.
        /// </summary>
        private static unsafe void put_Completed(global::WinRT.IObjectReference obj, global::Windows.Foundation.AsyncOperationCompletedHandler<global::Windows.Media.VideoFrame> handler)
        {
            _ = Windows_Foundation_AsyncOperationCompletedHandler_1_Windows_Media_VideoFrame.EnsureInitialized();
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __handler = default;
            try
            {
                __handler = global::ABI.Windows.Foundation.AsyncOperationCompletedHandler<global::Windows.Media.VideoFrame>.CreateMarshaler2(handler);
                // Only the HRESULT comes back. After this point native code holds its own
                // reference to the handler, and the local marshaler is dropped in finally.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__handler)));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__handler);
            }
        }

        /// <summary>
        /// Reads the attached handler back through slot 7 and wraps it as a managed
        /// AsyncOperationCompletedHandler, then releases the raw pointer.
        /// </summary>
        private static unsafe global::Windows.Foundation.AsyncOperationCompletedHandler<global::Windows.Media.VideoFrame> get_Completed(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[7](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::ABI.Windows.Foundation.AsyncOperationCompletedHandler<global::Windows.Media.VideoFrame>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Fetches the operation's VideoFrame through slot 8. Calling it before the operation has
        /// completed returns a failure HRESULT, which throws here.
        /// </summary>
        private static unsafe global::Windows.Media.VideoFrame GetResults(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[8](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                // Wraps the returned frame pointer. The raw reference is released in finally,
                // after the wrap.
                return global::ABI.Windows.Media.VideoFrame.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static partial class Windows_Foundation_IAsyncOperation_1_Obvoto_MFComponents_MediaCapture_SetSourceFormatResult
    {
        /// <summary>
        /// Same attach step as the VideoFrame operation, with the SetSourceFormatResult handler
        /// instantiation made ready first.
        /// </summary>
        private static unsafe void put_Completed(global::WinRT.IObjectReference obj, global::Windows.Foundation.AsyncOperationCompletedHandler<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult> handler)
        {
            _ = Windows_Foundation_AsyncOperationCompletedHandler_1_Obvoto_MFComponents_MediaCapture_SetSourceFormatResult.EnsureInitialized();
            var ThisPtr = obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __handler = default;
            try
            {
                __handler = global::ABI.Windows.Foundation.AsyncOperationCompletedHandler<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult>.CreateMarshaler2(handler);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__handler)));
                global::System.GC.KeepAlive(obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__handler);
            }
        }

        /// <summary>
        /// Returns the currently attached completion handler, wrapped as a managed delegate.
        /// </summary>
        private static unsafe global::Windows.Foundation.AsyncOperationCompletedHandler<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult> get_Completed(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[7](ThisPtr, &__retval));
                global::System.GC.KeepAlive(obj);
                return global::ABI.Windows.Foundation.AsyncOperationCompletedHandler<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// SetSourceFormatResult is blittable, since its ABI type is itself. The result is written
        /// straight into __retval and needs no release.
        /// </summary>
        private static unsafe global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult GetResults(global::WinRT.IObjectReference obj)
        {
            var ThisPtr = obj.ThisPtr;
            global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult*, int>**)ThisPtr)[8](ThisPtr, &__retval));
            global::System.GC.KeepAlive(obj);
            return __retval;
        }
    }
}
