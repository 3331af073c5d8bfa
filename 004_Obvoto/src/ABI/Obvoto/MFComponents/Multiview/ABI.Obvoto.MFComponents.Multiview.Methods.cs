// ABI *Methods of the Obvoto.MFComponents projection that no file of this part held: each interface's IID and the
// vtable calls that the projected classes make, in CsWinRT's generated shape. The component's metadata is not in
// the tree, so the vtable slot of each member follows the order in which the C# projection declares it (methods,
// then properties, as CsWinRT emits them from metadata order; where the interface lists fewer members than its
// class, the class's order), after the six IInspectable slots; the event slots already known from the files are
// kept. The native component behind these calls is not rebuilt here.
namespace ABI.Obvoto.MFComponents.Multiview
{
    internal static unsafe partial class IMultiviewCompositionInfoMethods
    {
        /// <summary>
        /// Returns a reference to the interface's IID without allocating. A
        /// ReadOnlySpan&lt;byte&gt; built from a constant array initializer points at data embedded
        /// in the assembly, so the ref stays valid after the getter returns. Unsafe.As reads those
        /// 16 bytes as a Guid in its in-memory field order.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x2B, 0x76, 0xA6, 0xC4, 0x6C, 0xE5, 0xD3, 0x55, 0x93, 0x90, 0x01, 0x3A, 0xF9, 0x50, 0x0D, 0x13 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Reads the composition's id through slot 6, the first slot after IInspectable's six. The
        /// native side returns an HSTRING that the caller owns: FromAbi copies it into a managed
        /// string, and the finally block frees the HSTRING whether the call succeeded or threw.
        /// </summary>
        public static unsafe string get_CompositionId(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                // The first pointer-sized field of a COM object is its vtable pointer, so indexing
                // it at 6 picks the function, which gets the object itself as its first argument.
                // ThrowExceptionForHR throws for a failing HRESULT, so the lines after it run only
                // on success.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                // Keeps _obj reachable until the native call has returned. Only the raw ThisPtr is
                // used after the first line, and collecting _obj could release the object
                // mid-call.
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Slot 7 returns an interface pointer for the slot list, which MarshalInterface wraps as
        /// an IReadOnlyList of MultiviewSlotInfo. The finally block releases the reference that the
        /// out parameter handed to this caller, which COM rules make the caller's to release.
        /// </summary>
        public static unsafe global::System.Collections.Generic.IReadOnlyList<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo> get_Slots(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[7](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static unsafe partial class IMultiviewServiceMethods
    {
        /// <summary>
        /// Same embedded-bytes pattern as the composition info IID.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xE9, 0xA8, 0x4C, 0xE7, 0x82, 0x5D, 0x40, 0x57, 0x9D, 0xED, 0x05, 0x4C, 0x89, 0x5E, 0xE7, 0x47 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
        /// <summary>
        /// Holds one EventSource per projected object for SourceStateChanged. ConditionalWeakTable
        /// holds its keys weakly, so an entry goes away with its object, and volatile makes a table
        /// written by one thread visible to the others.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>>> _SourceStateChanged_;

        /// <summary>
        /// Slot 6. Passes the device ids as a native IReadOnlyList&lt;string&gt; interface and
        /// wraps the returned pointer as a MultiviewCompositionInfo. The argument's marshaler and
        /// the returned reference are both released in finally, after FromAbi has made its wrapper.
        /// </summary>
        public static unsafe global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo CreateComposition(global::WinRT.IObjectReference _obj, global::System.Collections.Generic.IReadOnlyList<string> deviceIds)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __deviceIds = default;
            global::System.IntPtr __retval = default;
            try
            {
                // CreateMarshaler2 gives a reference for the IID of IReadOnlyList<string>'s ABI,
                // the interface the native method expects. That reference has to live until the
                // native call returns.
                __deviceIds = global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<string>>.CreateMarshaler2(deviceIds, global::ABI.System.Collections.Generic.IReadOnlyListMethods<string>.IID);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__deviceIds), &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::ABI.Obvoto.MFComponents.Multiview.MultiviewCompositionInfo.FromAbi(__retval);
            }
            finally
            {
                // DisposeMarshaler releases the argument reference only now, after the native
                // call, so the native side never holds a released interface during the call.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__deviceIds);
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Slot 7. The Pinnable wraps compositionId so a string reference can point at the managed
        /// characters without copying them. fixed pins those characters, so GetAbi's pointer is
        /// valid only inside that block, and the native call has to stay inside it.
        /// </summary>
        public static unsafe void DisposeComposition(global::WinRT.IObjectReference _obj, string compositionId)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString.Pinnable __compositionId = new(compositionId);
            fixed (void* ___compositionId = __compositionId)
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[7](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __compositionId)));
                global::System.GC.KeepAlive(_obj);
            }
        }

        /// <summary>
        /// Slot 8, with both strings pinned in nested fixed blocks for the whole call.
        /// </summary>
        public static unsafe void SetSourceActive(global::WinRT.IObjectReference _obj, string compositionId, string sourceId, bool isActive)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString.Pinnable __compositionId = new(compositionId);
            global::WinRT.MarshalString.Pinnable __sourceId = new(sourceId);
            fixed (void* ___compositionId = __compositionId)
            {
                fixed (void* ___sourceId = __sourceId)
                {
                    // WinRT booleans cross as one byte: a true isActive goes as 1 and false as 0.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, byte, int>**)ThisPtr)[8](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __compositionId), global::WinRT.MarshalString.GetAbi(ref __sourceId), (byte)(isActive ? 1 : 0)));
                    global::System.GC.KeepAlive(_obj);
                }
            }
        }
    }

    internal static unsafe partial class IMultiviewSlotInfoMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x68, 0x3C, 0xC1, 0x35, 0x3A, 0x54, 0x38, 0x53, 0x92, 0x3E, 0xA6, 0x10, 0xA5, 0x8C, 0x44, 0x9E };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Slot 6. The byte result reads as true for any nonzero value, so 1 and 255 both give true
        /// and only 0 gives false.
        /// </summary>
        public static unsafe bool get_Active(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        /// <summary>
        /// Slot 7. Plain float results need no finally block because there is no native resource to
        /// free, and on a failing HRESULT ThrowExceptionForHR throws before the zero default could
        /// be returned.
        /// </summary>
        public static unsafe float get_H(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            float __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, float*, int>**)ThisPtr)[7](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Slot 8. The HSTRING out value is freed in finally, as for CompositionId.
        /// </summary>
        public static unsafe string get_SourceId(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[8](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Slot 9, with the same float pattern as H; X and Y below use slots 10 and 11.
        /// </summary>
        public static unsafe float get_W(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            float __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, float*, int>**)ThisPtr)[9](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        public static unsafe float get_X(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            float __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, float*, int>**)ThisPtr)[10](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        public static unsafe float get_Y(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            float __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, float*, int>**)ThisPtr)[11](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Slot 12, the last one this interface uses; the int comes back from native unchanged.
        /// </summary>
        public static unsafe int get_ZOrder(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            int __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int*, int>**)ThisPtr)[12](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
    }

    internal static unsafe partial class IMultiviewSourceStateChangedEventArgsMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xC1, 0x68, 0xCA, 0x2B, 0x10, 0x90, 0x06, 0x52, 0xAA, 0xBA, 0xBC, 0x61, 0x36, 0x4D, 0x30, 0x61 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// The event args are read in slot order, IsActive at 6 and SourceId at 7, with the same
        /// byte and HSTRING handling as the slot info getters.
        /// </summary>
        public static unsafe bool get_IsActive(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        public static unsafe string get_SourceId(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[7](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }
    }
}
