using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D12;
using Windows.Win32.Graphics.Dxgi.Common;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [Flags]
    public enum D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAGS : int
    {
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_NONE = 0,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_BFRAME_LTR_COMBINED_SUPPORT = 0x1,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_INTRA_SLICE_CONSTRAINED_ENCODING_SUPPORT = 0x2,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_CONSTRAINED_INTRAPREDICTION_SUPPORT = 0x4,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_SAO_FILTER_SUPPORT = 0x8,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_ASYMETRIC_MOTION_PARTITION_SUPPORT = 0x10,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_ASYMETRIC_MOTION_PARTITION_REQUIRED = 0x20,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_TRANSFORM_SKIP_SUPPORT = 0x40,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_DISABLING_LOOP_FILTER_ACROSS_SLICES_SUPPORT = 0x80,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_P_FRAMES_IMPLEMENTED_AS_LOW_DELAY_B_FRAMES = 0x100,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_NUM_REF_IDX_ACTIVE_OVERRIDE_FLAG_SLICE_SUPPORT = 0x200,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_TRANSFORM_SKIP_ROTATION_ENABLED_SUPPORT = 0x400,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_TRANSFORM_SKIP_ROTATION_ENABLED_REQUIRED = 0x800,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_TRANSFORM_SKIP_CONTEXT_ENABLED_SUPPORT = 0x1000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_TRANSFORM_SKIP_CONTEXT_ENABLED_REQUIRED = 0x2000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_IMPLICIT_RDPCM_ENABLED_SUPPORT = 0x4000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_IMPLICIT_RDPCM_ENABLED_REQUIRED = 0x8000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_EXPLICIT_RDPCM_ENABLED_SUPPORT = 0x10000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_EXPLICIT_RDPCM_ENABLED_REQUIRED = 0x20000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_EXTENDED_PRECISION_PROCESSING_SUPPORT = 0x40000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_EXTENDED_PRECISION_PROCESSING_REQUIRED = 0x80000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_INTRA_SMOOTHING_DISABLED_SUPPORT = 0x100000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_INTRA_SMOOTHING_DISABLED_REQUIRED = 0x200000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_HIGH_PRECISION_OFFSETS_ENABLED_SUPPORT = 0x400000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_HIGH_PRECISION_OFFSETS_ENABLED_REQUIRED = 0x800000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_PERSISTENT_RICE_ADAPTATION_ENABLED_SUPPORT = 0x1000000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_PERSISTENT_RICE_ADAPTATION_ENABLED_REQUIRED = 0x2000000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_CABAC_BYPASS_ALIGNMENT_ENABLED_SUPPORT = 0x4000000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_CABAC_BYPASS_ALIGNMENT_ENABLED_REQUIRED = 0x8000000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_CROSS_COMPONENT_PREDICTION_ENABLED_FLAG_SUPPORT = 0x10000000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_CROSS_COMPONENT_PREDICTION_ENABLED_FLAG_REQUIRED = 0x20000000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_CHROMA_QP_OFFSET_LIST_ENABLED_FLAG_SUPPORT = 0x40000000,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG_CHROMA_QP_OFFSET_LIST_ENABLED_FLAG_REQUIRED = unchecked((int)0x80000000),
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [Flags]
    public enum D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAGS1 : int
    {
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG1_NONE = 0,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG1_SEPARATE_COLOUR_PLANE_SUPPORT = 0x1,
        D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC_FLAG1_SEPARATE_COLOUR_PLANE_REQUIRED = 0x2,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public struct D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT
    {
        /// <summary>
        /// <para>Type: <b>UINT</b> Size in bytes of the structure union containing codec specific capability limits, to be interpreted according to <b>EncoderCodec</b>.</para>
        /// </summary>
        public uint DataSize;

        /// <summary>
        /// <para>Type: <b>_Anonymous_e__Union</b></para>
        /// </summary>
        public _Anonymous_e__Union Anonymous;

        [StructLayout(LayoutKind.Explicit)]
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        public unsafe struct _Anonymous_e__Union
        {
            /// <summary>
            /// <para>Type: <b>D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT_H264*</b></para>
            /// </summary>
            [FieldOffset(0)]
            public D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT_H264* pH264Support;

            /// <summary>
            /// <para>Type: <b>D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT_HEVC*</b></para>
            /// </summary>
            [FieldOffset(0)]
            public D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT_HEVC* pHEVCSupport;

            /// <summary>
            /// <para>Type: <b>D3D12_VIDEO_ENCODER_CODEC_AV1_PICTURE_CONTROL_SUPPORT*</b></para>
            /// </summary>
            [FieldOffset(0)]
            public D3D12_VIDEO_ENCODER_CODEC_AV1_PICTURE_CONTROL_SUPPORT* pAV1Support;
        }
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT_H264
    {
        public uint MaxL0ReferencesForP;

        public uint MaxL0ReferencesForB;

        public uint MaxL1ReferencesForB;

        public uint MaxLongTermReferences;

        public uint MaxDPBCapacity;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC : int
    {
        D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC_I_FRAME = 0,
        D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC_P_FRAME = 1,
        D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC_B_FRAME = 2,
        D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC_IDR_FRAME = 3,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT_HEVC
    {
        public uint MaxL0ReferencesForP;

        public uint MaxL0ReferencesForB;

        public uint MaxL1ReferencesForB;

        public uint MaxLongTermReferences;

        public uint MaxDPBCapacity;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public struct D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM
    {
        public ID3D12Resource pBuffer;

        public ulong FrameStartOffset;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_unmanaged
    {
        public ID3D12Resource_unmanaged* pBuffer;
        public ulong FrameStartOffset;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM1
    {
        public D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_NOTIFICATION_MODE NotificationMode;

        public _Anonymous_e__Union Anonymous;

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        [StructLayout(LayoutKind.Explicit)]
        public struct _Anonymous_e__Union
        {
            [FieldOffset(0)]
            public D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_unmanaged FrameOutputBuffer;

            [FieldOffset(0)]
            public D3D12_VIDEO_ENCODER_SUBREGION_COMPRESSED_BITSTREAM_unmanaged SubregionOutputBuffers;
        }
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_DESC
    {
        public uint NodeMask;

        public D3D12_VIDEO_ENCODER_FLAGS Flags;

        public D3D12_VIDEO_ENCODER_CODEC EncodeCodec;

        public D3D12_VIDEO_ENCODER_PROFILE_DESC EncodeProfile;

        public DXGI_FORMAT InputFormat;

        public D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION CodecConfiguration;

        public D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE MaxMotionEstimationPrecision;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION : int
    {
        D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_FULL_PIXEL = 0,
        D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_HALF_PIXEL = 1,
        D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_QUARTER_PIXEL = 2,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [Flags]
    public enum D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_SUPPORT_FLAGS : int
    {
        D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_SUPPORT_FLAG_NONE         = 0,
        D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_SUPPORT_FLAG_FULL_PIXEL   = 0x1,
        D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_SUPPORT_FLAG_HALF_PIXEL   = 0x2,
        D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_SUPPORT_FLAG_QUARTER_PIXEL = 0x4,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE : int
    {
        D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_FULL_SEARCH = 0,
        D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_START_HINT = 1,
        D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_START_HINT_LIMITED_DISTANCE = 2,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_CONFIG
    {
        public D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE MotionSearchMode;

        public uint SearchDeviationLimit;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct D3D12_VIDEO_ENCODER_HEAP_DESC
    {
        public uint NodeMask;

        public D3D12_VIDEO_ENCODER_HEAP_FLAGS Flags;

        public D3D12_VIDEO_ENCODER_CODEC EncodeCodec;

        public D3D12_VIDEO_ENCODER_PROFILE_DESC EncodeProfile;

        public D3D12_VIDEO_ENCODER_LEVEL_SETTING EncodeLevel;

        public uint ResolutionsListCount;

        public D3D12_VIDEO_ENCODER_PICTURE_RESOLUTION_DESC* pResolutionList;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_NOTIFICATION_MODE : int
    {
        D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_NOTIFICATION_MODE_FULL_FRAME = 0,
        D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_NOTIFICATION_MODE_SUBREGIONS = 1,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE : int
    {
        D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE_DIRTY = 0,
        D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE_SKIP = 1,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [Flags]
    public enum D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAGS : int
    {
        D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_NO_ERROR = 0,
        D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_CODEC_PICTURE_CONTROL_NOT_SUPPORTED = 0x1,
        D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_SUBREGION_LAYOUT_CONFIGURATION_NOT_SUPPORTED = 0x2,
        D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_INVALID_REFERENCE_PICTURES = 0x4,
        D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_RECONFIGURATION_REQUEST_NOT_SUPPORTED = 0x8,
        D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_INVALID_METADATA_BUFFER_SOURCE = 0x10,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_ENCODE_OPERATION_METADATA_BUFFER
    {
        public ID3D12Resource pBuffer;
        public ulong Offset;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE : int
    {
        D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_FULL_FRAME = 0,
        D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_BYTES_PER_SUBREGION = 1,
        D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_SQUARE_UNITS_PER_SUBREGION_ROW_UNALIGNED = 2,
        D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_UNIFORM_PARTITIONING_ROWS_PER_SUBREGION = 3,
        D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_UNIFORM_PARTITIONING_SUBREGIONS_PER_FRAME = 4,
        D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_UNIFORM_GRID_PARTITION = 5,
        D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_CONFIGURABLE_GRID_PARTITION = 6,
        D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_AUTO = 7,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_CONFIG_SUPPORT
    {
        public uint DataSize;
        public _Anonymous_e__Union Anonymous;

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        [StructLayout(LayoutKind.Explicit)]
        public unsafe struct _Anonymous_e__Union
        {
            [FieldOffset(0)]
            public D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_SUPPORT* pAV1Support;
        }
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_VIDEO_ENCODER_FRAME_TYPE_H264 : int
    {
        D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_I_FRAME = 0,
        D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_P_FRAME = 1,
        D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_B_FRAME = 2,
        D3D12_VIDEO_ENCODER_FRAME_TYPE_H264_IDR_FRAME = 3,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_FRAME_SUBREGION_METADATA
    {
        /// <summary>
        /// <para>Type: <b>UINT64</b> Number of bytes in the bitstream for this subregion.</para>
        /// </summary>
        public ulong bSize;

        /// <summary>
        /// <para>Type: <b>UINT64</b> The offset of the first byte of the encoded data of this subregion.</para>
        /// </summary>
        public ulong bStartOffset;

        /// <summary>
        /// <para>Type: <b>UINT64</b> Number of bytes of meta data headers at the start of the subregion.</para>
        /// </summary>
        public ulong bHeaderSize;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct D3D12_VIDEO_ENCODER_DIRTY_RECT_INFO
    {
        public BOOL FullFrameIdentical;
        public D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE MapValuesType;
        public uint NumDirtyRects;
        public RECT* pDirtyRects;
        public uint SourceDPBFrameReference;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_DIRTY_REGIONS
    {
        public D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE MapSource;
        public _Anonymous_e__Union Anonymous;

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        [StructLayout(LayoutKind.Explicit)]
        public unsafe struct _Anonymous_e__Union
        {
            [FieldOffset(0)]
            public ID3D12Resource_unmanaged* pOpaqueLayoutBuffer;

            [FieldOffset(0)]
            public D3D12_VIDEO_ENCODER_DIRTY_RECT_INFO* pCPUBuffer;
        }
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_DIRTY_REGIONS_CONFIGURATION
    {
        public BOOL Enabled;
        public D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE MapSource;
        public D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE MapValuesType;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct D3D12_VIDEO_ENCODER_FRAME_ANALYSIS
    {
        public ID3D12Resource pDownscaledFrame;
        public ulong Subresource;

        public D3D12_VIDEO_ENCODE_REFERENCE_FRAMES DownscaledReferences;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_FRAME_ANALYSIS_CONFIGURATION
    {
        public BOOL Enabled;
        public uint Pow2DownscaleFactor;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct D3D12_VIDEO_ENCODER_FRAME_MOTION_VECTORS
    {
        public D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE MapSource;
        public _Anonymous_e__Union Anonymous;

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        [StructLayout(LayoutKind.Explicit)]
        public unsafe struct _Anonymous_e__Union
        {
            [FieldOffset(0)]
            public ID3D12Resource_unmanaged* pOpaqueLayoutBuffer;

            [FieldOffset(0)]
            public D3D12_VIDEO_ENCODER_MOVEREGION_INFO* pCPUBuffer;
        }
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [Flags]
    public enum D3D12_VIDEO_ENCODER_FLAGS : int
    {
        D3D12_VIDEO_ENCODER_FLAG_NONE = 0,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [Flags]
    public enum D3D12_VIDEO_ENCODER_DIRTY_REGIONS_SUPPORT_FLAGS : int
    {
        D3D12_VIDEO_ENCODER_DIRTY_REGIONS_SUPPORT_FLAG_NONE = 0,
        D3D12_VIDEO_ENCODER_DIRTY_REGIONS_SUPPORT_FLAG_REPEAT_FRAME = 0x1,
        D3D12_VIDEO_ENCODER_DIRTY_REGIONS_SUPPORT_FLAG_DIRTY_REGIONS = 0x2,
        D3D12_VIDEO_ENCODER_DIRTY_REGIONS_SUPPORT_FLAG_DIRTY_REGIONS_REQUIRE_FULL_ROW = 0x4,
    }
}
