namespace Windows.Win32
{
    /// <summary>
    /// Provides extension methods for the <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/> interface to support creation and querying of video decoders, processors, motion estimators, and related video resources in Direct3D 12.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static class Media_MediaFoundation_ID3D12VideoDevice2_Extensions
    {
        /// <summary>
        /// Retrieves information about the support for specific Direct3D 12 video features.
        /// </summary>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/>.</param>
        /// <param name="FeatureVideo">A <see cref="Windows.Win32.Media.MediaFoundation.D3D12_FEATURE_VIDEO"/>-typed value that indicates which set of capabilities to query support for. This parameter is an input parameter.</param>
        /// <param name="pFeatureSupportData">A caller allocated buffer holding the structure that corresponds to <paramref name="FeatureVideo"/>. This parameter is an input/output parameter.</param>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CheckFeatureSupport(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, Windows.Win32.Media.MediaFoundation.D3D12_FEATURE_VIDEO FeatureVideo, global::System.Span<byte> pFeatureSupportData)
        {
            // The native side writes into this pinned buffer, so the pointer must not escape the
            // block. An empty span pins to a null pointer with a size of zero.
            fixed (byte* pFeatureSupportData2 = &pFeatureSupportData.GetPinnableReference())
            {
                // The size passed is the byte length of the span. For example, a 24-byte span
                // passes 24, and that span should hold the structure matching FeatureVideo. Span
                // lengths are never negative, so the uint cast is lossless.
                @this.CheckFeatureSupport(FeatureVideo, pFeatureSupportData2, (uint)pFeatureSupportData.Length);
            }
        }

        /// <summary>
        /// Creates a video decoder.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoDecoder"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/>.</param>
        /// <param name="pDesc">A reference to a <see cref="Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC"/> structure that describes the decoder. This parameter is an input parameter.</param>
        /// <param name="ppVideoDecoder">The location of a reference to the <strong>ID3D12VideoDecoder</strong> interface for the decoder. This parameter is an output parameter.</param>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoder<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC pDesc, out T ppVideoDecoder)
            where T : class
        {
            // Pins the read-only descriptor for the duration of the native call.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC* pDesc2 = &pDesc)
            {
                // The device is asked for the interface identified by T rather than a fixed one.
                global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                object __iid2;
                @this.CreateVideoDecoder(pDesc2, &riid, out __iid2);
                // A converted object that is not a T makes this cast throw. Otherwise
                // ppVideoDecoder is set only after the call returns.
                ppVideoDecoder = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
            }
        }

        /// <summary>
        /// Creates a video decoder heap.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoDecoderHeap"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/>.</param>
        /// <param name="pVideoDecoderHeapDesc">A reference to a <strong>D3D12_VIDEO_DECODER_HEAP_DESC</strong> structure that describes the
        /// decoder heap. This parameter is an input parameter.</param>
        /// <param name="ppVideoDecoderHeap">The location of a reference to the <strong>ID3D12VideoDecoderHeap</strong> interface for the decoder
        /// heap. This parameter is an output parameter.</param>
        /// <remarks>Creates a resource that will be populated by a video decoder.</remarks>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoderHeap<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC pVideoDecoderHeapDesc, out T ppVideoDecoderHeap)
            where T : class
        {
            // The heap description is pinned for reading only, and the pointer is not used past
            // this block.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC* pVideoDecoderHeapDesc2 = &pVideoDecoderHeapDesc)
            {
                global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                object __iid2;
                // The IID from T selects which interface the new heap is returned as.
                @this.CreateVideoDecoderHeap(pVideoDecoderHeapDesc2, &riid, out __iid2);
                // Throws InvalidCastException if the marshalled object does not implement T.
                ppVideoDecoderHeap = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
            }
        }

        /// <summary>
        /// Creates a video processor.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoProcessor"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/>.</param>
        /// <param name="NodeMask">Mask describing which cores will have commands executed on.</param>
        /// <param name="pOutputStreamDesc">The description of the output stream.</param>
        /// <param name="pInputStreamDescs">Array of input streams.</param>
        /// <param name="ppVideoProcessor">Video processor object.</param>
        /// <remarks>Creates a video processor interface.</remarks>
        public static unsafe void CreateVideoProcessor<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, uint NodeMask, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC pOutputStreamDesc, global::System.ReadOnlySpan<Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC> pInputStreamDescs, out T ppVideoProcessor)
            where T : class
        {
            // Both descriptor blocks stay pinned across the native call, and the order of the two
            // fixed statements has no effect. An empty input span gives a null pointer and a count
            // of zero.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescs2 = &pInputStreamDescs.GetPinnableReference())
            {
                fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* pOutputStreamDesc2 = &pOutputStreamDesc)
                {
                    global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    object __iid2;
                    // The count is the number of input stream descriptions, not bytes. For
                    // example, two inputs pass 2, and the cast cannot lose a non-negative length.
                    @this.CreateVideoProcessor(NodeMask, pOutputStreamDesc2, (uint)pInputStreamDescs.Length, pInputStreamDescs2, &riid, out __iid2);
                    // The out value is set only after the processor is created. A mismatched type
                    // throws on the cast.
                    ppVideoProcessor = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
                }
            }
        }

        /// <summary>
        /// Creates a video motion estimator object.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoMotionEstimator"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/>.</param>
        /// <param name="pDesc">A pointer to a <see cref="Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_ESTIMATOR_DESC"/> structure describing the object's properties.</param>
        /// <param name="pProtectedResourceSession">A pointer to a memory object that represents protected memory. This parameter can be <strong>NULL</strong>.</param>
        /// <param name="ppVideoMotionEstimator">A pointer to a <strong>ID3D12VideoMotionEstimator</strong> object that contains motion estimator's properties.</param>
        /// <remarks>Creates a video motion estimator object.</remarks>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoMotionEstimator<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_ESTIMATOR_DESC pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, out T ppVideoMotionEstimator)
            where T : class
        {
            // Only the descriptor needs pinning. The session is an interface reference passed
            // through as is.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_ESTIMATOR_DESC* pDesc2 = &pDesc)
            {
                global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                object __iid2;
                // A null pProtectedResourceSession is forwarded unchanged.
                @this.CreateVideoMotionEstimator(pDesc2, pProtectedResourceSession, &riid, out __iid2);
                // The cast to T throws if the returned object is of another type.
                ppVideoMotionEstimator = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
            }
        }

        /// <summary>
        /// Creates a video motion vector heap resource for storing motion vectors.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoMotionVectorHeap"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/>.</param>
        /// <param name="pDesc">A pointer to a <see cref="Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC"/> structure that describes the motion vector heap that stores motion vectors.</param>
        /// <param name="pProtectedResourceSession">An optional pointer to the <see cref="Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession"/> interface.</param>
        /// <param name="ppVideoMotionVectorHeap">The location of a pointer to the <strong>ID3D12VideoMotionVectorHeap</strong> interface.</param>
        /// <remarks>
        /// <para>Creates a video motion vector heap resource for storing motion vectors.</para>
        /// </remarks>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoMotionVectorHeap<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, out T ppVideoMotionVectorHeap)
            where T : class
        {
            // The descriptor is pinned for the call. The optional session is not a buffer and is
            // passed directly.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC* pDesc2 = &pDesc)
            {
                global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                object __iid2;
                // The requested interface follows T, and a null session is forwarded unchanged.
                @this.CreateVideoMotionVectorHeap(pDesc2, pProtectedResourceSession, &riid, out __iid2);
                // ppVideoMotionVectorHeap is assigned only once creation returns. A type mismatch
                // throws here.
                ppVideoMotionVectorHeap = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
            }
        }

        /// <summary>
        /// Creates a video decoder interface.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoDecoder"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/>.</param>
        /// <param name="pDesc">A reference to a <see cref="Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC"/> structure that describes the decoder. This parameter is an input parameter.</param>
        /// <param name="pProtectedResourceSession">An optional pointer to the <see cref="Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession"/> interface.</param>
        /// <param name="ppVideoDecoder">The location of the <strong>ID3D12VideoDecoder</strong> interface for the decoder. This parameter is an output parameter.</param>
        /// <remarks>Creates a video decoder interface.</remarks>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoder1<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, out T ppVideoDecoder)
            where T : class
        {
            // This variant differs from CreateVideoDecoder only by the extra session argument. The
            // descriptor pinning rules are the same.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC* pDesc2 = &pDesc)
            {
                global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                object __iid2;
                // pProtectedResourceSession may be null and is forwarded to the device unchanged.
                @this.CreateVideoDecoder1(pDesc2, pProtectedResourceSession, &riid, out __iid2);
                // The cast throws InvalidCastException if the converted object is not a T.
                ppVideoDecoder = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
            }
        }

        /// <summary>
        /// Creates a video decoder heap resource that is typically populated by the <strong>ID3D12VideoDecodeCommandList3::DecodeFrame1</strong> method operation.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoDecoderHeap"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/>.</param>
        /// <param name="pVideoDecoderHeapDesc">A reference to a <strong>D3D12_VIDEO_DECODER_HEAP_DESC</strong> structure that describes the decoder heap. This parameter is an input parameter.</param>
        /// <param name="pProtectedResourceSession">An optional pointer to the <see cref="Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession"/> interface.</param>
        /// <param name="ppVideoDecoderHeap">The location of a reference to the <strong>ID3D12VideoDecoderHeap</strong> interface for the decoder heap. This parameter is an output parameter.</param>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoderHeap1<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC pVideoDecoderHeapDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, out T ppVideoDecoderHeap)
            where T : class
        {
            // Same as CreateVideoDecoderHeap apart from the optional session, which needs no
            // pinning.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC* pVideoDecoderHeapDesc2 = &pVideoDecoderHeapDesc)
            {
                global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                object __iid2;
                // A null session passes through as is, and the IID comes from T.
                @this.CreateVideoDecoderHeap1(pVideoDecoderHeapDesc2, pProtectedResourceSession, &riid, out __iid2);
                // The out value is set only after the heap is created. A mismatched type throws.
                ppVideoDecoderHeap = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
            }
        }

        /// <summary>
        /// Creates a video processor interface.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoProcessor"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/>.</param>
        /// <param name="NodeMask">Mask describing which cores will have commands executed on.</param>
        /// <param name="pOutputStreamDesc">The description of the output stream.</param>
        /// <param name="pInputStreamDescs">Array of input streams.</param>
        /// <param name="pProtectedResourceSession">An optional pointer to the <see cref="Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession"/> interface.</param>
        /// <param name="ppVideoProcessor">Video processor object.</param>
        /// <remarks>Creates a video processor interface.</remarks>
        public static unsafe void CreateVideoProcessor1<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, uint NodeMask, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC pOutputStreamDesc, global::System.ReadOnlySpan<Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC> pInputStreamDescs, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, out T ppVideoProcessor)
            where T : class
        {
            // The input array and the output descriptor stay pinned together until the native call
            // returns. An empty input span pins to a null pointer, paired with a count of zero.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescs2 = &pInputStreamDescs.GetPinnableReference())
            {
                // The output descriptor is an in parameter and is only read through this pointer.
                fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* pOutputStreamDesc2 = &pOutputStreamDesc)
                {
                    global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    object __iid2;
                    // The count is in elements. For example, four input stream descriptions pass
                    // 4. The session, which may be null, is forwarded unchanged.
                    @this.CreateVideoProcessor1(NodeMask, pOutputStreamDesc2, (uint)pInputStreamDescs.Length, pInputStreamDescs2, pProtectedResourceSession, &riid, out __iid2);
                    // ppVideoProcessor is assigned only once the call returns. A converted object
                    // of another type throws.
                    ppVideoProcessor = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
                }
            }
        }

        /// <summary>
        /// Creates a video extension command.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoExtensionCommand"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/>.</param>
        /// <param name="pDesc">A reference to a <see cref="Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_EXTENSION_COMMAND_DESC"/>-typed structure that describes the video extension command of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoExtensionCommand"/>.</param>
        /// <param name="pCreationParameters">A buffer holding the creation parameters of the extension command. Its length is passed as the parameter size. This parameter is an input parameter.</param>
        /// <param name="pProtectedResourceSession">An optional pointer to the <see cref="Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession"/> interface.</param>
        /// <param name="ppVideoExtensionCommand">An exposed <strong>ID3D12VideoExtensionCommand</strong> interface. This parameter is an output parameter.</param>
        public static unsafe void CreateVideoExtensionCommand<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_EXTENSION_COMMAND_DESC pDesc, global::System.ReadOnlySpan<byte> pCreationParameters, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, out T ppVideoExtensionCommand)
            where T : class
        {
            // The creation parameters are pinned read-only for the call and must not be used after
            // the block. An empty span pins to a null pointer with a size of zero.
            fixed (byte* pCreationParameters2 = &pCreationParameters.GetPinnableReference())
            {
                // The descriptor is pinned inside the parameter block, so both addresses are fixed
                // during creation. The nesting order has no effect.
                fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_EXTENSION_COMMAND_DESC* pDesc2 = &pDesc)
                {
                    global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    object __iid2;
                    // The parameter size is the span length in bytes, widened to nuint. For
                    // example, a 12-byte span passes 12.
                    @this.CreateVideoExtensionCommand(pDesc2, pCreationParameters2, (nuint)pCreationParameters.Length, pProtectedResourceSession, &riid, out __iid2);
                    // The cast to T throws if the marshalled command object is not a T.
                    ppVideoExtensionCommand = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
                }
            }
        }

        /// <summary>
        /// Executes the previously specified video extension command.
        /// </summary>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2"/>.</param>
        /// <param name="pExtensionCommand">An <strong>ID3D12VideoExtensionCommand</strong> interface for the command to execute.</param>
        /// <param name="pExecutionParameters">A buffer holding the execution parameters of the command. Its length is passed as the parameter size. This parameter is an input parameter.</param>
        /// <param name="pOutputData">A buffer that receives the output data of the <strong>ID3D12VideoExtensionCommand</strong>. Its length is passed as the output size. This parameter is an output parameter.</param>
        public static unsafe void ExecuteExtensionCommand(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice2 @this, Windows.Win32.Media.MediaFoundation.ID3D12VideoExtensionCommand pExtensionCommand, global::System.ReadOnlySpan<byte> pExecutionParameters, global::System.Span<byte> pOutputData)
        {
            // The output buffer is pinned writable so the command can fill it in place. The caller
            // reads the results from the same span after return. An empty span pins to a null
            // pointer with a size of zero.
            fixed (byte* pOutputData2 = &pOutputData.GetPinnableReference())
            {
                // The execution parameters are pinned read-only. Both pins last until the native
                // call returns.
                fixed (byte* pExecutionParameters2 = &pExecutionParameters.GetPinnableReference())
                {
                    // Both sizes are byte lengths taken from the spans. For example, 8 bytes of
                    // parameters and a 64-byte output span pass 8 and 64, so the output span must
                    // already be sized for what the command returns.
                    @this.ExecuteExtensionCommand(pExtensionCommand, pExecutionParameters2, (nuint)pExecutionParameters.Length, pOutputData2, (nuint)pOutputData.Length);
                }
            }
        }
    }
}
