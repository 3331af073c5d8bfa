/*
 * Declares the value types and enums that carry Direct3D 12 video decode arguments and AV1 encoder
 * settings across the native boundary; there are no methods, only layouts and constants. Each
 * struct uses the C# default of sequential layout, so its field order is the native field order,
 * and reordering or inserting fields breaks interop. Several AV1 flag enums pair with a plain enum
 * of the same name, where each flag bit is 1 shifted left by the plain value. The decode structs
 * reach native memory in two ways: one embeds a managed array through the marshaller, the other
 * holds raw native pointers.
 */
using System;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D12;

namespace Windows.Win32.Media.MediaFoundation
{
    /// <summary>
    /// Because Histograms is a managed array field, this struct is not an unmanaged type: you
    /// cannot take its address or use it in a fixed statement, and it has to go through the interop
    /// marshaller.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_DECODE_OUTPUT_STREAM_ARGUMENTS1
    {
        public ID3D12Resource pOutputTexture2D;
        public uint OutputSubresource;
        public D3D12_VIDEO_DECODE_CONVERSION_ARGUMENTS1 ConversionArguments;
        /// <summary>
        /// ByValArray with SizeConst 4 makes the marshaller lay out four histogram elements inline
        /// in the native struct, in place of a pointer, so the array is expected to hold exactly
        /// four entries.
        /// </summary>
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public D3D12_VIDEO_DECODE_OUTPUT_HISTOGRAM[] Histograms;
    }

    /// <summary>
    /// Same leading fields, in the same order, as the variant above. It uses the older
    /// conversion-arguments type and has no Histograms field, so it holds no inline array.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_DECODE_OUTPUT_STREAM_ARGUMENTS
    {
        public ID3D12Resource pOutputTexture2D;
        public uint OutputSubresource;
        public D3D12_VIDEO_DECODE_CONVERSION_ARGUMENTS ConversionArguments;
    }

    /// <summary>
    /// The pointer fields make this struct usable only in an unsafe context, and it neither owns
    /// nor frees what they point to. Memory behind managed arrays must stay pinned, for example in
    /// a fixed block, for as long as native code can read through these pointers.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_DECODE_REFERENCE_FRAMES
    {
        /// <summary>
        /// With a count of zero, none of the three arrays below is read.
        /// </summary>
        public uint NumTexture2Ds;
        /// <summary>
        /// Pointers to native arrays, so the native side reads only the first NumTexture2Ds
        /// entries; ppTexture2Ds, pSubresources and ppHeaps must each hold at least that many.
        /// </summary>
        public unsafe ID3D12Resource_unmanaged** ppTexture2Ds;
        public unsafe uint* pSubresources;
        public unsafe ID3D12VideoDecoderHeap_unmanaged** ppHeaps;
    }

    /// <summary>
    /// Values rise from 0 to 3, so numeric comparisons such as tier &gt;= D3D12_VIDEO_DECODE_TIER_1
    /// order the tiers. NOT_SUPPORTED is 0, the default of an uninitialised field.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_DECODE_TIER
    {
        D3D12_VIDEO_DECODE_TIER_NOT_SUPPORTED = 0,
        D3D12_VIDEO_DECODE_TIER_1 = 1,
        D3D12_VIDEO_DECODE_TIER_2 = 2,
        D3D12_VIDEO_DECODE_TIER_3 = 3
    }

    /// <summary>
    /// Only one real bit exists, 0x1. Test it with (value &amp; SUPPORTED) != 0. HasFlag(NONE) is
    /// true for every value, because NONE is 0.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [Flags]
    public enum D3D12_VIDEO_DECODE_SUPPORT_FLAGS
    {
        D3D12_VIDEO_DECODE_SUPPORT_FLAG_NONE = 0,
        D3D12_VIDEO_DECODE_SUPPORT_FLAG_SUPPORTED = 1,
    }

    /// <summary>
    /// A plain enum: each value is a distinct status code, not a bit, so combining statuses with OR
    /// yields a meaningless number. For example, CONTINUE | CONTINUE_SKIP_DISPLAY gives 3, which
    /// reads as RESTART.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_DECODE_STATUS
    {
        D3D12_VIDEO_DECODE_STATUS_OK = 0,
        D3D12_VIDEO_DECODE_STATUS_CONTINUE = 1,
        D3D12_VIDEO_DECODE_STATUS_CONTINUE_SKIP_DISPLAY = 2,
        D3D12_VIDEO_DECODE_STATUS_RESTART = 3,
        D3D12_VIDEO_DECODE_STATUS_RATE_EXCEEDED = 4,
    }

    /// <summary>
    /// Each member is a single bit from 0x1 up to 0x100, so members combine with OR. For example,
    /// QUANTIZATION | LOOP_FILTER | CDEF_DATA = 0x1 | 0x4 | 0x10 = 0x15.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [Flags]
    public enum D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAGS
    {
        D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAG_NONE = 0x00000000,
        D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAG_QUANTIZATION = 0x00000001,
        D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAG_QUANTIZATION_DELTA = 0x00000002,
        D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAG_LOOP_FILTER = 0x00000004,
        D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAG_LOOP_FILTER_DELTA = 0x00000008,
        D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAG_CDEF_DATA = 0x00000010,
        D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAG_CONTEXT_UPDATE_TILE_ID = 0x00000020,
        D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAG_COMPOUND_PREDICTION_MODE = 0x00000040,
        D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAG_PRIMARY_REF_FRAME = 0x00000080,
        D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAG_REFERENCE_INDICES = 0x00000100,
    }

    /// <summary>
    /// A plain enum holding one transformation. The TransformationType field of the warped-motion
    /// info struct takes a value from here, not from the flags enum below.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION
    {
        D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION_IDENTITY = 0,
        D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION_TRANSLATION = 1,
        D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION_ROTZOOM = 2,
        D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION_AFFINE = 3,
    }

    /// <summary>
    /// The bit for each transformation is 1 &lt;&lt; its plain value: IDENTITY 0 -&gt; 0x1,
    /// TRANSLATION 1 -&gt; 0x2, ROTZOOM 2 -&gt; 0x4, AFFINE 3 -&gt; 0x8. A mask holding every
    /// transformation is therefore 0xF.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [Flags]
    public enum D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION_FLAGS
    {
        D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION_FLAG_NONE = 0x00000000,
        D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION_FLAG_IDENTITY = 0x00000001,
        D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION_FLAG_TRANSLATION = 0x00000002,
        D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION_FLAG_ROTZOOM = 0x00000004,
        D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION_FLAG_AFFINE = 0x00000008,
    }

    // AV1 Encoder Types

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_AV1_PROFILE
    {
        /// <summary>
        /// Plain sequential values 0, 1, 2. A field of this type holds one profile, not a
        /// combination.
        /// </summary>
        D3D12_VIDEO_ENCODER_AV1_PROFILE_MAIN = 0,
        D3D12_VIDEO_ENCODER_AV1_PROFILE_HIGH = 1,
        D3D12_VIDEO_ENCODER_AV1_PROFILE_PROFESSIONAL = 2
    }

    /// <summary>
    /// A plain enum with values 0 to 4. Its flags counterpart below maps each value v to the bit 1
    /// &lt;&lt; v.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS
    {
        D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_EIGHTTAP = 0,
        D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_EIGHTTAP_SMOOTH = 1,
        D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_EIGHTTAP_SHARP = 2,
        D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_BILINEAR = 3,
        D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_SWITCHABLE = 4,
    }

    /// <summary>
    /// Follows the 1 &lt;&lt; value mapping: EIGHTTAP 0 -&gt; 0x01 and SWITCHABLE 4 -&gt; 0x10. For
    /// example, EIGHTTAP | BILINEAR = 0x01 | 0x08 = 0x09.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [Flags]
    public enum D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_FLAGS
    {
        D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_FLAG_NONE = 0x00,
        D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_FLAG_EIGHTTAP = 0x01,
        D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_FLAG_EIGHTTAP_SMOOTH = 0x02,
        D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_FLAG_EIGHTTAP_SHARP = 0x04,
        D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_FLAG_BILINEAR = 0x08,
        D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_FLAG_SWITCHABLE = 0x10
    }

    /// <summary>
    /// Bits run from 0x1 (bit 0) to 0x04000000 (bit 26), so every member fits in the int backing
    /// type without reaching the sign bit. For example, CDEF_FILTERING | ORDER_HINT_TOOLS = 0x1000
    /// | 0x8000 = 0x9000.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [Flags]
    public enum D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAGS
    {
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_NONE = 0x00000000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_128x128_SUPERBLOCK = 0x00000001,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_FILTER_INTRA = 0x00000002,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_INTRA_EDGE_FILTER = 0x00000004,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_INTERINTRA_COMPOUND = 0x00000008,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_MASKED_COMPOUND = 0x00000010,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_WARPED_MOTION = 0x00000020,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_DUAL_FILTER = 0x00000040,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_JNT_COMP = 0x00000080,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_FORCED_INTEGER_MOTION_VECTORS = 0x00000100,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_SUPER_RESOLUTION = 0x00000200,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_LOOP_RESTORATION_FILTER = 0x00000400,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_PALETTE_ENCODING = 0x00000800,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_CDEF_FILTERING = 0x00001000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_INTRA_BLOCK_COPY = 0x00002000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_FRAME_REFERENCE_MOTION_VECTORS = 0x00004000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_ORDER_HINT_TOOLS = 0x00008000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_AUTO_SEGMENTATION = 0x00010000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_CUSTOM_SEGMENTATION = 0x00020000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_LOOP_FILTER_DELTAS = 0x00040000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_QUANTIZATION_DELTAS = 0x00080000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_QUANTIZATION_MATRIX = 0x00100000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_REDUCED_TX_SET = 0x00200000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_MOTION_MODE_SWITCHABLE = 0x00400000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_ALLOW_HIGH_PRECISION_MV = 0x00800000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_SKIP_MODE_PRESENT = 0x01000000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_DELTA_LF_PARAMS = 0x02000000,
        D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAG_DISABLE_CDF_UPDATE_UNSUPPORTED = 0x04000000
    }

    /// <summary>
    /// All five fields are 64-bit, and the sequential layout places them in the order written,
    /// which native code depends on.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_AV1_PICTURE_CONTROL_SUBREGIONS_LAYOUT_DATA_TILES
    {
        public ulong RowCount;
        public ulong ColCount;
        public __ulong_64 RowHeights;
        public __ulong_64 ColWidths;
        public ulong ContextUpdateTileId;
    }

    /// <summary>
    /// A plain enum; the flags enum below maps each value v here to bit 1 &lt;&lt; v.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE
    {
        D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE_KEY_FRAME = 0,
        D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE_INTER_FRAME = 1,
        D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE_INTRA_ONLY_FRAME = 2,
        D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE_SWITCH_FRAME = 3,
    }

    /// <summary>
    /// KEY_FRAME 0 -&gt; 0x1, INTER_FRAME 1 -&gt; 0x2, INTRA_ONLY_FRAME 2 -&gt; 0x4, SWITCH_FRAME 3
    /// -&gt; 0x8. A mask allowing key and inter frames is therefore 0x3.
    /// </summary>
    [Flags, global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE_FLAGS
    {
        D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE_FLAG_NONE = 0x00000000,
        D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE_FLAG_KEY_FRAME = 0x00000001,
        D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE_FLAG_INTER_FRAME = 0x00000002,
        D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE_FLAG_INTRA_ONLY_FRAME = 0x00000004,
        D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE_FLAG_SWITCH_FRAME = 0x00000008,
    }

    /// <summary>
    /// Only two values, 0 and 1. A field of this type holds one of them, not a bitmask.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_AV1_COMP_PREDICTION_TYPE
    {
        D3D12_VIDEO_ENCODER_AV1_COMP_PREDICTION_TYPE_SINGLE_REFERENCE = 0,
        D3D12_VIDEO_ENCODER_AV1_COMP_PREDICTION_TYPE_COMPOUND_REFERENCE = 1
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_AV1_LEVEL_TIER_CONSTRAINTS
    {
        public D3D12_VIDEO_ENCODER_AV1_LEVELS Level;
        public D3D12_VIDEO_ENCODER_AV1_TIER Tier;
    }

    /// <summary>
    /// FeatureFlags takes an OR of feature bits, such as 0x9000 for CDEF filtering plus order-hint
    /// tools. The uint that follows sits after it in native order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_AV1_CODEC_CONFIGURATION
    {
        public D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAGS FeatureFlags;
        public uint OrderHintBitsMinus1;
    }

    /// <summary>
    /// SupportedFeatureFlags and RequiredFeatureFlags share one flag type, so masks between them
    /// work directly. With Required 0x1000 and Supported 0x9000, Required &amp; ~Supported is 0,
    /// meaning every required bit is also a supported bit.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_AV1_CODEC_CONFIGURATION_SUPPORT
    {
        public D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAGS SupportedFeatureFlags;
        public D3D12_VIDEO_ENCODER_AV1_FEATURE_FLAGS RequiredFeatureFlags;
        public D3D12_VIDEO_ENCODER_AV1_INTERPOLATION_FILTERS_FLAGS SupportedInterpolationFilters;
        public __D3D12_VIDEO_ENCODER_AV1_RESTORATION_SUPPORT_FLAGS_9 SupportedRestorationParams;
        public D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_MODE_FLAGS SupportedSegmentationModes;
        public __D3D12_VIDEO_ENCODER_AV1_TX_MODE_FLAGS_4 SupportedTxModes;
        public D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_BLOCK_SIZE SegmentationBlockSize;
        public D3D12_VIDEO_ENCODER_AV1_POST_ENCODE_VALUES_FLAGS PostEncodeValuesFlags;
        public uint MaxTemporalLayers;
        public uint MaxSpatialLayers;
    }

    /// <summary>
    /// The eight reason bits run from 0x1 to 0x80, so any combination fits in one byte, and several
    /// can be set at once. For example, ROWS_COUNT | COLS_COUNT = 0x8 | 0x10 = 0x18. NONE is 0,
    /// meaning no reason bit is set.
    /// </summary>
    [Flags, global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_VALIDATION_FLAGS
    {
        D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_VALIDATION_FLAG_NONE = 0x0,
        D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_VALIDATION_FLAG_NOT_SPECIFIED = 0x1,
        D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_VALIDATION_FLAG_CODEC_CONSTRAINT = 0x2,
        D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_VALIDATION_FLAG_HARDWARE_CONSTRAINT = 0x4,
        D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_VALIDATION_FLAG_ROWS_COUNT = 0x8,
        D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_VALIDATION_FLAG_COLS_COUNT = 0x10,
        D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_VALIDATION_FLAG_WIDTH = 0x20,
        D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_VALIDATION_FLAG_AREA = 0x40,
        D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_VALIDATION_FLAG_TOTAL_TILES = 0x80
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_AV1_RESTORATION_CONFIG
    {
        public __D3D12_VIDEO_ENCODER_AV1_RESTORATION_TYPE_3 FrameRestorationType;
        public __D3D12_VIDEO_ENCODER_AV1_RESTORATION_TILESIZE_3 LoopRestorationPixelSize;
    }

    /// <summary>
    /// TransformationType stores one plain enum value, for example ROTZOOM as 2, not its flag bit
    /// 0x4. Mixing the two enums would pick the wrong transformation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_AV1_REFERENCE_PICTURE_WARPED_MOTION_INFO
    {
        public D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION TransformationType;
        public __int_8 TransformationMatrix;
        public BOOL InvalidAffineSet; // Unmanaged BOOL
    }

    /// <summary>
    /// Sequential layout keeps the two 64-bit scalars ahead of the four strength fields, in the
    /// order written, matching the native field order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_ENCODER_AV1_CDEF_CONFIG
    {
        public ulong CdefBits;
        public ulong CdefDampingMinus3;
        public __ulong_8 CdefYPriStrength;
        public __ulong_8 CdefUVPriStrength;
        public __ulong_8 CdefYSecStrength;
        public __ulong_8 CdefUVSecStrength;
    }
}
