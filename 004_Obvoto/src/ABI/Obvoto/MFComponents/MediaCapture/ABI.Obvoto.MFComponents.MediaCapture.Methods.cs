// ABI *Methods of the Obvoto.MFComponents projection that no file of this part held: each interface's IID and the
// vtable calls that the projected classes make, in CsWinRT's generated shape. The component's metadata is not in
// the tree, so the vtable slot of each member follows the order in which the C# projection declares it (methods,
// then properties, as CsWinRT emits them from metadata order; where the interface lists fewer members than its
// class, the class's order), after the six IInspectable slots; the event slots already known from the files are
// kept. The native component behind these calls is not rebuilt here.
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    internal static unsafe partial class ICameraProcessUsageMethods
    {
        /// <summary>
        /// Returns a read-only reference to the interface's GUID rather than a copy. The sixteen
        /// bytes are in the order Guid keeps them in memory, where the first three fields are
        /// little-endian, so the table does not read like the GUID's text form.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                // A ReadOnlySpan<byte> over a constant byte-array initializer refers to data
                // stored with the assembly, not to a fresh array. No allocation happens per call,
                // and the reference returned below stays valid after the getter ends.
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xCC, 0x45, 0x01, 0x27, 0xDE, 0x84, 0xE5, 0x56, 0xAF, 0x1A, 0x31, 0x1D, 0x0D, 0x7A, 0x4D, 0x0F };
                // MemoryMarshal.GetReference yields a ref to the span's first byte, and Unsafe.As
                // reinterprets that location as a Guid in place. This needs at least sizeof(Guid),
                // 16 bytes, which the table holds exactly; a shorter table would make the Guid
                // read past its end.
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Reads a boolean through vtable slot 6, the first slot after the three IUnknown and three
        /// IInspectable entries every WinRT interface starts with. The native getter writes one
        /// byte through the pointer and returns an HRESULT.
        /// </summary>
        public static unsafe bool get_IsController(global::WinRT.IObjectReference _obj)
        {
            // Only the raw interface pointer is used from here on. Its first word points to the
            // vtable, which the cast below dereferences before indexing by slot number.
            var ThisPtr = _obj.ThisPtr;
            // WinRT booleans cross the boundary as a single byte, so the out value is a byte and
            // not a C# bool, whose marshaled size could differ.
            byte __retval = default;
            // The cast reads the vtable and calls slot 6 with the Stdcall convention.
            // ThrowExceptionForHR turns a failing HRESULT, any negative value, into a managed
            // exception, so __retval is read only after a success code.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            // KeepAlive holds _obj until the native call has returned. Without it, _obj could be
            // collected once ThisPtr had been read, and its finalizer could release the native
            // object while the call is still running on it.
            global::System.GC.KeepAlive(_obj);
            // Any nonzero byte counts as true: 1 gives true, 0 gives false, and 0xFF also gives
            // true.
            return __retval != 0;
        }

        /// <summary>
        /// Same pattern as get_IsController, but at slot 7, the next member in the interface's
        /// order. A wrong index here would call a neighbouring method with the same signature and
        /// silently return its answer.
        /// </summary>
        public static unsafe bool get_IsStreaming(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            // Slot 7 with the same one-byte out value and HRESULT check as slot 6.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[7](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        /// <summary>
        /// Returns a 32-bit unsigned value from slot 8. The number is written straight into
        /// __retval; uint has the same layout on both sides, so no conversion or release is needed.
        /// </summary>
        public static unsafe uint get_ProcessId(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            uint __retval = default;
            // A failing HRESULT throws before the return, so a caller never sees the default 0 as
            // if it were a real value.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint*, int>**)ThisPtr)[8](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
    }

    internal static unsafe partial class ICameraUsageChangedEventArgsMethods
    {
        /// <summary>
        /// Same constant-table scheme as every IID in this file. Each table must equal the GUID the
        /// native component uses for that interface, or requests for the interface will not match
        /// it.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xA7, 0x93, 0x26, 0xFB, 0x87, 0xBF, 0x2E, 0x50, 0xB1, 0x19, 0xC4, 0x35, 0x99, 0xA2, 0x46, 0xD1 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Slot numbering starts again at 6 for each interface, since each interface has its own
        /// vtable; this getter is the event-args interface's first member.
        /// </summary>
        public static unsafe uint get_ExclusiveProcessId(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            uint __retval = default;
            // Slot 6 of this interface's vtable, unrelated to slot 6 of ICameraProcessUsage even
            // though the signatures match.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Boolean getter at slot 7; as with every boolean in this file, the byte is compared with
        /// zero.
        /// </summary>
        public static unsafe bool get_IsInExclusiveUseByOtherApp(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[7](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        /// <summary>
        /// Boolean getter at slot 8; it differs from the one above only in its index, so the two
        /// indexes must not be swapped.
        /// </summary>
        public static unsafe bool get_IsStreamingInOtherApp(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[8](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        /// <summary>
        /// Returns a list of 32-bit ids. The native getter hands back an interface pointer to a
        /// read-only vector, and FromAbi wraps that pointer in a managed IReadOnlyList&lt;uint&gt;.
        /// </summary>
        public static unsafe global::System.Collections.Generic.IReadOnlyList<uint> get_ProcessIdsUsing(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            // __retval starts at zero, so the finally block has a defined value to pass on even if
            // the call fails before writing one.
            global::System.IntPtr __retval = default;
            try
            {
                // If this throws, control goes straight to the finally; the KeepAlive and FromAbi
                // below run only on success.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[9](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                // FromAbi builds the managed wrapper while the pointer in __retval is still held.
                // The release in the finally happens only after this expression has been
                // evaluated.
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<uint>>.FromAbi(__retval);
            }
            finally
            {
                // Releases the reference the native getter handed out. Because it sits in finally,
                // this release also runs on the exception path.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Same list-returning pattern as get_ProcessIdsUsing, at slot 10, except the elements are
        /// projected CameraProcessUsage objects rather than numbers. Only the wrapper's element
        /// type differs.
        /// </summary>
        public static unsafe global::System.Collections.Generic.IReadOnlyList<global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage> get_Processes(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                // Slot 10 returns an interface pointer like slot 9, so a wrong index would still
                // type-check here and fail only when elements of the wrong kind were read.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[10](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Slot 11 is the highest index used on this interface. The body repeats
        /// get_ProcessIdsUsing's shape with only the index changed, so each of the two methods must
        /// keep its own slot.
        /// </summary>
        public static unsafe global::System.Collections.Generic.IReadOnlyList<uint> get_StreamingProcessIds(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[11](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<uint>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static unsafe partial class ICameraUsageMonitorMethods
    {
        /// <summary>
        /// IID of the monitor interface, using the same byte-layout rule as every other table here.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x9B, 0x28, 0x24, 0x58, 0x5E, 0xDE, 0x6A, 0x58, 0x81, 0x6C, 0xB9, 0x9B, 0x33, 0x6B, 0xFF, 0x89 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
        /// <summary>
        /// Event table for UsageActivityChanged, keyed by the object that raises it, mapping each
        /// object to the EventSource that tracks its handlers. ConditionalWeakTable holds its keys
        /// weakly, so an entry and its EventSource go away once that object is collected. Volatile
        /// makes a newly stored table visible to threads that read the field without a lock.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>>> _UsageActivityChanged_;

        /// <summary>
        /// Calls the monitor's first member, at slot 6, which returns an event-args object. That
        /// object is a runtime class, so it is wrapped with that class's own ABI FromAbi rather
        /// than with MarshalInterface.
        /// </summary>
        public static unsafe global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs GetLastUsageActivity(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                // Only the this pointer and the out pointer are passed; the method takes no
                // arguments of its own.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                // The wrapper is built while __retval is still held; the finally releases the raw
                // reference only after this return value exists.
                return global::ABI.Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static unsafe partial class ICameraUsageMonitorFactoryMethods
    {
        /// <summary>
        /// The monitor's factory interface class carries only its IID; no member calls go through
        /// it in this file.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x38, 0xAB, 0xB6, 0xE5, 0x50, 0x90, 0xD5, 0x58, 0xAE, 0x2E, 0xB1, 0x34, 0x9A, 0xD0, 0x82, 0xC8 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }

    internal static unsafe partial class IMediaCaptureEngineMethods
    {
        /// <summary>
        /// IID of the capture engine interface, the largest interface in this file, with the
        /// highest slot used being 27.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xB0, 0x50, 0xE7, 0xD1, 0xAD, 0xAB, 0xFB, 0x5F, 0xAB, 0xD3, 0x76, 0x5A, 0x00, 0xD0, 0x71, 0x1B };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
        /// <summary>
        /// Event tables for DisplayHdrStateChanged, Failed, RecordingStopped and
        /// SourceFormatChanged, each mapping an engine object to the EventSource for that one
        /// event. They are independent fields, so handlers for one event never create entries in
        /// the other tables.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>>> _DisplayHdrStateChanged_;
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>>> _Failed_;
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>>> _RecordingStopped_;
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>>> _SourceFormatChanged_;

        /// <summary>
        /// Starts initialization. The method marshals the settings object, calls slot 6, and
        /// returns the native IAsyncAction wrapped for managed code. Initialization completes when
        /// that action does, not when this method returns.
        /// </summary>
        public static unsafe global::Windows.Foundation.IAsyncAction InitializeAsync(global::WinRT.IObjectReference _obj, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings settings)
        {
            var ThisPtr = _obj.ThisPtr;
            // Declared before the try so the finally can reach it on every path, including when
            // CreateMarshaler2 itself throws and the field still holds its default.
            global::WinRT.ObjectReferenceValue __settings = default;
            global::System.IntPtr __retval = default;
            try
            {
                // Gets a marshaler for the settings object that keeps it valid for native code
                // until DisposeMarshaler in the finally. It must exist before the call, since
                // GetAbi reads the pointer from it.
                __settings = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings.CreateMarshaler2(settings);
                // Slot 6 takes the this pointer, the settings pointer and an out pointer for the
                // action. The HRESULT is checked before anything reads __retval.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__settings), &__retval));
                global::System.GC.KeepAlive(_obj);
                // The returned action is the only handle on the asynchronous work; its completion
                // or failure is observed through it, not through an exception from this call.
                return global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncAction>.FromAbi(__retval);
            }
            finally
            {
                // The settings marshaler is released first, then the returned pointer; both run
                // whether the call succeeded or threw.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__settings);
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Starts the preview through slot 7. The call takes nothing but the this pointer and
        /// returns only an HRESULT, so a failure can only surface as the exception thrown from it.
        /// </summary>
        public static unsafe void StartPreview(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            // The function pointer type has just the this pointer and an int return; declaring a
            // different shape would corrupt the call rather than fail at compile time.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int>**)ThisPtr)[7](ThisPtr));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Slot 8, directly after StartPreview's slot 7. With the two indexes swapped, each method
        /// would silently do the other's work.
        /// </summary>
        public static unsafe void StopPreview(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int>**)ThisPtr)[8](ThisPtr));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Begins recording to a file path with an encoding profile and recording settings,
        /// returning an IAsyncAction. Three inputs are marshaled: two objects through
        /// CreateMarshaler2, and the path as a pinned string reference.
        /// </summary>
        public static unsafe global::Windows.Foundation.IAsyncAction StartRecordingAsync(global::WinRT.IObjectReference _obj, string filePath, global::Windows.Media.MediaProperties.MediaEncodingProfile encodingProfile, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings recordingSettings)
        {
            var ThisPtr = _obj.ThisPtr;
            // Both object marshalers start at default and are disposed in the finally, so if the
            // second CreateMarshaler2 throws, the first is still released.
            global::WinRT.ObjectReferenceValue __encodingProfile = default;
            global::WinRT.ObjectReferenceValue __recordingSettings = default;
            global::System.IntPtr __retval = default;
            try
            {
                // The profile is a runtime class, so it uses MediaEncodingProfile's own ABI
                // marshaler rather than an interface marshaler with an explicit IID.
                __encodingProfile = global::ABI.Windows.Media.MediaProperties.MediaEncodingProfile.CreateMarshaler2(encodingProfile);
                __recordingSettings = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings.CreateMarshaler2(recordingSettings);
                // Pinnable wraps the managed string so the fixed statement below can pin it and
                // expose it as an HSTRING header that refers to the pinned characters.
                global::WinRT.MarshalString.Pinnable __filePath = new(filePath);
                // The native call has to run inside this fixed block. Once the block ends the
                // string may move, and the header given to native code would point at stale
                // memory.
                fixed (void* ___filePath = __filePath)
                {
                    // Argument order must match the native signature at slot 9: this, path,
                    // profile, settings, then the out pointer for the action.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[9](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __filePath), global::WinRT.MarshalInspectable<object>.GetAbi(__encodingProfile), global::WinRT.MarshalInspectable<object>.GetAbi(__recordingSettings), &__retval));
                    global::System.GC.KeepAlive(_obj);
                    // Returning from inside fixed still runs the finally below, so the marshalers
                    // and __retval are released after the wrapper has been built.
                    return global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncAction>.FromAbi(__retval);
                }
            }
            finally
            {
                // Each marshaler is disposed separately, so one left at its default because an
                // earlier step threw is handled the same way as a used one.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__encodingProfile);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__recordingSettings);
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Records into a caller-supplied media sink instead of a file. The sink is marshaled for
        /// the IMediaExtension IID, so native code receives a pointer to that interface
        /// specifically, not the object's default interface.
        /// </summary>
        public static unsafe global::Windows.Foundation.IAsyncAction StartRecordingToCustomSinkAsync(global::WinRT.IObjectReference _obj, global::Windows.Media.IMediaExtension customSink, global::Windows.Media.MediaProperties.MediaEncodingProfile encodingProfile)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __customSink = default;
            global::WinRT.ObjectReferenceValue __encodingProfile = default;
            global::System.IntPtr __retval = default;
            try
            {
                // CreateMarshaler2 with an explicit IID asks the object for that interface. Any
                // object implementing IMediaExtension can therefore be passed, whether it is a
                // managed class or another projected object.
                __customSink = global::WinRT.MarshalInterface<global::Windows.Media.IMediaExtension>.CreateMarshaler2(customSink, global::ABI.Windows.Media.IMediaExtensionMethods.IID);
                __encodingProfile = global::ABI.Windows.Media.MediaProperties.MediaEncodingProfile.CreateMarshaler2(encodingProfile);
                // Slot 10 has no string argument, so unlike StartRecordingAsync there is no fixed
                // block and the call sits directly in the try.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[10](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__customSink), global::WinRT.MarshalInspectable<object>.GetAbi(__encodingProfile), &__retval));
                global::System.GC.KeepAlive(_obj);
                // As with the file-based variant, recording starts asynchronously; this wrapper is
                // the caller's only way to learn whether starting succeeded.
                return global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncAction>.FromAbi(__retval);
            }
            finally
            {
                // The sink marshaler is released here after the call. Whether native code keeps
                // its own reference to the sink for the rest of the recording is up to the native
                // side.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__customSink);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__encodingProfile);
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Takes the same three inputs as StartRecordingAsync, in the same order, but calls slot
        /// 11. The two bodies are identical apart from the index, so a change to one's marshaling
        /// must be made to the other too.
        /// </summary>
        public static unsafe global::Windows.Foundation.IAsyncAction StartNextRecordingChunkAsync(global::WinRT.IObjectReference _obj, string filePath, global::Windows.Media.MediaProperties.MediaEncodingProfile encodingProfile, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings recordingSettings)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __encodingProfile = default;
            global::WinRT.ObjectReferenceValue __recordingSettings = default;
            global::System.IntPtr __retval = default;
            try
            {
                // Marshalers are created in the same order as in StartRecordingAsync, profile
                // before settings, and released in that order in the finally.
                __encodingProfile = global::ABI.Windows.Media.MediaProperties.MediaEncodingProfile.CreateMarshaler2(encodingProfile);
                __recordingSettings = global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings.CreateMarshaler2(recordingSettings);
                // The path is pinned only after both objects are marshaled, so the pinned region
                // spans the native call and nothing before it.
                global::WinRT.MarshalString.Pinnable __filePath = new(filePath);
                fixed (void* ___filePath = __filePath)
                {
                    // Only the index differs from StartRecordingAsync's call: 11 here, 9 there.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[11](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __filePath), global::WinRT.MarshalInspectable<object>.GetAbi(__encodingProfile), global::WinRT.MarshalInspectable<object>.GetAbi(__recordingSettings), &__retval));
                    global::System.GC.KeepAlive(_obj);
                    return global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncAction>.FromAbi(__retval);
                }
            }
            finally
            {
                // Same disposal sequence as StartRecordingAsync; the returned pointer is released
                // last.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__encodingProfile);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__recordingSettings);
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Stops recording through slot 12 and returns the action. Completion of the stop is seen
        /// through that action, not through this method returning.
        /// </summary>
        public static unsafe global::Windows.Foundation.IAsyncAction StopRecordingAsync(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                // Takes no arguments beyond the this pointer and the out pointer for the action.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[12](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncAction>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Slot 13 returns IAsyncOperation&lt;VideoFrame&gt;. The frame becomes available when that
        /// operation completes, not when this method returns.
        /// </summary>
        public static unsafe global::Windows.Foundation.IAsyncOperation<global::Windows.Media.VideoFrame> CapturePhotoAsync(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[13](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                // The operation is wrapped through MarshalInterface for the generic interface, so
                // its result type VideoFrame is fixed at this point.
                return global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Media.VideoFrame>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Writes a VideoFrame to a file path through slot 14. The frame comes before the path
        /// here, the reverse of StartRecordingAsync, where the path leads the argument list.
        /// </summary>
        public static unsafe global::Windows.Foundation.IAsyncAction SavePhotoAsync(global::WinRT.IObjectReference _obj, global::Windows.Media.VideoFrame videoFrame, string filePath)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __videoFrame = default;
            global::System.IntPtr __retval = default;
            try
            {
                // The frame is marshaled before the string is pinned, so the fixed block below
                // covers only the native call.
                __videoFrame = global::ABI.Windows.Media.VideoFrame.CreateMarshaler2(videoFrame);
                global::WinRT.MarshalString.Pinnable __filePath = new(filePath);
                fixed (void* ___filePath = __filePath)
                {
                    // Argument order at slot 14 is this, frame, path, then the out pointer;
                    // swapping the two middle pointers would pass an HSTRING where an object is
                    // expected.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[14](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__videoFrame), global::WinRT.MarshalString.GetAbi(ref __filePath), &__retval));
                    global::System.GC.KeepAlive(_obj);
                    return global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncAction>.FromAbi(__retval);
                }
            }
            finally
            {
                // Only the frame marshaler and the returned pointer need release; the pinned
                // string header needs none, as it ended with the fixed block.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__videoFrame);
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Lists the formats the source offers for one stream type. MediaStreamType is passed by
        /// value as the enum itself, since its underlying integer has the same layout on both
        /// sides.
        /// </summary>
        public static unsafe global::System.Collections.Generic.IReadOnlyList<global::Windows.Media.MediaProperties.IMediaEncodingProperties> GetAvailableSourceFormats(global::WinRT.IObjectReference _obj, global::Windows.Media.Capture.MediaStreamType streamType)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                // The enum sits between the this pointer and the out pointer, matching the order
                // of the method's parameters.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Media.Capture.MediaStreamType, global::System.IntPtr*, int>**)ThisPtr)[15](ThisPtr, streamType, &__retval));
                global::System.GC.KeepAlive(_obj);
                // The result is a list of IMediaEncodingProperties interfaces; each element's
                // concrete projected type depends on the object the native side puts in the
                // vector.
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<global::Windows.Media.MediaProperties.IMediaEncodingProperties>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Same input as GetAvailableSourceFormats, at slot 16, but returns a single
        /// IMediaEncodingProperties instead of a list.
        /// </summary>
        public static unsafe global::Windows.Media.MediaProperties.IMediaEncodingProperties GetCurrentSourceFormat(global::WinRT.IObjectReference _obj, global::Windows.Media.Capture.MediaStreamType streamType)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                // If the HRESULT is a success code, __retval holds an interface pointer that
                // FromAbi wraps before the finally releases it.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Media.Capture.MediaStreamType, global::System.IntPtr*, int>**)ThisPtr)[16](ThisPtr, streamType, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Asks the engine to switch the source format of one stream type and reports the outcome
        /// asynchronously as a SetSourceFormatResult. The format is passed as the
        /// IMediaEncodingProperties interface, marshaled for that interface's IID.
        /// </summary>
        public static unsafe global::Windows.Foundation.IAsyncOperation<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult> TrySetSourceFormatAsync(global::WinRT.IObjectReference _obj, global::Windows.Media.Capture.MediaStreamType streamType, global::Windows.Media.MediaProperties.IMediaEncodingProperties format)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __format = default;
            global::System.IntPtr __retval = default;
            try
            {
                // The explicit IID means any object implementing IMediaEncodingProperties can be
                // passed here, including one taken from GetAvailableSourceFormats.
                __format = global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.CreateMarshaler2(format, global::ABI.Windows.Media.MediaProperties.IMediaEncodingPropertiesMethods.IID);
                // Slot 17 takes the enum by value, then the format pointer, then the out pointer
                // for the operation.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Media.Capture.MediaStreamType, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[17](ThisPtr, streamType, global::WinRT.MarshalInspectable<object>.GetAbi(__format), &__retval));
                global::System.GC.KeepAlive(_obj);
                // The operation's result type is the projected SetSourceFormatResult, read from
                // the operation once it completes.
                return global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__format);
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Sets one encoder property for a stream type. The GUID key travels by value in the call
        /// itself, and the value goes through MarshalInspectable as an untyped object, so whatever
        /// is passed reaches native code as an IInspectable pointer.
        /// </summary>
        public static unsafe void SetEncoderProperty(global::WinRT.IObjectReference _obj, global::Windows.Media.Capture.MediaStreamType streamType, global::System.Guid propertyGuid, object propertyValue)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __propertyValue = default;
            try
            {
                // The value is marshaled inside the try, so if marshaling throws, the finally
                // still runs with __propertyValue at its default.
                __propertyValue = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(propertyValue);
                // Arguments at slot 18 are the this pointer, the enum, the 16-byte Guid by value
                // and the value pointer. There is no out parameter, so the HRESULT is the only
                // result.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Media.Capture.MediaStreamType, global::System.Guid, global::System.IntPtr, int>**)ThisPtr)[18](ThisPtr, streamType, propertyGuid, global::WinRT.MarshalInspectable<object>.GetAbi(__propertyValue)));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                // Releases the marshaled value after the call; the caller's managed object is not
                // affected.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__propertyValue);
            }
        }

        /// <summary>
        /// Reads the encoder properties for a stream type as a MediaPropertySet, wrapped through
        /// that runtime class's own ABI marshaler.
        /// </summary>
        public static unsafe global::Windows.Media.MediaProperties.MediaPropertySet GetEncoderProperties(global::WinRT.IObjectReference _obj, global::Windows.Media.Capture.MediaStreamType streamType)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Media.Capture.MediaStreamType, global::System.IntPtr*, int>**)ThisPtr)[19](ThisPtr, streamType, &__retval));
                global::System.GC.KeepAlive(_obj);
                // Uses MediaPropertySet's FromAbi, as this getter returns a runtime class rather
                // than an interface.
                return global::ABI.Windows.Media.MediaProperties.MediaPropertySet.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Hands the engine an IPreviewContext at slot 20. The object is marshaled for that
        /// interface's IID, so a managed class implementing IPreviewContext can be passed.
        /// </summary>
        public static unsafe void SetPreviewContext(global::WinRT.IObjectReference _obj, global::Obvoto.MFComponents.MediaCapture.IPreviewContext context)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __context = default;
            try
            {
                // Uses the IID from IPreviewContextMethods in this file, so that constant must
                // stay equal to the GUID of the interface the native method expects.
                __context = global::WinRT.MarshalInterface<global::Obvoto.MFComponents.MediaCapture.IPreviewContext>.CreateMarshaler2(context, global::ABI.Obvoto.MFComponents.MediaCapture.IPreviewContextMethods.IID);
                // No out parameter: the call only hands over the pointer and returns an HRESULT.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[20](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__context)));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                // The marshaler is released after the call; native code that keeps the context
                // must hold its own reference.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__context);
            }
        }

        /// <summary>
        /// Returns a MediaStreamSource for one stream type through slot 21, using that runtime
        /// class's FromAbi rather than MarshalInterface.
        /// </summary>
        public static unsafe global::Windows.Media.Core.MediaStreamSource CreatePreviewStreamSource(global::WinRT.IObjectReference _obj, global::Windows.Media.Capture.MediaStreamType streamType)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                // The stream type is passed by value before the out pointer, as in the other
                // per-stream methods.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Media.Capture.MediaStreamType, global::System.IntPtr*, int>**)ThisPtr)[21](ThisPtr, streamType, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::ABI.Windows.Media.Core.MediaStreamSource.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Booleans passed in go the opposite way from the getters: true becomes byte 1 and false
        /// byte 0, which is what the one-byte native parameter takes.
        /// </summary>
        public static unsafe void SetSoftwareTonemappingEnabled(global::WinRT.IObjectReference _obj, bool enabled)
        {
            var ThisPtr = _obj.ThisPtr;
            // Slot 22 takes the this pointer and one byte; nothing is returned but the HRESULT.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte, int>**)ThisPtr)[22](ThisPtr, (byte)(enabled ? 1 : 0)));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Same conversion as SetSoftwareTonemappingEnabled, at slot 23.
        /// </summary>
        public static unsafe void SetInputAlreadyTonemapped(global::WinRT.IObjectReference _obj, bool alreadyTonemapped)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte, int>**)ThisPtr)[23](ThisPtr, (byte)(alreadyTonemapped ? 1 : 0)));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// The four state getters occupy slots 24 to 27, after all the methods, in the order
        /// HasAudio, HasVideo, IsPreviewing, IsRecording. Each reads one byte and compares it with
        /// zero.
        /// </summary>
        public static unsafe bool get_HasAudio(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[24](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        /// <summary>
        /// Slot 25; identical to get_HasAudio except for the index.
        /// </summary>
        public static unsafe bool get_HasVideo(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[25](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        /// <summary>
        /// Slot 26; the value is read at call time, so two calls around an asynchronous operation
        /// can differ.
        /// </summary>
        public static unsafe bool get_IsPreviewing(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[26](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        /// <summary>
        /// Slot 27, the highest index used on the engine interface.
        /// </summary>
        public static unsafe bool get_IsRecording(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[27](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }
    }

    internal static unsafe partial class IMediaCaptureEngineDisplayHdrStateChangedEventArgsMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xC9, 0xB4, 0x89, 0x3C, 0xD2, 0x07, 0x83, 0x5D, 0x80, 0xF8, 0xBE, 0x05, 0x20, 0x50, 0x63, 0xF7 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Returns a string through slot 6. The native getter writes an HSTRING handle;
        /// MarshalString.FromAbi builds a managed string from it, and the finally frees the handle
        /// with MarshalString.DisposeAbi.
        /// </summary>
        public static unsafe string get_DisplayIdentifier(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                // The managed string is built before the handle is freed, so the result does not
                // depend on the HSTRING staying alive.
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                // Strings are freed with MarshalString.DisposeAbi. An HSTRING is not a COM object,
                // so the inspectable release used for object results does not apply to it.
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Boolean getter at slot 7, the byte compared with zero.
        /// </summary>
        public static unsafe bool get_IsHdrEnabled(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[7](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }
    }

    internal static unsafe partial class IMediaCaptureEngineFailedEventArgsMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x52, 0xC3, 0xC8, 0x2A, 0xDA, 0x0D, 0x89, 0x51, 0x88, 0xAD, 0xB0, 0xE3, 0x16, 0xE3, 0x88, 0x5F };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Returns an unsigned 32-bit code from slot 6.
        /// IMediaCaptureEngineRecordingStoppedEventArgs below returns its error code as a signed
        /// int, so callers comparing codes from the two must convert one of them.
        /// </summary>
        public static unsafe uint get_Code(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            uint __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Message string through slot 7, with the same build-then-free sequence as
        /// get_DisplayIdentifier.
        /// </summary>
        public static unsafe string get_Message(global::WinRT.IObjectReference _obj)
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

    internal static unsafe partial class IMediaCaptureEngineFailedEventArgsFactoryMethods
    {
        /// <summary>
        /// The failed-args factory class carries only its IID; no member calls go through it.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x1D, 0x6B, 0x4E, 0x07, 0xFC, 0xDB, 0x80, 0x51, 0x85, 0x28, 0x06, 0x9A, 0xCA, 0x0B, 0xA9, 0x01 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }

    internal static unsafe partial class IMediaCaptureEngineInitializationSettingsMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x4E, 0x78, 0x8E, 0xEB, 0xFB, 0x5F, 0x0F, 0x5F, 0x93, 0xC6, 0x60, 0x7A, 0x25, 0xD7, 0x6C, 0x83 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// The initialization settings are read-write, so each property has a getter and a setter
        /// in consecutive slots, getter first: SharingMode uses 6 and 7.
        /// </summary>
        public static unsafe global::Windows.Media.Capture.MediaCaptureSharingMode get_SharingMode(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Windows.Media.Capture.MediaCaptureSharingMode __retval = default;
            // The enum is written straight into __retval in its underlying integer form, with no
            // conversion.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Media.Capture.MediaCaptureSharingMode*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
        /// <summary>
        /// The enum is passed by value in its underlying integer form. Nothing on this side checks
        /// its range, so any value the enum type can hold is sent as is.
        /// </summary>
        public static unsafe void set_SharingMode(global::WinRT.IObjectReference _obj, global::Windows.Media.Capture.MediaCaptureSharingMode value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Media.Capture.MediaCaptureSharingMode, int>**)ThisPtr)[7](ThisPtr, value));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// String getter at slot 8, paired with set_VideoDeviceId at slot 9.
        /// </summary>
        public static unsafe string get_VideoDeviceId(global::WinRT.IObjectReference _obj)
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
        /// The setter pins the managed string only for the duration of the call, so native code
        /// sees those characters only while the fixed block runs and must copy them if it keeps the
        /// value.
        /// </summary>
        public static unsafe void set_VideoDeviceId(global::WinRT.IObjectReference _obj, string value)
        {
            var ThisPtr = _obj.ThisPtr;
            // Pinnable is a local that fixed pins below; it must outlive the call, which the
            // enclosing block ensures.
            global::WinRT.MarshalString.Pinnable __value = new(value);
            fixed (void* ___value = __value)
            {
                // Slot 9 takes the this pointer and the string header, with no out parameter.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[9](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __value)));
                global::System.GC.KeepAlive(_obj);
            }
        }

        /// <summary>
        /// Getter only, at slot 10. The result is projected as IList&lt;string&gt;, the mutable
        /// list interface, rather than the read-only form used for the process lists above.
        /// </summary>
        public static unsafe global::System.Collections.Generic.IList<string> get_VideoDeviceIds(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                // The returned vector pointer is wrapped and then released like the other
                // collection results.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[10](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IList<string>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// AudioDeviceId follows the VideoDeviceId pattern at slots 11 and 12.
        /// </summary>
        public static unsafe string get_AudioDeviceId(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[11](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }
        /// <summary>
        /// Same pinned-string setter as set_VideoDeviceId, at slot 12.
        /// </summary>
        public static unsafe void set_AudioDeviceId(global::WinRT.IObjectReference _obj, string value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString.Pinnable __value = new(value);
            fixed (void* ___value = __value)
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[12](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __value)));
                global::System.GC.KeepAlive(_obj);
            }
        }

        /// <summary>
        /// Enum getter at slot 13. The raw value comes back unchanged, including any combination of
        /// bits the native side writes.
        /// </summary>
        public static unsafe global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFeatureFlags get_FeatureFlags(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFeatureFlags __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFeatureFlags*, int>**)ThisPtr)[13](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
        /// <summary>
        /// Slot 14. The value is passed without validation, so combined or unknown bits reach the
        /// native side as they are.
        /// </summary>
        public static unsafe void set_FeatureFlags(global::WinRT.IObjectReference _obj, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFeatureFlags value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFeatureFlags, int>**)ThisPtr)[14](ThisPtr, value));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// CompositionId string pair at slots 15 and 16, with the same HSTRING handling as the
        /// device ids.
        /// </summary>
        public static unsafe string get_CompositionId(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[15](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }
        /// <summary>
        /// Same pinned-string setter pattern, at slot 16; the fixed block again bounds how long
        /// native code may read the characters.
        /// </summary>
        public static unsafe void set_CompositionId(global::WinRT.IObjectReference _obj, string value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString.Pinnable __value = new(value);
            fixed (void* ___value = __value)
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[16](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __value)));
                global::System.GC.KeepAlive(_obj);
            }
        }

        /// <summary>
        /// Vector4 is four floats, 16 bytes, and blittable, so the native getter writes it straight
        /// into __retval with no marshaler.
        /// </summary>
        public static unsafe global::System.Numerics.Vector4 get_MultiviewBackgroundColor(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.Numerics.Vector4 __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Numerics.Vector4*, int>**)ThisPtr)[17](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
        /// <summary>
        /// The setter passes the Vector4 by value in the call itself; (0, 0, 0, 1), for example,
        /// goes as four consecutive floats.
        /// </summary>
        public static unsafe void set_MultiviewBackgroundColor(global::WinRT.IObjectReference _obj, global::System.Numerics.Vector4 value)
        {
            var ThisPtr = _obj.ThisPtr;
            // Slot 18 is the highest slot used on the settings interface.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Numerics.Vector4, int>**)ThisPtr)[18](ThisPtr, value));
            global::System.GC.KeepAlive(_obj);
        }
    }

    internal static unsafe partial class IMediaCaptureEngineRecordingSettingsMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x4F, 0x86, 0xBB, 0xA5, 0xA6, 0x47, 0x63, 0x53, 0xB6, 0xA6, 0x5E, 0xB9, 0xDD, 0xB6, 0x9D, 0x0E };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// The recording settings hold one boolean, read at slot 6 and written at slot 7.
        /// </summary>
        public static unsafe bool get_SeparateAudioTrack(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }
        public static unsafe void set_SeparateAudioTrack(global::WinRT.IObjectReference _obj, bool value)
        {
            var ThisPtr = _obj.ThisPtr;
            // true is sent as 1 and false as 0, matching the getter's test against zero, so a
            // value written here reads back the same.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte, int>**)ThisPtr)[7](ThisPtr, (byte)(value ? 1 : 0)));
            global::System.GC.KeepAlive(_obj);
        }
    }

    internal static unsafe partial class IMediaCaptureEngineRecordingSettingsFactoryMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x5E, 0x01, 0x66, 0x09, 0xBD, 0x50, 0x07, 0x5B, 0x97, 0xE1, 0x21, 0x93, 0x0F, 0x24, 0x59, 0xA6 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }

    internal static unsafe partial class IMediaCaptureEngineRecordingStoppedEventArgsMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x18, 0x14, 0xD6, 0x9B, 0x8D, 0xA8, 0x0F, 0x56, 0x88, 0xED, 0xBF, 0xF6, 0x44, 0xC6, 0x9B, 0x4C };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Returns a signed 32-bit code through slot 6. The value is returned as it is, with no
        /// ThrowExceptionForHR applied, so a failure code here is data and does not raise an
        /// exception.
        /// </summary>
        public static unsafe int get_ErrorCode(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            int __retval = default;
            // ThrowExceptionForHR checks only the call's own HRESULT, not the code it writes into
            // __retval.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Stop-reason enum through slot 7, returned as the native side writes it.
        /// </summary>
        public static unsafe global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason get_Reason(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason*, int>**)ThisPtr)[7](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
    }

    internal static unsafe partial class IMediaCaptureEngineRecordingStoppedEventArgsFactoryMethods
    {
        /// <summary>
        /// The stopped-args factory class carries only its IID; no member calls go through it.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x95, 0x06, 0xD7, 0xF8, 0xD7, 0xFD, 0xFD, 0x52, 0xA5, 0x7D, 0x59, 0x78, 0xAF, 0xA3, 0xC4, 0x9E };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }

    internal static unsafe partial class IMediaCaptureEngineSourceFormatChangedEventArgsMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x0E, 0x6C, 0xFB, 0xBC, 0xA5, 0x04, 0x2D, 0x53, 0xBF, 0x7B, 0x37, 0xDC, 0x8B, 0xBE, 0x89, 0x11 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Returns a format object through slot 6 as IMediaEncodingProperties, using the interface
        /// marshaler because the property's type is an interface.
        /// </summary>
        public static unsafe global::Windows.Media.MediaProperties.IMediaEncodingProperties get_NativeFormat(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Same as get_NativeFormat, but at slot 7; the two must not trade indexes, as both return
        /// the same interface type.
        /// </summary>
        public static unsafe global::Windows.Media.MediaProperties.IMediaEncodingProperties get_OutputFormat(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[7](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::Windows.Media.MediaProperties.IMediaEncodingProperties>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Stream-type enum by value at slot 8; no reference comes back, so there is nothing to
        /// release.
        /// </summary>
        public static unsafe global::Windows.Media.Capture.MediaStreamType get_StreamType(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Windows.Media.Capture.MediaStreamType __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Media.Capture.MediaStreamType*, int>**)ThisPtr)[8](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
    }

    internal static unsafe partial class IMediaCaptureEngineUsageActivityChangedEventArgsMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x0F, 0xA7, 0xA3, 0x20, 0x85, 0x5C, 0x59, 0x58, 0xBB, 0x7A, 0x80, 0xF2, 0xF9, 0x3A, 0x05, 0xAD };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// This event-args interface has three members with the same names as
        /// ICameraUsageChangedEventArgs, but in its own vtable, starting again at slot 6. Its
        /// indexes are 6, 7 and 8 here against 7, 8 and 9 there.
        /// </summary>
        public static unsafe bool get_IsInExclusiveUseByOtherApp(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        /// <summary>
        /// Slot 7 here corresponds to slot 8 in ICameraUsageChangedEventArgsMethods.
        /// </summary>
        public static unsafe bool get_IsStreamingInOtherApp(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[7](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        /// <summary>
        /// The list getter at slot 8 here matches the one at slot 9 in
        /// ICameraUsageChangedEventArgsMethods. Code must call the method of the class that matches
        /// the object it holds, or it reads the wrong slot.
        /// </summary>
        public static unsafe global::System.Collections.Generic.IReadOnlyList<uint> get_ProcessIdsUsing(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[8](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<uint>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static unsafe partial class IMediaFoundationCodecInfoMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xAB, 0x05, 0xBF, 0x12, 0xD6, 0xE1, 0xC9, 0x55, 0xB5, 0xEB, 0x20, 0xDE, 0x7A, 0xFC, 0xD2, 0x39 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Asks whether encoding to a subtype GUID is supported under a selection mode. Both inputs
        /// go by value, and the answer comes back as a byte compared with zero.
        /// </summary>
        public static unsafe bool IsVideoEncodingSupported(global::WinRT.IObjectReference _obj, global::System.Guid subtype, global::Obvoto.MFComponents.MediaCapture.VideoEncoderSelectionMode selectionMode)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            // Slot 6 takes the this pointer, a 16-byte Guid, the enum, and the out pointer, in
            // that order.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Guid, global::Obvoto.MFComponents.MediaCapture.VideoEncoderSelectionMode, byte*, int>**)ThisPtr)[6](ThisPtr, subtype, selectionMode, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        /// <summary>
        /// Returns an IReadOnlyList&lt;Guid&gt; through slot 7, released in the finally like the
        /// other list getters.
        /// </summary>
        public static unsafe global::System.Collections.Generic.IReadOnlyList<global::System.Guid> GetSupportedVideoEncoderSubtypes(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[7](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<global::System.Guid>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Slot 8 returns a read-only list of encoder description objects, wrapped through
        /// MarshalInterface.
        /// </summary>
        public static unsafe global::System.Collections.Generic.IReadOnlyList<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo> GetVideoEncoders(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[8](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static unsafe partial class IMediaFoundationVideoEncoderInfoMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x83, 0xE2, 0x43, 0x09, 0x3B, 0x32, 0x4F, 0x51, 0xBE, 0x13, 0xD0, 0xDC, 0x7B, 0xEB, 0x76, 0x3E };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// The adapter LUID is optional, so the native getter returns an interface pointer to a
        /// boxed value instead of a plain ulong. ABI.System.Nullable&lt;ulong&gt;.FromAbi unboxes
        /// it, and the cast yields the Nullable&lt;ulong&gt; the caller sees.
        /// </summary>
        public static unsafe global::System.Nullable<ulong> get_AdapterLuid(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return (global::System.Nullable<ulong>)global::ABI.System.Nullable<ulong>.FromAbi(__retval);
            }
            finally
            {
                // The box pointer is released here after its value has been read. The ulong has
                // already been copied out, so the result does not depend on the native box.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// A Guid comes back by value through an out pointer at slot 7, with nothing to release.
        /// </summary>
        public static unsafe global::System.Guid get_Clsid(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.Guid __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Guid*, int>**)ThisPtr)[7](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// String getter at slot 8, with the HSTRING freed in the finally after the managed string
        /// is built.
        /// </summary>
        public static unsafe string get_HardwareUrl(global::WinRT.IObjectReference _obj)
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
        /// Two boolean getters follow at slots 9 and 10, each reading a byte compared with zero.
        /// </summary>
        public static unsafe bool get_IsHardware(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[9](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        public static unsafe bool get_IsOnPreferredHardwareAdapter(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            byte __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte*, int>**)ThisPtr)[10](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval != 0;
        }

        /// <summary>
        /// Name string at slot 11, with the same string handling as get_HardwareUrl.
        /// </summary>
        public static unsafe string get_Name(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[11](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Two GUID lists at slots 12 and 13. Their bodies differ only in the index, so each must
        /// keep its own slot.
        /// </summary>
        public static unsafe global::System.Collections.Generic.IReadOnlyList<global::System.Guid> get_SupportedSubtypes(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[12](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<global::System.Guid>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        public static unsafe global::System.Collections.Generic.IReadOnlyList<global::System.Guid> get_VerifiedSubtypes(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[13](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::System.Collections.Generic.IReadOnlyList<global::System.Guid>>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static unsafe partial class IPassthroughEncoderMethods
    {
        /// <summary>
        /// Only the IID is defined for this interface; no member calls go through it.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xE8, 0x99, 0xC4, 0x04, 0xCA, 0xD3, 0xC5, 0x59, 0xBB, 0xC4, 0xF6, 0xA1, 0x6E, 0x7A, 0x3B, 0xFF };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }

    internal static unsafe partial class IPassthroughEncoderStaticsMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x41, 0x95, 0x28, 0x99, 0x05, 0x2B, 0x73, 0x51, 0x8F, 0x38, 0x14, 0x69, 0x65, 0x96, 0xB6, 0x10 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Three GUID getters occupy slots 6, 7 and 8. Each writes 16 bytes straight into __retval
        /// and has nothing to release.
        /// </summary>
        public static unsafe global::System.Guid get_CustomAV1FormatGuid(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.Guid __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Guid*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Slot 7, identical to the getter above apart from the index.
        /// </summary>
        public static unsafe global::System.Guid get_CustomH264FormatGuid(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.Guid __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Guid*, int>**)ThisPtr)[7](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Slot 8, the last of the three GUID getters.
        /// </summary>
        public static unsafe global::System.Guid get_CustomHEVCFormatGuid(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.Guid __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Guid*, int>**)ThisPtr)[8](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// String getter at slot 9; the HSTRING is freed in the finally after the managed string is
        /// built.
        /// </summary>
        public static unsafe string get_PassthroughEncoderTypeProperty(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[9](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }
    }

    public static unsafe partial class IPreviewContextMethods
    {
        /// <summary>
        /// Unlike the other classes here, this one is public, so code outside this assembly can use
        /// its IID and its calls.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x61, 0xFE, 0x6D, 0x7D, 0xF4, 0x3D, 0x13, 0x4C, 0x9F, 0x25, 0x9C, 0x0B, 0x2E, 0x0D, 0x6E, 0xD2 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Returns an untyped object from slot 6 using MarshalInspectable, so the caller gets
        /// whatever projected type the native pointer resolves to and must cast it.
        /// </summary>
        public static unsafe object get_SwapChainPanel(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                // MarshalInspectable<object>.FromAbi is used here for both the wrap and the
                // release, as the result is typed only as object.
                return global::WinRT.MarshalInspectable<object>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// The slots used on this interface are 6, 9, 12, 15, 18 and 19, not consecutive. Each
        /// index must match that member's position in the interface, or the call reaches a
        /// different member with another signature.
        /// </summary>
        public static unsafe global::Windows.Graphics.SizeInt32 get_PanelSize(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Windows.Graphics.SizeInt32 __retval = default;
            // SizeInt32 is two 32-bit ints, written straight into __retval with no marshaler.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Graphics.SizeInt32*, int>**)ThisPtr)[9](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Float getter at slot 12; the four-byte value is written straight into __retval.
        /// </summary>
        public static unsafe float get_DpiScale(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            float __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, float*, int>**)ThisPtr)[12](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Returns a 64-bit unsigned value from slot 15, passed back as is.
        /// </summary>
        public static unsafe ulong get_PreviewMonitor(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            ulong __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, ulong*, int>**)ThisPtr)[15](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Passes the SwapChainRendererStatus enum by value at slot 18; nothing is returned but the
        /// HRESULT.
        /// </summary>
        public static unsafe void NotifySwapChainRendererStatusChanged(global::WinRT.IObjectReference _obj, global::Obvoto.MFComponents.MediaCapture.SwapChainRendererStatus status)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.SwapChainRendererStatus, int>**)ThisPtr)[18](ThisPtr, status));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Passes width and then height as two separate uint arguments at slot 19. Swapping them
        /// would report, for example, 1080 by 1920 instead of 1920 by 1080, with no error.
        /// </summary>
        public static unsafe void NotifyVideoFrameSizeChanged(global::WinRT.IObjectReference _obj, uint width, uint height)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, uint, int>**)ThisPtr)[19](ThisPtr, width, height));
            global::System.GC.KeepAlive(_obj);
        }
    }

    internal static unsafe partial class ITimeFixAudioEffectMethods
    {
        /// <summary>
        /// The last two classes in this file define only an IID, with no member calls.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x27, 0xFA, 0xA3, 0x61, 0x21, 0x7E, 0xB1, 0x56, 0xAC, 0xF5, 0x5C, 0xB9, 0xD2, 0x03, 0x6F, 0xEB };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }

    internal static unsafe partial class ITimeFixVideoEffectMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x76, 0xBE, 0xD9, 0x3D, 0xF2, 0x85, 0x78, 0x5A, 0x92, 0x3A, 0x34, 0x8D, 0xFF, 0x8E, 0xDD, 0xFC };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }
}
