/*
 * Wraps methods of the ID3D12VideoDecoder, ID3D12VideoDevice1 and ID3D12VideoDevice2 interfaces as
 * extension methods that accept spans, in-parameters and strings, pin them, and forward raw
 * pointers and lengths to the pointer-based interface members. For span buffers, the byte or
 * element count that the native call needs comes from the span itself rather than from a separate
 * argument. Every creation method runs the same sequence: look up the IID of the requested T, call
 * the native factory with it, wrap the returned pointer as a managed T, and release the raw
 * pointer in a finally block. No state is shared between calls, and each wrapper pins, calls and
 * unpins within its own body.
 */
#nullable enable
namespace Windows.Win32
{
    /// <summary>
    /// Decoder extensions: reading and writing private data keyed by a GUID, attaching an interface
    /// or a name, fetching the owning device as a chosen interface, and copying out the decoder
    /// descriptor.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_ID3D12VideoDecoder_Extensions
    {
        /// <summary>
        /// Pins the GUID and the buffer, and passes pDataSize by reference so the native call can
        /// both read the caller's size and write a size back. pDataSize is forwarded unchanged and
        /// is never compared with pData.Length, so the caller must keep it no larger than the span.
        /// An empty span pins to a null pointer, which lets a caller pass no buffer and use only
        /// the size.
        /// </summary>
        public static unsafe void GetPrivateData(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
        {
            // For an empty or default span, GetPinnableReference yields a null reference, so
            // pDataLocal is null rather than an address past a buffer.
            fixed (byte* pDataLocal = &pData.GetPinnableReference())
            {
                // Taking the address of the in parameter pins the caller's own Guid variable, so
                // the native side sees that storage directly and no copy is made.
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
                }
            }
        }

        /// <summary>
        /// Priority 1 makes the compiler choose this span overload over a same-named candidate at
        /// the default priority of 0 when both would bind. The size argument is derived from the
        /// span, so a 16-byte span sends 16. An empty span sends size 0 with a null data pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void SetPrivateData(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
        {
            fixed (byte* pDataLocal = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* guidLocal = &guid)
                {
                    // A span length is a non-negative int, so the cast to uint cannot wrap around.
                    @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
                }
            }
        }

        /// <summary>
        /// Only the GUID needs pinning here; pData is handed to the interface member as an object,
        /// and the nullable annotation and Optional attribute allow it to be null.
        /// </summary>
        public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object? pData)
        {
            fixed (global::System.Guid* guidLocal = &guid)
            {
                @this.SetPrivateDataInterface(guidLocal, pData);
            }
        }

        /// <summary>
        /// Passes the name as a pointer to the string's characters. A fixed statement on a string
        /// points at its first character, and .NET strings keep a terminating null character after
        /// their contents, so the native side receives a zero-terminated wide string. A null Name
        /// gives a null pointer.
        /// </summary>
        public static unsafe void SetName(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder @this, string Name)
        {
            fixed (char* NameLocal = Name)
            {
                @this.SetName(NameLocal);
            }
        }

        /// <summary>
        /// Fetches the decoder's device as interface T. The IID comes from T, the native call fills
        /// a raw pointer, and that pointer is wrapped as a managed T. The
        /// DynamicallyAccessedMembers annotation keeps T's public fields when the application is
        /// trimmed.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void GetDevice<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder @this, out T ppvDevice)
            where T : class
        {
            // Starts as null so the finally block can tell whether the native call produced a
            // pointer. If the call throws before writing it, nothing is released.
            void* ppvDeviceLocal = null;
            try
            {
                global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                // iid is a stack local, so its address stays valid for the call without a fixed
                // statement.
                @this.GetDevice(&iid, out ppvDeviceLocal);
                // If the wrapped object is not a T, the cast throws InvalidCastException. The
                // finally block still runs and releases the raw pointer, so a failed conversion
                // does not leave the reference held.
                ppvDevice = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvDeviceLocal)!;
            }
            finally
            {
                // Releases the reference that came back through the out pointer whether conversion
                // succeeded or threw. After that, ppvDevice holds only whatever reference the
                // managed wrapper keeps.
                if ((nuint)(nint)ppvDeviceLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppvDeviceLocal);
                }
            }
        }

        /// <summary>
        /// __result supplies the storage for the native call to fill. The pointer the call returns
        /// is dereferenced, which copies the descriptor out by value before the local goes out of
        /// scope.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC GetDesc(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder @this)
        {
            global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC __result = default;
            return *@this.GetDesc_StructReturn(&__result);
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Extensions for the first video device interface: feature queries, plus creation of decoders,
    /// decoder heaps, processors, motion estimators and motion vector heaps. Each creation method
    /// returns the new object as an interface T chosen by the caller.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_ID3D12VideoDevice1_Extensions
    {
        /// <summary>
        /// The span is the in/out feature structure viewed as bytes, and its length becomes the
        /// size argument, so a 24-byte span sends 24. Only that length travels with the pointer and
        /// no type is checked, so the span must cover exactly the structure that the FeatureVideo
        /// value selects.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CheckFeatureSupport(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, global::Windows.Win32.Media.MediaFoundation.D3D12_FEATURE_VIDEO FeatureVideo, global::System.Span<byte> pFeatureSupportData)
        {
            // An empty span pins to null and sends size 0, which leaves the native call with no
            // structure to read or fill.
            fixed (byte* pFeatureSupportDataLocal = &pFeatureSupportData.GetPinnableReference())
            {
                @this.CheckFeatureSupport(FeatureVideo, pFeatureSupportDataLocal, (uint)pFeatureSupportData.Length);
            }
        }

        /// <summary>
        /// Creates a decoder from the descriptor and returns it as T. It uses the same IID lookup,
        /// pointer wrapping and release in finally as GetDevice, with the descriptor pinned around
        /// the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoder<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC pDesc, out T ppVideoDecoder)
            where T : class
        {
            // Null until the native call writes it. The finally block below releases it only if it
            // was set.
            void* ppVideoDecoderLocal = null;
            try
            {
                // pDesc is pinned in place for the call. The outer try surrounds the pinned
                // region, so a failed creation or conversion still reaches the release.
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC* pDescLocal = &pDesc)
                {
                    global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    @this.CreateVideoDecoder(pDescLocal, &iid, out ppVideoDecoderLocal);
                    // The converted wrapper becomes the caller's T. The raw pointer is released
                    // afterwards in the finally block, not here.
                    ppVideoDecoder = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoDecoderLocal)!;
                }
            }
            finally
            {
                // A non-zero pointer means the native call handed back a reference, and that
                // reference must be released exactly once.
                if ((nuint)(nint)ppVideoDecoderLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoDecoderLocal);
                }
            }
        }

        /// <summary>
        /// Creates a decoder heap from its descriptor and returns it as T. Apart from the
        /// descriptor type and the native method called, the steps match CreateVideoDecoder.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoderHeap<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC pVideoDecoderHeapDesc, out T ppVideoDecoderHeap)
            where T : class
        {
            void* ppVideoDecoderHeapLocal = null;
            try
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC* pVideoDecoderHeapDescLocal = &pVideoDecoderHeapDesc)
                {
                    global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    // The heap descriptor and the IID are both passed by address, and the new heap
                    // arrives in the out pointer that the finally block releases.
                    @this.CreateVideoDecoderHeap(pVideoDecoderHeapDescLocal, &iid, out ppVideoDecoderHeapLocal);
                    ppVideoDecoderHeap = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoDecoderHeapLocal)!;
                }
            }
            finally
            {
                if ((nuint)(nint)ppVideoDecoderHeapLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoDecoderHeapLocal);
                }
            }
        }

        /// <summary>
        /// Creates a video processor from one output stream descriptor and any number of input
        /// stream descriptors. The input count sent to the native call is the span length, so a
        /// span of two descriptors sends 2 together with the address of the first. This overload
        /// carries no priority attribute and therefore has the default priority of 0.
        /// </summary>
        public static unsafe void CreateVideoProcessor<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, uint NodeMask, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC pOutputStreamDesc, global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC> pInputStreamDescs, out T ppVideoProcessor)
            where T : class
        {
            void* ppVideoProcessorLocal = null;
            try
            {
                // An empty input span pins to null with a count of 0. The native call decides
                // whether that combination is accepted.
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescsLocal = &pInputStreamDescs.GetPinnableReference())
                {
                    // The output descriptor is a single in parameter, so its address is pinned
                    // directly instead of going through a span.
                    fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* pOutputStreamDescLocal = &pOutputStreamDesc)
                    {
                        global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                        // NodeMask is forwarded unchanged. The uint cast of the span length cannot
                        // wrap, because span lengths are never negative.
                        @this.CreateVideoProcessor(NodeMask, pOutputStreamDescLocal, (uint)pInputStreamDescs.Length, pInputStreamDescsLocal, &iid, out ppVideoProcessorLocal);
                        ppVideoProcessor = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoProcessorLocal)!;
                    }
                }
            }
            finally
            {
                if ((nuint)(nint)ppVideoProcessorLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoProcessorLocal);
                }
            }
        }

        /// <summary>
        /// Creates a motion estimator as T. pProtectedResourceSession may be null, and it is passed
        /// through as an interface argument rather than being pinned.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoMotionEstimator<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_ESTIMATOR_DESC pDesc, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession? pProtectedResourceSession, out T ppVideoMotionEstimator)
            where T : class
        {
            // Null until the native call writes it. Only a pointer that was actually returned is
            // released below.
            void* ppVideoMotionEstimatorLocal = null;
            try
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_ESTIMATOR_DESC* pDescLocal = &pDesc)
                {
                    global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    // The descriptor, the optional session and the IID go to the native call in
                    // that order, and the result lands in the local pointer.
                    @this.CreateVideoMotionEstimator(pDescLocal, pProtectedResourceSession, &iid, out ppVideoMotionEstimatorLocal);
                    ppVideoMotionEstimator = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoMotionEstimatorLocal)!;
                }
            }
            finally
            {
                if ((nuint)(nint)ppVideoMotionEstimatorLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoMotionEstimatorLocal);
                }
            }
        }

        /// <summary>
        /// Creates a motion vector heap as T. It follows the motion estimator's steps, including
        /// the optional protected resource session.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoMotionVectorHeap<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC pDesc, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession? pProtectedResourceSession, out T ppVideoMotionVectorHeap)
            where T : class
        {
            void* ppVideoMotionVectorHeapLocal = null;
            try
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC* pDescLocal = &pDesc)
                {
                    global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    // If the native call throws, the local stays null and the finally block skips
                    // the release.
                    @this.CreateVideoMotionVectorHeap(pDescLocal, pProtectedResourceSession, &iid, out ppVideoMotionVectorHeapLocal);
                    ppVideoMotionVectorHeap = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoMotionVectorHeapLocal)!;
                }
            }
            finally
            {
                // Releases the raw heap reference once the managed wrapper exists, or after
                // conversion has failed.
                if ((nuint)(nint)ppVideoMotionVectorHeapLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoMotionVectorHeapLocal);
                }
            }
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Extensions for the second video device interface. They repeat the first device's wrappers
    /// and add creation variants that take a protected resource session, plus creation and
    /// execution of extension commands.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_ID3D12VideoDevice2_Extensions
    {
        /// <summary>
        /// Same contract as the first device's feature query: the span's byte length is the size
        /// argument, and the span must cover the structure that FeatureVideo selects.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CheckFeatureSupport(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, global::Windows.Win32.Media.MediaFoundation.D3D12_FEATURE_VIDEO FeatureVideo, global::System.Span<byte> pFeatureSupportData)
        {
            fixed (byte* pFeatureSupportDataLocal = &pFeatureSupportData.GetPinnableReference())
            {
                @this.CheckFeatureSupport(FeatureVideo, pFeatureSupportDataLocal, (uint)pFeatureSupportData.Length);
            }
        }

        /// <summary>
        /// Creates a decoder without a protected session. CreateVideoDecoder1 further down is the
        /// variant that takes one.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoder<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC pDesc, out T ppVideoDecoder)
            where T : class
        {
            void* ppVideoDecoderLocal = null;
            try
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC* pDescLocal = &pDesc)
                {
                    // The IID is looked up just before the call, and its stack address is passed
                    // so the native side can create the object as that interface.
                    global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    @this.CreateVideoDecoder(pDescLocal, &iid, out ppVideoDecoderLocal);
                    ppVideoDecoder = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoDecoderLocal)!;
                }
            }
            finally
            {
                if ((nuint)(nint)ppVideoDecoderLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoDecoderLocal);
                }
            }
        }

        /// <summary>
        /// Decoder heap creation without a protected session. The pinning and release steps match
        /// the first device's version.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoderHeap<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC pVideoDecoderHeapDesc, out T ppVideoDecoderHeap)
            where T : class
        {
            void* ppVideoDecoderHeapLocal = null;
            try
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC* pVideoDecoderHeapDescLocal = &pVideoDecoderHeapDesc)
                {
                    global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    @this.CreateVideoDecoderHeap(pVideoDecoderHeapDescLocal, &iid, out ppVideoDecoderHeapLocal);
                    ppVideoDecoderHeap = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoDecoderHeapLocal)!;
                }
            }
            finally
            {
                // The release happens in finally so that an exception thrown while converting does
                // not keep the native heap reference alive.
                if ((nuint)(nint)ppVideoDecoderHeapLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoDecoderHeapLocal);
                }
            }
        }

        /// <summary>
        /// Processor creation without a protected session. The input descriptor count comes from
        /// the span length, as in the first device's version.
        /// </summary>
        public static unsafe void CreateVideoProcessor<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, uint NodeMask, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC pOutputStreamDesc, global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC> pInputStreamDescs, out T ppVideoProcessor)
            where T : class
        {
            void* ppVideoProcessorLocal = null;
            try
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescsLocal = &pInputStreamDescs.GetPinnableReference())
                {
                    fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* pOutputStreamDescLocal = &pOutputStreamDesc)
                    {
                        global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                        // The argument order is node mask, output descriptor, input count, input
                        // array, IID, then the out pointer.
                        @this.CreateVideoProcessor(NodeMask, pOutputStreamDescLocal, (uint)pInputStreamDescs.Length, pInputStreamDescsLocal, &iid, out ppVideoProcessorLocal);
                        ppVideoProcessor = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoProcessorLocal)!;
                    }
                }
            }
            finally
            {
                if ((nuint)(nint)ppVideoProcessorLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoProcessorLocal);
                }
            }
        }

        /// <summary>
        /// Motion estimator creation. The session argument is optional and forwarded unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoMotionEstimator<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_ESTIMATOR_DESC pDesc, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession? pProtectedResourceSession, out T ppVideoMotionEstimator)
            where T : class
        {
            void* ppVideoMotionEstimatorLocal = null;
            try
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_ESTIMATOR_DESC* pDescLocal = &pDesc)
                {
                    global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    @this.CreateVideoMotionEstimator(pDescLocal, pProtectedResourceSession, &iid, out ppVideoMotionEstimatorLocal);
                    ppVideoMotionEstimator = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoMotionEstimatorLocal)!;
                }
            }
            finally
            {
                if ((nuint)(nint)ppVideoMotionEstimatorLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoMotionEstimatorLocal);
                }
            }
        }

        /// <summary>
        /// Motion vector heap creation. The session argument is optional and forwarded unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoMotionVectorHeap<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC pDesc, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession? pProtectedResourceSession, out T ppVideoMotionVectorHeap)
            where T : class
        {
            void* ppVideoMotionVectorHeapLocal = null;
            try
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC* pDescLocal = &pDesc)
                {
                    global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    @this.CreateVideoMotionVectorHeap(pDescLocal, pProtectedResourceSession, &iid, out ppVideoMotionVectorHeapLocal);
                    ppVideoMotionVectorHeap = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoMotionVectorHeapLocal)!;
                }
            }
            finally
            {
                // A zero pointer means nothing was returned, so Release is never called with a
                // null pointer.
                if ((nuint)(nint)ppVideoMotionVectorHeapLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoMotionVectorHeapLocal);
                }
            }
        }

        /// <summary>
        /// Creates a decoder like CreateVideoDecoder, but also forwards an optional protected
        /// resource session, which may be null, to the native call.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoder1<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC pDesc, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession? pProtectedResourceSession, out T ppVideoDecoder)
            where T : class
        {
            void* ppVideoDecoderLocal = null;
            try
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC* pDescLocal = &pDesc)
                {
                    global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    // The session sits between the descriptor and the IID in the native argument
                    // list.
                    @this.CreateVideoDecoder1(pDescLocal, pProtectedResourceSession, &iid, out ppVideoDecoderLocal);
                    ppVideoDecoder = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoDecoderLocal)!;
                }
            }
            finally
            {
                if ((nuint)(nint)ppVideoDecoderLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoDecoderLocal);
                }
            }
        }

        /// <summary>
        /// Decoder heap creation that also forwards an optional protected resource session.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoderHeap1<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC pVideoDecoderHeapDesc, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession? pProtectedResourceSession, out T ppVideoDecoderHeap)
            where T : class
        {
            void* ppVideoDecoderHeapLocal = null;
            try
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC* pVideoDecoderHeapDescLocal = &pVideoDecoderHeapDesc)
                {
                    global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    @this.CreateVideoDecoderHeap1(pVideoDecoderHeapDescLocal, pProtectedResourceSession, &iid, out ppVideoDecoderHeapLocal);
                    ppVideoDecoderHeap = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoDecoderHeapLocal)!;
                }
            }
            finally
            {
                if ((nuint)(nint)ppVideoDecoderHeapLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoDecoderHeapLocal);
                }
            }
        }

        /// <summary>
        /// Processor creation that also forwards an optional protected resource session. The input
        /// span supplies both the descriptor array and its count, for example three descriptors
        /// send 3.
        /// </summary>
        public static unsafe void CreateVideoProcessor1<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, uint NodeMask, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC pOutputStreamDesc, global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC> pInputStreamDescs, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession? pProtectedResourceSession, out T ppVideoProcessor)
            where T : class
        {
            void* ppVideoProcessorLocal = null;
            try
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescsLocal = &pInputStreamDescs.GetPinnableReference())
                {
                    fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* pOutputStreamDescLocal = &pOutputStreamDesc)
                    {
                        global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                        // The session comes after the input array and before the IID. The
                        // remaining arguments match CreateVideoProcessor.
                        @this.CreateVideoProcessor1(NodeMask, pOutputStreamDescLocal, (uint)pInputStreamDescs.Length, pInputStreamDescsLocal, pProtectedResourceSession, &iid, out ppVideoProcessorLocal);
                        ppVideoProcessor = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoProcessorLocal)!;
                    }
                }
            }
            finally
            {
                if ((nuint)(nint)ppVideoProcessorLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoProcessorLocal);
                }
            }
        }

        /// <summary>
        /// Creates an extension command from a descriptor and an opaque block of creation
        /// parameters. The block is passed as a pointer with its byte length as a nuint, so a
        /// 32-byte span sends 32, and an empty span sends a null pointer and 0.
        /// </summary>
        public static unsafe void CreateVideoExtensionCommand<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_EXTENSION_COMMAND_DESC pDesc, global::System.ReadOnlySpan<byte> pCreationParameters, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession? pProtectedResourceSession, out T ppVideoExtensionCommand)
            where T : class
        {
            void* ppVideoExtensionCommandLocal = null;
            try
            {
                // The creation parameters stay pinned through both the native call and the
                // conversion, because the fixed scope encloses both.
                fixed (byte* pCreationParametersLocal = &pCreationParameters.GetPinnableReference())
                {
                    fixed (global::Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_EXTENSION_COMMAND_DESC* pDescLocal = &pDesc)
                    {
                        global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                        // The byte count is widened to nuint without loss, because a span length
                        // is a non-negative int.
                        @this.CreateVideoExtensionCommand(pDescLocal, pCreationParametersLocal, (nuint)pCreationParameters.Length, pProtectedResourceSession, &iid, out ppVideoExtensionCommandLocal);
                        ppVideoExtensionCommand = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppVideoExtensionCommandLocal)!;
                    }
                }
            }
            finally
            {
                // Releases the raw extension command reference after the wrapper has been created
                // or the conversion has thrown.
                if ((nuint)(nint)ppVideoExtensionCommandLocal != 0)
                {
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppVideoExtensionCommandLocal);
                }
            }
        }

        /// <summary>
        /// Runs an extension command with an input parameter block and an output buffer, passing
        /// each as a pointer plus its nuint byte length. The output span's length is passed as its
        /// capacity, and the wrapper does not size it, so the caller must make it large enough for
        /// whatever the command writes. Either span may be empty, in which case it pins to null
        /// with length 0.
        /// </summary>
        public static unsafe void ExecuteExtensionCommand(this global::Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, global::Windows.Win32.Media.MediaFoundation.ID3D12VideoExtensionCommand pExtensionCommand, global::System.ReadOnlySpan<byte> pExecutionParameters, global::System.Span<byte> pOutputData)
        {
            // The output buffer is pinned outermost, and both buffers stay fixed until the native
            // call returns.
            fixed (byte* pOutputDataLocal = &pOutputData.GetPinnableReference())
            {
                fixed (byte* pExecutionParametersLocal = &pExecutionParameters.GetPinnableReference())
                {
                    // pExtensionCommand is passed as an interface argument and is not pinned. Only
                    // the two byte buffers become raw pointers.
                    @this.ExecuteExtensionCommand(pExtensionCommand, pExecutionParametersLocal, (nuint)pExecutionParameters.Length, pOutputDataLocal, (nuint)pOutputData.Length);
                }
            }
        }
    }
}
