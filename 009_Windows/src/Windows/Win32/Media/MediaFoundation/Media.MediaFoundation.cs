namespace Windows.Win32.Media.MediaFoundation
{
    /// <summary>
    /// Used with <see cref="D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264"/> to specify how to mark an H.264 picture.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_REFERENCE_PICTURE_MARKING_OPERATION
    {
        /// <summary>
        /// The memory_management_control_operation value to be used in the picture parameters.
        /// </summary>
        public byte memory_management_control_operation;
        /// <summary>
        /// The difference_of_pic_nums_minus1 value to be used in the picture parameters.
        /// </summary>
        public uint difference_of_pic_nums_minus1;
        /// <summary>
        /// The long_term_pic_num to be used in the picture parameters.
        /// </summary>
        public uint long_term_pic_num;
        /// <summary>
        /// The long_term_frame_idx to be used in the picture parameters.
        /// </summary>
        public uint long_term_frame_idx;
        /// <summary>
        /// The max_long_term_frame_idx_plus1 to be used in the picture parameters.
        /// </summary>
        public uint max_long_term_frame_idx_plus1;
    }

    /// <summary>
    /// Used with <see cref="D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264.pList0RefPicModifications"/> and <see cref="D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264.pList1RefPicModifications"/> to specify how to modify reference picture lists.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_REFERENCE_PICTURE_LIST_MODIFICATION_OPERATION
    {
        /// <summary>
        /// The modification_of_pic_nums_idc value to be used in the picture parameters.
        /// </summary>
        public byte modification_of_pic_nums_idc;
        /// <summary>
        /// The abs_diff_pic_num_minus1 value to be used in the picture parameters.
        /// </summary>
        public uint abs_diff_pic_num_minus1;
        /// <summary>
        /// The long_term_pic_num value to be used in the picture parameters.
        /// </summary>
        public uint long_term_pic_num;
    }

    /// <summary>Describes the size and position of an encoded frame subregion.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_FRAME_SUBREGION_METADATA
    {
        /// <summary>The size of the subregion in bytes.</summary>
        public ulong bSize;
        /// <summary>The offset of the subregion start in bytes.</summary>
        public ulong bStartOffset;
        /// <summary>The size of the subregion header in bytes.</summary>
        public ulong bHeaderSize;
    }

    /// <summary>Specifies the H.264 frame type.</summary>
    /// <remarks>
    /// <para>The following table summarizes the the possible values for <b>D3D12_VIDEO_ENCODER_FRAME_TYPE_H264</b>.</para>
    /// <para>
    /// <table class="clsStd">
    /// <tr><th>Value</th><th>Explanation</th></tr><tr><td><b>D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_I_FRAME</b></td><td>Indicates an I frame.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_P_FRAME</b></td><td>Indicates a P frame.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_B_FRAME</b></td><td>Indicates a B frame.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_IDR_FRAME</b></td><td>Indicates an IDR frame.</td></tr>
    /// </table></para>
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_FRAME_TYPE_H264
    {
        /// <summary>
        /// I-frame
        /// </summary>
        D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_I_FRAME = 0,
        /// <summary>
        /// P-frame
        /// </summary>
        D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_P_FRAME = 1,
        /// <summary>
        /// B-frame
        /// </summary>
        D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_B_FRAME = 2,
        /// <summary>
        /// IDR frame
        /// </summary>
        D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_IDR_FRAME = 3,
    }

    /// <summary>Specifies the extended values of the encoded HEVC frame type.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC
    {
        /// <summary>I-frame</summary>
        D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC_I_FRAME = 0,
        /// <summary>P-frame</summary>
        D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC_P_FRAME = 1,
        /// <summary>B-frame</summary>
        D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC_B_FRAME = 2,
        /// <summary>IDR frame</summary>
        D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC_IDR_FRAME = 3,
    }

    /// <summary>Specifies additional metadata that can be configured for a video heap.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_HEAP_DESC
    {
        /// <summary>Single-GPU operation mask. For a single-GPU operation, set this to 0. A mask of 0x01 also
        /// indicates single-GPU operation.</summary>
        public uint NodeMask;
        /// <summary>A bitwise-OR'ed combination of enumeration constants that specify the heap's flags configuration.</summary>
        public D3D12_VIDEO_ENCODER_HEAP_FLAGS Flags;
        /// <summary>A D3D12_VIDEO_ENCODER_CODEC enum that specifies the codec to encode.</summary>
        public D3D12_VIDEO_ENCODER_CODEC EncodeCodec;
        /// <summary>A D3D12_VIDEO_ENCODER_PROFILE_DESC structure that specifies the desired profile.</summary>
        public D3D12_VIDEO_ENCODER_PROFILE_DESC EncodeProfile;
        /// <summary>A D3D12_VIDEO_ENCODER_LEVEL_SETTING structure that specifies the codec dependent level.</summary>
        public D3D12_VIDEO_ENCODER_LEVEL_SETTING EncodeLevel;
        /// <summary>Indicates the amount of <b>D3D12_VIDEO_ENCODER_PICTURE_RESOLUTION_DESC</b> entries pointed  to by the <b>pResolutionList</b> parameter.</summary>
        public uint ResolutionsListCount;
        /// <summary>Pointer to a resolution array. Each entry must be a unique resolution. The resolution specified will be considered a potential maximum resolution.</summary>
        public unsafe D3D12_VIDEO_ENCODER_PICTURE_RESOLUTION_DESC* pResolutionList;
    }
    /// <summary>Specifies additional metadata that can be configured for a video heap.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_HEAP_DESC1
    {
        /// <summary>Single-GPU operation mask. For a single-GPU operation, set this to 0.</summary>
        public uint NodeMask;
        /// <summary>A <see cref="D3D12_VIDEO_ENCODER_HEAP_FLAGS"/> bitwise-OR'ed combination enumeration constants that specify the heap's flags configuration.</summary>
        public D3D12_VIDEO_ENCODER_HEAP_FLAGS Flags;
        /// <summary>A <see cref="D3D12_VIDEO_ENCODER_CODEC"/> enum that specifies the codec to encode.</summary>
        public D3D12_VIDEO_ENCODER_CODEC EncodeCodec;
        /// <summary>A <see cref="D3D12_VIDEO_ENCODER_PROFILE_DESC"/> structure that specifies the desired profile.</summary>
        public D3D12_VIDEO_ENCODER_PROFILE_DESC EncodeProfile;
        /// <summary>A <see cref="D3D12_VIDEO_ENCODER_LEVEL_SETTING"/> structure that specifies the codec dependent level.</summary>
        public D3D12_VIDEO_ENCODER_LEVEL_SETTING EncodeLevel;
        /// <summary>Indicates the amount of <see cref="D3D12_VIDEO_ENCODER_PICTURE_RESOLUTION_DESC"/> entries pointed to by the pResolutionList parameter.</summary>
        public uint ResolutionsListCount;
        /// <summary>Pointer to a resolution array. Each entry must be a unique resolution. The resolution specified will be considered a potential maximum resolution.</summary>
        public unsafe D3D12_VIDEO_ENCODER_PICTURE_RESOLUTION_DESC* pResolutionList;
        /// <summary>Indicates if the encoder internal prepass will be reduced.</summary>
        public uint Pow2DownscaleFactor;
    }

    /// <summary>Used to indicate additional heap requests.</summary>
    /// <remarks>
    /// <para>The following table summarizes the valid <b>D3D12_VIDEO_ENCODER_HEAP_FLAGS</b> flags.</para>
    /// <para>
    /// <table class="clsStd">
    /// <tr><th>Flag</th><th>Explanation</th></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_HEAP_FLAG_NONE</b></td><td>Indicates no flags are set.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_SUBREGION_NOTIFICATION_ARRAY_OF_BUFFERS</b></td><td>Indicates that array of buffers layout tiled sub regions encoding is supported during the <b>EncodeFrame</b> command.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_SUBREGION_NOTIFICATION_SINGLE_BUFFER</b></td><td>Indicates that single buffer layout tiled sub regions encoding is supported during the <b>EncodeFrame</b> command.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_DIRTY_REGIONS</b></td><td>Indicates that dirty regions are supported during the <b>EncodeFrame</b> command.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_RATE_CONTROL_FRAME_ANALYSIS</b></td><td>Indicates that rate control frame analysis is supported during the <b>EncodeFrame</b> command.</td></tr>
    /// </table></para>
    /// </remarks>
    [global::System.FlagsAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_HEAP_FLAGS
    {
        /// <summary>Indicates no flags are set.</summary>
        D3D12_VIDEO_ENCODER_HEAP_FLAG_NONE = 0,
        /// <summary>Indicates that array of buffers layout tiled sub regions encoding is supported during the EncodeFrame command.</summary>
        D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_SUBREGION_NOTIFICATION_ARRAY_OF_BUFFERS = 0x1,
        /// <summary>Indicates that single buffer layout tiled sub regions encoding is supported during the EncodeFrame command.</summary>
        D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_SUBREGION_NOTIFICATION_SINGLE_BUFFER = 0x2,
        /// <summary>Indicates that dirty regions are supported during the EncodeFrame command.</summary>
        D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_DIRTY_REGIONS = 0x4,
        /// <summary>Indicates that rate control frame analysis is supported during the EncodeFrame command.</summary>
        D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_RATE_CONTROL_FRAME_ANALYSIS = 0x8,
    }


    /// <summary>Used in the configuration of a quantification matrix input map.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_QUANTIZATION_MATRIX
    {
        /// <summary>A pointer to a quantification map. If the associated <b>D3D12_VIDEO_ENCODER_INPUT_MAP_SESSION_INFO</b> enables ID3D12Resource reconstruction, this is stored as DXGI_FORMAT_R8_UINT.</summary>
        public Windows.Win32.Graphics.Direct3D12.ID3D12Resource pQuantizationMap;
    }

    /// <summary>Used to encapsulate the union for the video encoder input map data.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA
    {
        /// <summary>A <b>D3D12_VIDEO_ENCODER_INPUT_MAP_TYPE</b> value that selects which union member is in use.</summary>
        public D3D12_VIDEO_ENCODER_INPUT_MAP_TYPE MapType;
        /// <summary>
        /// Read only the union member that matches MapType. All three members start at offset 0, so
        /// writing one overwrites the others.
        /// </summary>
        public _Anonymous_e__Union Anonymous;

        /// <summary>
        /// Explicit layout lets the three map payloads share the same bytes, so the union is as
        /// large as its largest member. That is what the native side expects for the union that
        /// follows MapType.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct _Anonymous_e__Union
        {
            /// <summary>
            /// The union holds the _unmanaged variant because the runtime rejects explicit layouts
            /// where an object reference overlaps other fields. The raw-pointer forms let all three
            /// members sit at offset 0.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_QUANTIZATION_MATRIX_unmanaged Quantization;

            /// <summary>
            /// This member overlaps Quantization and MotionVectors. It is valid only when MapType
            /// is the dirty regions value.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_DIRTY_REGIONS_unmanaged DirtyRegions;

            /// <summary>
            /// This member overlaps the other two. It is valid only when MapType is the motion
            /// vectors value.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_MOTION_VECTORS_unmanaged MotionVectors;
        }
    }

    /// <summary>Used in the configuration of dirty region input map.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_DIRTY_REGIONS
    {
        /// <summary>A bool that indicates that the full frame is identical to pDirtyRegionsMap.</summary>
        public Windows.Win32.Foundation.BOOL FullFrameIdentical;
        /// <summary>The <b>D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE</b> enumeration value indicating how the value of the map must be detected.</summary>
        public D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE MapValuesType;
        /// <summary>A reference to a dirty regions surface. If the associated D3D12_VIDEO_ENCODER_INPUT_MAP_SESSION_INFO enables ID3D12Resource reconstruction, this is stored as DXGI_FORMAT_R8_UINT.</summary>
        public Windows.Win32.Graphics.Direct3D12.ID3D12Resource pDirtyRegionsMap;
        /// <summary>A DPB-relative index to the frame to which the information applies.</summary>
        public uint SourceDPBFrameReference;
    }

    /// <summary>Used to encapsulate dirty region input data.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_DIRTY_REGIONS_unmanaged
    {
        /// <summary>
        /// This struct mirrors D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_DIRTY_REGIONS field for field, in
        /// the same order, with the resource reference replaced by a raw COM pointer. Reordering or
        /// dropping a field shifts every later offset and breaks the native layout.
        /// </summary>
        public Windows.Win32.Foundation.BOOL FullFrameIdentical;
        /// <summary>
        /// This field must stay directly after the BOOL so that its offset matches the managed
        /// counterpart and the native struct.
        /// </summary>
        public D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE MapValuesType;
        /// <summary>
        /// This is a raw interface pointer, so it does not keep the resource alive. The caller must
        /// hold the resource for as long as the encoder may read this map.
        /// </summary>
        public Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged* pDirtyRegionsMap;
        /// <summary>
        /// This value is an index into the DPB, not a frame number or a pointer.
        /// </summary>
        public uint SourceDPBFrameReference;
    }

    /// <summary>Used in the configuration of motion vector input map data.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_MOTION_VECTORS
    {
        /// <summary>The <b>D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_CONFIG</b> describing the motion search configuration.</summary>
        public D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_CONFIG MotionSearchModeConfiguration;
        /// <summary>The number of motion vector hints per pixels specified in <b>ppMotionVectorMaps</b>.</summary>
        public uint NumHintsPerPixel;
        /// <summary>An array of references to the motion vector maps. If the associated <b>D3D12_VIDEO_ENCODER_INPUT_MAP_SESSION_INFO</b> enables ID3D12Resource reconstruction, this is stored as DXGI_FORMAT_R16G16_UINT. Motion vectors are stored at full resolution with:<para>- X: Horizontal motion vector (signed)</para><para>- Y: Vertical motion vector (signed)</para><para>The size of the input resource corresponds to the width * height expressed in macroblocks for the source resolution.</para></summary>
        public global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource[] ppMotionVectorMaps;
        /// <summary>An array of values that identifies the index of the subresource in <b>ppMotionVectorMaps</b>.</summary>
        public uint* pMotionVectorMapsSubresources;
        /// <summary>An array of references to the motion vector metadata maps. If the associated <b>D3D12_VIDEO_ENCODER_INPUT_MAP_SESSION_INFO</b> enables ID3D12Resource reconstruction, this is stored as DXGI_FORMAT_R16G16B16A16_UINT. <para>Motion vectors metadata is stored at a 1/128 resolution map (16:16 fixed point) with: For each motion vector hint:<para>- X: Horizontal motion vector metadata (SAD = Sum of Absolute Differences)</para><para>- Y: Vertical motion vector metadata (SAD = Sum of Absolute Differences)</para><para>- Z: 3rd best motion vector metadata (SAD = Sum of Absolute Differences)</para><para>- W: 4th best motion vector metadata (SAD = Sum of Absolute Differences) </para></para></summary>
        public global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource[] ppMotionVectorMapsMetadata;
        /// <summary>An array of values that identifies the index of the subresource in <b>ppMotionVectorMapsMetadata</b>.</summary>
        public uint* pMotionVectorMapsMetadataSubresources;
        /// <summary>The <b>D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION</b> enumeration value indicating motion precision.</summary>
        public D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION MotionUnitPrecision;
        /// <summary>The <b>D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA1</b> describing the picture control configuration.</summary>
        public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA1 PictureControlConfiguration;
    }

    /// <summary>Used to encapsulate the motion vector input data.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_MOTION_VECTORS_unmanaged
    {
        /// <summary>
        /// This struct mirrors D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_MOTION_VECTORS. The managed
        /// arrays there become pointer-to-pointer fields here so that the struct stays blittable
        /// and can be overlaid inside the input map union.
        /// </summary>
        public D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_CONFIG MotionSearchModeConfiguration;
        /// <summary>
        /// This count shapes the arrays below. Each array must hold at least this many entries,
        /// because they are read through raw pointers with no length of their own.
        /// </summary>
        public uint NumHintsPerPixel;
        /// <summary>
        /// This points to an array of raw resource pointers, one per hint. It holds no references,
        /// so the resources must be kept alive elsewhere until the encode that reads them is done.
        /// </summary>
        public Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged** ppMotionVectorMaps;
        /// <summary>
        /// This array runs in parallel with ppMotionVectorMaps. Entry i selects the subresource of
        /// map i, so both arrays must have the same length and order.
        /// </summary>
        public uint* pMotionVectorMapsSubresources;
        /// <summary>
        /// This is the metadata counterpart of ppMotionVectorMaps, with the same ownership rule:
        /// the pointed-to resources are not kept alive by this struct.
        /// </summary>
        public Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged** ppMotionVectorMapsMetadata;
        /// <summary>
        /// This array runs in parallel with ppMotionVectorMapsMetadata, one subresource index per
        /// metadata map.
        /// </summary>
        public uint* pMotionVectorMapsMetadataSubresources;
        /// <summary>
        /// This field follows the pointer fields, so its offset depends on pointer size. The struct
        /// layout differs between 32-bit and 64-bit processes.
        /// </summary>
        public D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION MotionUnitPrecision;
        /// <summary>
        /// This field is embedded by value. Its DataSize and union pointer must be filled in just
        /// as for a standalone picture control block.
        /// </summary>
        public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA1 PictureControlConfiguration;
    }

    /// <summary>Used in the configuration of a quantification matrix input map.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_QUANTIZATION_MATRIX_unmanaged
    {
        /// <summary>
        /// This is a single raw pointer, so the struct fits in the input map union. It does not own
        /// the resource.
        /// </summary>
        public Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged* pQuantizationMap;
    }

    /// <summary>Used to capture the session information that can be used to construct a <see cref="T:Windows.Win32.Media.MediaFoundation.ID3D12VideoEncoderInputMap"/> object.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_INPUT_MAP_SESSION_INFO
    {
        /// <summary>
        /// The session info struct has no explicit StructLayout, so it uses sequential layout.
        /// Field order here is the native field order and must not be rearranged.
        /// </summary>
        public D3D12_VIDEO_ENCODER_CODEC Codec;
        /// <summary>
        /// The profile and level below must describe the same codec as Codec. Each carries a
        /// codec-selected union whose pointer type has to agree with this value.
        /// </summary>
        public D3D12_VIDEO_ENCODER_PROFILE_DESC Profile;
        /// <summary>
        /// This is passed by value, but it contains a pointer into caller memory. That memory must
        /// outlive every use of this struct.
        /// </summary>
        public D3D12_VIDEO_ENCODER_LEVEL_SETTING Level;
        /// <summary>
        /// This is the format of the source frames the maps will be paired with, not the format of
        /// the maps themselves.
        /// </summary>
        public Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT InputFormat;
        /// <summary>
        /// The map dimensions are derived from this resolution, so a map built for one resolution
        /// cannot be reused at another.
        /// </summary>
        public D3D12_VIDEO_ENCODER_PICTURE_RESOLUTION_DESC InputResolution;
        /// <summary>
        /// Like the level, this is a codec-dependent block and must match Codec.
        /// </summary>
        public D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION CodecConfiguration;
        /// <summary>
        /// This mode selects how SubregionFrameEncodingData is read. The two fields must agree.
        /// </summary>
        public D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE SubregionFrameEncoding;
        /// <summary>
        /// This is read according to SubregionFrameEncoding, so any pointers it holds must stay
        /// valid while the session info is in use.
        /// </summary>
        public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_SUBREGIONS_LAYOUT_DATA SubregionFrameEncodingData;
    }

    /// <summary>Specifies where an input map comes from.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE
    {
        /// <summary>CPU buffer</summary>
        D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE_CPU_BUFFER = 0,
        /// <summary>GPU texture</summary>
        D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE_GPU_TEXTURE = 1,
    }

    /// <summary>Contains values to specify the encoder operation map type for <see cref="D3D12_VIDEO_ENCODER_INPUT_MAP_DATA"/>.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_INPUT_MAP_TYPE
    {
        /// <summary>Quantization matrix map</summary>
        D3D12_VIDEO_ENCODER_INPUT_MAP_TYPE_QUANTIZATION_MATRIX = 0,
        /// <summary>Dirty regions map</summary>
        D3D12_VIDEO_ENCODER_INPUT_MAP_TYPE_DIRTY_REGIONS = 1,
        /// <summary>Motion vector map</summary>
        D3D12_VIDEO_ENCODER_INPUT_MAP_TYPE_MOTION_VECTORS = 2,
    }

    /// <summary>Configuration for intra refresh encoding.</summary>
    /// <remarks>
    /// <para>The following table summarizes the valid <b>D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE</b> modes.</para>
    /// <para>
    /// <table class="clsStd">
    /// <tr><th>Mode</th><th>Explanation</th></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE_NONE</b></td><td>Indicates that no intra refresh is in use.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE_ROW_BASED</b></td><td>Indicates that intra refresh is in use.</td></tr>
    /// </table></para>
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_INTRA_REFRESH
    {
        /// <summary>
        /// When Mode is NONE, IntraRefreshDuration carries no meaning.
        /// </summary>
        public D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE Mode;
        /// <summary>
        /// This is a count, in frames, over which a row-based refresh cycle is spread. For example,
        /// a value of 30 spreads one full refresh across 30 frames.
        /// </summary>
        public uint IntraRefreshDuration;
    }

    /// <summary>Intra refresh modes.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE
    {
        /// <summary>Indicates that no intra refresh is in use.</summary>
        D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE_NONE = 0,
        /// <summary>Indicates that intra refresh is in use.</summary>
        D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE_ROW_BASED = 1,
    }

    /// <summary>Contains valid encoder levels for <b>H.264</b>.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_LEVELS_H264
    {
        /// <summary>Indicates a level value of 1.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_1 = 0,
        /// <summary>Indicates a level value of 1b.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_1b = 1,
        /// <summary>Indicates a level value of 11.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_11 = 2,
        /// <summary>Indicates a level value of 12.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_12 = 3,
        /// <summary>Indicates a level value of 13.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_13 = 4,
        /// <summary>Indicates a level value of 2.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_2 = 5,
        /// <summary>Indicates a level value of 21.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_21 = 6,
        /// <summary>Indicates a level value of 22.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_22 = 7,
        /// <summary>Indicates a level value of 3.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_3 = 8,
        /// <summary>Indicates a level value of 31.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_31 = 9,
        /// <summary>Indicates a level value of 32.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_32 = 10,
        /// <summary>Indicates a level value of 4.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_4 = 11,
        /// <summary>Indicates a level value of 41.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_41 = 12,
        /// <summary>Indicates a level value of 42.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_42 = 13,
        /// <summary>Indicates a level value of 5.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_5 = 14,
        /// <summary>Indicates a level value of 51.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_51 = 15,
        /// <summary>Indicates a level value of 52.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_52 = 16,
        /// <summary>Indicates a level value of 6.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_6 = 17,
        /// <summary>Indicates a level value of 61.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_61 = 18,
        /// <summary>Indicates a level value of 62.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_H264_62 = 19,
    }

    /// <summary>Contains valid encoder levels for <b>HEVC</b>.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_LEVELS_HEVC
    {
        /// <summary>Indicates a level value of 1.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_1 = 0,
        /// <summary>Indicates a level value of 2.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_2 = 1,
        /// <summary>Indicates a level value of 21.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_21 = 2,
        /// <summary>Indicates a level value of 3.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_3 = 3,
        /// <summary>Indicates a level value of 31.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_31 = 4,
        /// <summary>Indicates a level value of 4.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_4 = 5,
        /// <summary>Indicates a level value of 41.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_41 = 6,
        /// <summary>Indicates a level value of 5.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_5 = 7,
        /// <summary>Indicates a level value of 51.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_51 = 8,
        /// <summary>Indicates a level value of 52.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_52 = 9,
        /// <summary>Indicates a level value of 6.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_6 = 10,
        /// <summary>Indicates a level value of 61.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_61 = 11,
        /// <summary>Indicates a level value of 62.</summary>
        D3D12_VIDEO_ENCODER_LEVELS_HEVC_62 = 12,
    }

    /// <summary>Specifies the encode level.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_LEVEL_SETTING
    {
        /// <summary>
        /// DataSize tells the reader which union pointer is in use. It must equal the size of the
        /// struct the pointer targets, for example the size of
        /// D3D12_VIDEO_ENCODER_LEVEL_TIER_CONSTRAINTS_HEVC when pHEVCLevelSetting is set.
        /// </summary>
        public uint DataSize;
        /// <summary>
        /// The union holds only a pointer, so the pointed-to level value must stay alive while this
        /// setting is in use. Copying this struct copies the pointer, not the value.
        /// </summary>
        public _Anonymous_e__Union Anonymous;

        /// <summary>
        /// All three members are pointers at offset 0, so the union is one pointer wide. Only the
        /// member matching the codec may be written or read.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct _Anonymous_e__Union
        {
            /// <param name="pH264LevelSetting">Specifies an H.264 level setting.</param>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public unsafe D3D12_VIDEO_ENCODER_LEVELS_H264* pH264LevelSetting;

            /// <param name="pHEVCLevelSetting">Specifies an HEVC level setting.</param>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public unsafe D3D12_VIDEO_ENCODER_LEVEL_TIER_CONSTRAINTS_HEVC* pHEVCLevelSetting;

            /// <param name="pAV1LevelSetting">Specifies an AV1 level/tier setting.</param>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public unsafe D3D12_VIDEO_ENCODER_AV1_LEVEL_TIER_CONSTRAINTS* pAV1LevelSetting;
        }
    }

    /// <summary>Specifies valid HEVC level and tier combinations.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_LEVEL_TIER_CONSTRAINTS_HEVC
    {
        /// <summary>A valid <b>D3D12_VIDEO_ENCODER_LEVELS_HEVC</b> enumeration constant.</summary>
        public D3D12_VIDEO_ENCODER_LEVELS_HEVC Level;
        /// <summary>A valid <b>D3D12_VIDEO_ENCODER_TIER_HEVC</b> enumeration constant.</summary>
        public D3D12_VIDEO_ENCODER_TIER_HEVC Tier;
    }

    /// <summary>Used to specify the motion precision search map information.</summary>
    /// <remarks>The following table summarizes the valid <b>D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE</b> modes.<table class="clsStd"><tr><th>Mode</th><th>Explanation</th></tr><tr><td><b>D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE_MAXIMUM</b></td><td>Indicates maximum precision.</td></tr><tr><td><b>D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE_FULL_PIXEL</b></td><td>Indicates full pixel precision.</td></tr><tr><td><b>D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE_HALF_PIXEL</b></td><td>Indicates half pixel precision.</td></tr><tr><td><b>D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE_QUARTER_PIXEL</b></td><td>Indicates quarter pixel precision.</td></tr><tr><td><b>D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE_EIGHTH_PIXEL</b></td><td>Indicates eighth pixel precision.</td></tr></table></remarks>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE
    {
        /// <summary>Indicates maximum precision.</summary>
        D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE_MAXIMUM,
        /// <summary>Indicates full pixel precision.</summary>
        D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE_FULL_PIXEL,
        /// <summary>Indicates half pixel precision.</summary>
        D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE_HALF_PIXEL,
        /// <summary>Indicates quarter pixel precision.</summary>
        D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE_QUARTER_PIXEL,
        /// <summary>Indicates eighth pixel precision.</summary>
        D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE_EIGHTH_PIXEL,
    }

    /// <summary>Used to specify the configuration for hardware assisted motion vector search configuration.</summary>
    /// <remarks>The following table summarizes the valid <b>D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE</b> modes.<table class="clsStd"><tr><th>Mode</th><th>Explanation</th></tr><tr><td><b>D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_EXTERNAL</b></td><td>Indicates that the external mode is requested.</td></tr><tr><td><b>D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_QUASIPROGRESSIVE</b></td><td>Indicates that the qusiprogressive mode is requested.</td></tr><tr><td><b>D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_PROGRESSIVE</b></td><td>Indicates that the progressive mode is requested.</td></tr></table></remarks>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_MOTION_SEARCH_CONFIGURATION
    {
        /// <summary>true indicates that the driver enables motion search, optionally using hardware registers; false indicates that only the application enables motion search.</summary>
        public Windows.Win32.Foundation.BOOL Enabled;
        /// <summary>A valid <b>D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE</b> enumeration constant that specifies the input map type.</summary>
        public D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE MapSource;
        /// <summary>A <b>D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE</b> enumeration constant that specifies the motion estimation configuration.</summary>
        public D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE MotionSearchMode;
        /// <summary>true indicates that PFrames can be direct or bi-directional; false indicates that PFrames can only be direct.</summary>
        public Windows.Win32.Foundation.BOOL BidirectionalRefFrameEnabled;
    }

    /// <summary>Specifies the supported motion estimation configuration flags for video encoder input map.</summary>
    [global::System.FlagsAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_MOTION_SEARCH_SUPPORT_FLAGS
    {
        /// <summary>No motion search flags indicated</summary>
        D3D12_VIDEO_ENCODER_MOTION_SEARCH_SUPPORT_FLAG_NONE = 0,
        /// <summary>Motion search mapping is supported</summary>
        D3D12_VIDEO_ENCODER_MOTION_SEARCH_SUPPORT_FLAG_SUPPORTED = 0x00000001,
        /// <summary>Multiple hints per pixel is supported</summary>
        D3D12_VIDEO_ENCODER_MOTION_SEARCH_SUPPORT_FLAG_MULTIPLE_HINTS = 0x00000002,
        /// <summary>Multiple references in GPU textures are supported</summary>
        D3D12_VIDEO_ENCODER_MOTION_SEARCH_SUPPORT_FLAG_GPU_TEXTURE_MULTIPLE_REFERENCES = 0x00000004,
    }

    /// <summary>Used to specify the move region rectangle pair and the <see cref="D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_CONFIG"/> and <see cref="D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION"/> flags for the encoder.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_MOVEREGION_INFO
    {
        /// <summary>Contains the number of move region rectangles.</summary>
        public uint NumMoveRegions;
        /// <summary>A pointer to an array of <see cref="D3D12_VIDEO_ENCODER_MOVE_RECT"/> structures.</summary>
        public unsafe D3D12_VIDEO_ENCODER_MOVE_RECT* pMoveRegions;
        /// <summary>A <see cref="D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_CONFIG"/> structure that specifies the motion estimation configuration.</summary>
        public D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_CONFIG MotionSearchModeConfiguration;
        /// <summary>The DPB-relative index to the frame.</summary>
        public uint SourceDPBFrameReference;
        /// <summary>A <see cref="D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION"/> enumeration value indicating motion precision.</summary>
        public D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION MotionUnitPrecision;
        /// <summary>A <see cref="D3D12_VIDEO_ENCODER_MOVEREGION_INFO_FLAGS"/> enumeration constant indicating move region information flags.</summary>
        public D3D12_VIDEO_ENCODER_MOVEREGION_INFO_FLAGS Flags;
    }

    /// <summary>Specifies the supported move region information flags.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_MOVEREGION_INFO_FLAGS
    {
        /// <summary>None</summary>
        D3D12_VIDEO_ENCODER_MOVEREGION_INFO_FLAG_NONE = 0x00000000,
        /// <summary>Multiple hints per pixel is supported</summary>
        D3D12_VIDEO_ENCODER_MOVEREGION_INFO_FLAG_MULTIPLE_HINTS = 0x00000001,
    }

    /// <summary>Specifies the source and the destination rectangle for a single move action.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_MOVE_RECT
    {
        /// <summary>The source Point in the previously encoded picture.</summary>
        public global::System.Drawing.Point SourcePoint;
        /// <summary>The destination rectangle</summary>
        public Windows.Win32.Foundation.RECT DestRect;
    }

    /// <summary>Bitwise combination of the following flags.</summary>
    /// <remarks>
    /// <para>The following table summarizes the valid <b>D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAGS</b> metadata flags.</para>
    /// <para>
    /// <table class="clsStd">
    /// <tr><th>Flag</th><th>Explanation</th></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_NONE</b></td><td>Indicates no flags are enabled for collecting optional metadata.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_QP_MAP</b></td><td>Indicates the QP map is enabled for collecting optional metadata.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_SATD_MAP</b></td><td>Indicates the Hadamard (SATD) map is enabled for collecting optional metadata.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_RC_BIT_ALLOCATION_MAP</b></td><td>Indicates the rate control bit allocation map is enabled for collecting optional metadata.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_FRAME_PSNR</b></td><td>Indicates the frame peak signal-to-noise level is enabled for collecting optional metadata.</td></tr>
    /// <tr><td><b>D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_SUBREGIONS_PSNR</b></td><td>Indicates the subregion peak signal-to-noise level is enabled for collecting optional metadata.</td></tr>
    /// </table></para>
    /// </remarks>
    [global::System.FlagsAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAGS
    {
        /// <summary>Indicates no flags are enabled for collecting optional metadata.</summary>
        D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_NONE = 0,
        /// <summary>Indicates the QP map is enabled for collecting optional metadata.</summary>
        D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_QP_MAP = 0x1,
        /// <summary>Indicates the Hadamard (SATD) map is enabled for collecting optional metadata.</summary>
        D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_SATD_MAP = 0x2,
        /// <summary>Indicates the rate control bit allocation map is enabled for collecting optional metadata.</summary>
        D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_RC_BIT_ALLOCATION_MAP = 0x4,
        /// <summary>Indicates the frame peak signal-to-noise level is enabled for collecting optional metadata.</summary>
        D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_FRAME_PSNR = 0x8,
        /// <summary>Indicates the subregion peak signal-to-noise level is enabled for collecting optional metadata.</summary>
        D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAG_SUBREGIONS_PSNR = 0x10,
    }

    /// <summary>Used to receive output metadata statistics after an encode frame.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_OUTPUT_METADATA
    {
        /// <summary>
        /// These are bit flags. Zero means no error was reported for the frame, and the other
        /// counts should be trusted only when this is zero.
        /// </summary>
        public ulong EncodeErrorFlags;
        /// <summary>
        /// These statistics are embedded by value, with six 64-bit fields, so their size is fixed.
        /// </summary>
        public D3D12_VIDEO_ENCODER_OUTPUT_METADATA_STATISTICS EncodeStats;
        /// <summary>
        /// This is the number of bytes actually written to the bitstream buffer. It, rather than
        /// the buffer size, bounds how much output to read.
        /// </summary>
        public ulong EncodedBitstreamWrittenBytesCount;
        /// <summary>
        /// This is the number of subregion metadata entries that follow. Each entry is a
        /// D3D12_VIDEO_ENCODER_FRAME_SUBREGION_METADATA giving the size, offset and header size of
        /// one subregion.
        /// </summary>
        public ulong WrittenSubregionsCount;
    }

    /// <summary>Specifies the encoder output metadata.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_OUTPUT_METADATA_STATISTICS
    {
        /// <summary>
        /// This is an unsigned 64-bit field even though QP is a small value, so narrowing it is
        /// lossless for any valid QP.
        /// </summary>
        public ulong AverageQP;
        /// <summary>
        /// The intra, inter and skip counts are given in coding units, not pixels or macroblocks,
        /// so their sum is the number of coding units in the frame.
        /// </summary>
        public ulong IntraCodingUnitsCount;
        public ulong InterCodingUnitsCount;
        public ulong SkipCodingUnitsCount;
        /// <summary>
        /// This is stored as an unsigned 64-bit value. Any sign of the average motion has to be
        /// interpreted by the reader.
        /// </summary>
        public ulong AverageMotionEstimationXDirection;
        public ulong AverageMotionEstimationYDirection;
    }

    /// <summary>Used to specify the encoder codec-dependent configuration data.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA
    {
        /// <summary>
        /// DataSize selects the active union member. It must equal the size of the struct the
        /// chosen pointer targets, so the HEVC and HEVC1 members are told apart only by this size.
        /// </summary>
        public uint DataSize;
        /// <summary>
        /// This union is pointer-sized. The picture data it points to is owned by the caller and
        /// must outlive the encode call.
        /// </summary>
        public _Anonymous_e__Union Anonymous;

        /// <summary>
        /// Four pointers share offset 0. Writing one replaces the others.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct _Anonymous_e__Union
        {
            /// <summary>
            /// This member is valid when the codec is H.264 and DataSize equals the size of the
            /// H.264 picture data struct.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264* pH264PicData;

            /// <summary>
            /// pHEVCPicData and pHEVCPicData1 point to different struct types at the same offset.
            /// Only DataSize tells them apart.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC* pHEVCPicData;

            /// <summary>
            /// This member is valid when DataSize equals the size of the HEVC1 picture data struct.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC1* pHEVCPicData1;

            /// <summary>
            /// This member is valid when the codec is AV1 and DataSize equals the size of the AV1
            /// picture data struct.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public unsafe D3D12_VIDEO_ENCODER_AV1_PICTURE_CONTROL_CODEC_DATA* pAV1PicData;
        }
    }

    /// <summary>Used to specify the encoder codec-dependent configuration data.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA1
    {
        /// <summary>
        /// As in D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA, DataSize selects the union member.
        /// Here the HEVC member points to the HEVC2 struct instead.
        /// </summary>
        public uint DataSize;
        /// <summary>
        /// This union is pointer-sized. Its target must stay valid while the owning struct is in
        /// use.
        /// </summary>
        public _Anonymous_e__Union Anonymous;

        /// <summary>
        /// The three pointers overlap at offset 0, so only the one matching the codec and DataSize
        /// is meaningful.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct _Anonymous_e__Union
        {
            /// <param name="pH264PicData">Specifies H.264 picture control data.</param>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264* pH264PicData;

            /// <param name="pHEVCPicData">Specifies HEVC picture control data.</param>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC2* pHEVCPicData;

            /// <param name="pAV1PicData">Specifies an AV1 picture control setting.</param>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public unsafe D3D12_VIDEO_ENCODER_AV1_PICTURE_CONTROL_CODEC_DATA* pAV1PicData;
        }
    }

    /// <summary>The picture control H.264 codec data.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264
    {
        /// <summary>
        /// This struct uses sequential layout. Its byte fields are followed by uint fields, so
        /// padding is inserted, and field order must match the native struct exactly.
        /// </summary>
        public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_FLAGS Flags;
        /// <summary>
        /// Use IDR_FRAME rather than I_FRAME when idr_pic_id is meant to apply. The enum values are
        /// 0 to 3, not bit flags.
        /// </summary>
        public D3D12_VIDEO_ENCODER_FRAME_TYPE_H264 FrameType;
        public uint pic_parameter_set_id;
        public uint idr_pic_id;
        /// <summary>
        /// This is the display-order count, which can differ from FrameDecodingOrderNumber when B
        /// frames are used.
        /// </summary>
        public uint PictureOrderCountNumber;
        public uint FrameDecodingOrderNumber;
        public uint TemporalLayerIndex;
        /// <summary>
        /// Each count gives the number of entries at the pointer that follows it. A count of 0
        /// means the pointer is not read for that list.
        /// </summary>
        public uint List0ReferenceFramesCount;
        /// <summary>
        /// Each entry is a uint index into pReferenceFramesReconPictureDescriptors, not a frame
        /// number.
        /// </summary>
        public unsafe uint* pList0ReferenceFrames;
        /// <summary>
        /// This list is used for B frames. For I, P and IDR frames, leave it empty with a count of
        /// 0.
        /// </summary>
        public uint List1ReferenceFramesCount;
        public unsafe uint* pList1ReferenceFrames;
        /// <summary>
        /// This count bounds valid indices in both reference lists. Any index at or above it points
        /// past the descriptor array.
        /// </summary>
        public uint ReferenceFramesReconPictureDescriptorsCount;
        public unsafe D3D12_VIDEO_ENCODER_REFERENCE_PICTURE_DESCRIPTOR_H264* pReferenceFramesReconPictureDescriptors;
        /// <summary>
        /// This is a single-byte flag. Only when it is set are the marking operations below used
        /// for this picture.
        /// </summary>
        public byte adaptive_ref_pic_marking_mode_flag;
        /// <summary>
        /// This is the number of marking operation records at pRefPicMarkingOperationsCommands.
        /// </summary>
        public uint RefPicMarkingOperationsCommandsCount;
        public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_REFERENCE_PICTURE_MARKING_OPERATION* pRefPicMarkingOperationsCommands;
        /// <summary>
        /// Each modification count pairs with the pointer that follows it. A count of 0 leaves that
        /// list unmodified.
        /// </summary>
        public uint List0RefPicModificationsCount;
        public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_REFERENCE_PICTURE_LIST_MODIFICATION_OPERATION* pList0RefPicModifications;
        public uint List1RefPicModificationsCount;
        public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_REFERENCE_PICTURE_LIST_MODIFICATION_OPERATION* pList1RefPicModifications;
        /// <summary>
        /// This count is the number of signed QP entries at pRateControlQPMap, one per block of the
        /// frame.
        /// </summary>
        public uint QPMapValuesCount;
        /// <summary>
        /// The entries are signed bytes, so each QP value must fit in -128 to 127. The buffer is
        /// caller-owned.
        /// </summary>
        public unsafe sbyte* pRateControlQPMap;
    }

    /// <summary>Used with <see cref="T:Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264"/> to control data used for encoding an H.264 picture.</summary>
    [global::System.FlagsAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_FLAGS
    {
        /// <summary>
        /// No flags are indicated.
        /// </summary>
        D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_FLAG_NONE = 0x0,
        /// <summary>
        /// Whether to request driver to use constrained intra prediction for all slices in this frame, even if the corresponding PPS indicated constrained_intra_pred_flag=0.
        /// </summary>
        D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_FLAG_REQUEST_INTRA_CONSTRAINED_SLICES = 0x1,
        /// <summary>
        /// Whether to request driver to set num_ref_idx_active_override_flag on the slice.
        /// </summary>
        D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_FLAG_REQUEST_NUM_REF_IDX_ACTIVE_OVERRIDE_FLAG_SLICE = 0x2,
    }
}
