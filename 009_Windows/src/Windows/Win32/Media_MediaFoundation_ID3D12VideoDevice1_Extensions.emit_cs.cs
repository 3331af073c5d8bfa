namespace Windows.Win32
{
    /// <summary>
    /// Provides extension methods for the <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1"/> interface to query video feature support and create video decoders, processors, motion estimators, and related video resources in Direct3D 12.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static class Media_MediaFoundation_ID3D12VideoDevice1_Extensions
    {
        /// <summary>
        /// Retrieves information about the support for specific Direct3D 12 video features.
        /// </summary>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1"/>.</param>
        /// <param name="FeatureVideo">A <see cref="Windows.Win32.Media.MediaFoundation.D3D12_FEATURE_VIDEO"/>-typed value that indicates which set of capabilities to query support for. This parameter is an input parameter.</param>
        /// <param name="pFeatureSupportData">A caller allocated buffer holding the structure that corresponds to <paramref name="FeatureVideo"/>. This parameter is an input/output parameter.</param>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CheckFeatureSupport(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, Windows.Win32.Media.MediaFoundation.D3D12_FEATURE_VIDEO FeatureVideo, global::System.Span<byte> pFeatureSupportData)
        {
            // The pointer is valid only inside this block, so the native call has to stay within
            // it. The buffer is filled in place, and the caller reads the result from the same
            // span after return. An empty span pins to a null pointer, which is passed with a size
            // of zero.
            fixed (byte* pFeatureSupportData2 = &pFeatureSupportData.GetPinnableReference())
            {
                // The size is the span length in bytes, not a count of structures. For example, a
                // 32-byte span passes 32. The span should be laid out as the structure that
                // FeatureVideo selects. A span length is never negative, so the uint cast loses
                // nothing.
                @this.CheckFeatureSupport(FeatureVideo, pFeatureSupportData2, (uint)pFeatureSupportData.Length);
            }
        }

        /// <summary>
        /// Creates a video decoder.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoDecoder"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1"/>.</param>
        /// <param name="pDesc">A reference to a <see cref="Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC"/> structure that describes the decoder. This parameter is an input parameter.</param>
        /// <param name="ppVideoDecoder">The location of a reference to the <strong>ID3D12VideoDecoder</strong> interface for the decoder. This parameter is an output parameter.</param>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoder<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC pDesc, out T ppVideoDecoder)
            where T : class
        {
            // Pins the caller's descriptor so its address cannot move during the native call.
            // Being an in parameter, it is only read here.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC* pDesc2 = &pDesc)
            {
                // The IID is taken from T, so the device is asked for exactly the interface the
                // caller requested.
                global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                object __iid2;
                // The result arrives as a plain object and must go through the marshaller before
                // it can be treated as T.
                @this.CreateVideoDecoder(pDesc2, &riid, out __iid2);
                // The cast throws InvalidCastException if the converted object is not a T. The out
                // value is assigned only after the native call has returned.
                ppVideoDecoder = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
            }
        }

        /// <summary>
        /// Creates a video decoder heap.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoDecoderHeap"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1"/>.</param>
        /// <param name="pVideoDecoderHeapDesc">A reference to a <strong>D3D12_VIDEO_DECODER_HEAP_DESC</strong> structure that describes the
        /// decoder heap. This parameter is an input parameter.</param>
        /// <param name="ppVideoDecoderHeap">The location of a reference to the <strong>ID3D12VideoDecoderHeap</strong> interface for the decoder
        /// heap. This parameter is an output parameter.</param>
        /// <remarks>Creates a resource that will be populated by a video decoder.</remarks>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoDecoderHeap<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC pVideoDecoderHeapDesc, out T ppVideoDecoderHeap)
            where T : class
        {
            // Same pinning rule as for the decoder descriptor: the pointer must not be used after
            // the block ends, and the heap description is only read.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC* pVideoDecoderHeapDesc2 = &pVideoDecoderHeapDesc)
            {
                // The requested interface follows T, as for the decoder.
                global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                object __iid2;
                @this.CreateVideoDecoderHeap(pVideoDecoderHeapDesc2, &riid, out __iid2);
                // A converted object that is not a T makes this cast throw.
                ppVideoDecoderHeap = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
            }
        }

        /// <summary>
        /// Creates a video processor.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoProcessor"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1"/>.</param>
        /// <param name="NodeMask">Mask describing which cores will have commands executed on.</param>
        /// <param name="pOutputStreamDesc">The description of the output stream.</param>
        /// <param name="pInputStreamDescs">Array of input streams.</param>
        /// <param name="ppVideoProcessor">Video processor object.</param>
        /// <remarks>Creates a video processor interface.</remarks>
        public static unsafe void CreateVideoProcessor<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, uint NodeMask, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC pOutputStreamDesc, global::System.ReadOnlySpan<Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC> pInputStreamDescs, out T ppVideoProcessor)
            where T : class
        {
            // The input array and the output descriptor both stay pinned until the native call
            // returns, and the nesting order makes no difference. An empty input span pins to a
            // null pointer, paired with a count of zero.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescs2 = &pInputStreamDescs.GetPinnableReference())
            {
                // The output descriptor is an in parameter, so it is pinned for reading only.
                fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* pOutputStreamDesc2 = &pOutputStreamDesc)
                {
                    global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                    object __iid2;
                    // The count is the span length in elements, not bytes. For example, three
                    // input stream descriptions pass 3.
                    @this.CreateVideoProcessor(NodeMask, pOutputStreamDesc2, (uint)pInputStreamDescs.Length, pInputStreamDescs2, &riid, out __iid2);
                    // The out value is set only once creation has returned. A converted object of
                    // another type throws here.
                    ppVideoProcessor = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
                }
            }
        }

        /// <summary>
        /// Creates a video motion estimator object.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoMotionEstimator"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1"/>.</param>
        /// <param name="pDesc">A pointer to a <see cref="Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_ESTIMATOR_DESC"/> structure describing the object's properties.</param>
        /// <param name="pProtectedResourceSession">A pointer to a memory object that represents protected memory. This parameter can be <strong>NULL</strong>.</param>
        /// <param name="ppVideoMotionEstimator">A pointer to a <strong>ID3D12VideoMotionEstimator</strong> object that contains motion estimator's properties.</param>
        /// <remarks>Creates a video motion estimator object.</remarks>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoMotionEstimator<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_ESTIMATOR_DESC pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, out T ppVideoMotionEstimator)
            where T : class
        {
            // The protected session is an interface reference, not a buffer, so it needs no
            // pinning. Only the descriptor is fixed.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_ESTIMATOR_DESC* pDesc2 = &pDesc)
            {
                global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                object __iid2;
                // pProtectedResourceSession may be null and is forwarded unchanged.
                @this.CreateVideoMotionEstimator(pDesc2, pProtectedResourceSession, &riid, out __iid2);
                // The cast to T throws if the marshalled object is of a different type.
                ppVideoMotionEstimator = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
            }
        }

        /// <summary>
        /// Creates a video motion vector heap resource for storing motion vectors.
        /// </summary>
        /// <typeparam name="T">The type of the <see langword="out"/> parameter <paramref name="ppVideoMotionVectorHeap"/>.</typeparam>
        /// <param name="this">The this instance of type <see cref="Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1"/>.</param>
        /// <param name="pDesc">A pointer to a <see cref="Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC"/> structure that describes the motion vector heap that stores motion vectors.</param>
        /// <param name="pProtectedResourceSession">An optional pointer to the <see cref="Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession"/> interface.</param>
        /// <param name="ppVideoMotionVectorHeap">The location of a pointer to the <strong>ID3D12VideoMotionVectorHeap</strong> interface.</param>
        /// <remarks>
        /// <para>Creates a video motion vector heap resource for storing motion vectors.</para>
        /// </remarks>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateVideoMotionVectorHeap<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.ID3D12VideoDevice1 @this, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, out T ppVideoMotionVectorHeap)
            where T : class
        {
            // Only the descriptor is pinned. The optional session is passed as a reference, null
            // included.
            fixed (Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC* pDesc2 = &pDesc)
            {
                global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
                object __iid2;
                // The requested interface follows T, and a null session is forwarded unchanged.
                @this.CreateVideoMotionVectorHeap(pDesc2, pProtectedResourceSession, &riid, out __iid2);
                // The out value is assigned only after creation returns. A mismatched type throws
                // InvalidCastException.
                ppVideoMotionVectorHeap = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__iid2);
            }
        }
    }
}
