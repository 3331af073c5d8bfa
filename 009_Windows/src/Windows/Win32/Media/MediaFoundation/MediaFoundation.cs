/*
 * Declares managed mirrors of native D3D12 video encoder enums and value structs for AV1, H.264
 * and HEVC, with no methods; all behavior lies in field layout and enum values. Selector enums
 * take ordinal values where exactly one is chosen, while Flags enums give each option its own bit
 * so that several can be combined. Structs named for support carry flag masks, and structs named
 * for configuration take single choices. The two codec unions place their pointer members at one
 * shared offset, so which member is valid has to be tracked outside the union.
 */
namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// Bit mask of restoration tile sizes with one bit per size, so several can be set at once: 32x32
  /// plus 128x128 gives 1 | 4 = 5, which Flags formatting prints as both names. These bits do not
  /// equal the TILESIZE ordinals. For a nonzero tile size value n, the matching bit here is 1
  /// &lt;&lt; (n - 1), so 128x128 is 3 there and 4 here.
  /// </summary>
  [global::System.Flags]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_AV1_RESTORATION_SUPPORT_FLAGS : int {
    
    /// <summary>
    /// Zero means no size bit is set. Test individual sizes with (value &amp; flag) != 0 rather
    /// than equality, because a mask may hold several sizes.
    /// </summary>
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_SUPPORT_FLAG_NOT_SUPPORTED = 0,
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_SUPPORT_FLAG_32x32 = 1,
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_SUPPORT_FLAG_64x64 = 2,
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_SUPPORT_FLAG_128x128 = 4,
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_SUPPORT_FLAG_256x256 = 8,
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// A single tile size choice, not a mask. Values run from 0 to 4, and for a nonzero value the
  /// edge length is 16 &lt;&lt; value, so 1 gives 32 and 4 gives 256. The value 0 disables
  /// restoration tiles rather than meaning 16.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_AV1_RESTORATION_TILESIZE : int {
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_TILESIZE_DISABLED = 0,
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_TILESIZE_32x32 = 1,
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_TILESIZE_64x64 = 2,
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_TILESIZE_128x128 = 3,
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_TILESIZE_256x256 = 4,
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// An exclusive choice of restoration type with no Flags attribute. OR-ing two values does not
  /// make a combination: WIENER | SWITCHABLE is 2 | 1 = 3, which is SGRPROJ.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_AV1_RESTORATION_TYPE : int {
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_TYPE_DISABLED = 0,
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_TYPE_SWITCHABLE = 1,
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_TYPE_WIENER = 2,
    
    D3D12_VIDEO_ENCODER_AV1_RESTORATION_TYPE_SGRPROJ = 3,
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// An ordinal block size where the edge length is 4 &lt;&lt; value: 0 is 4x4, 2 is 16x16 and 4 is
  /// 64x64.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_BLOCK_SIZE : int {
    
    D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_BLOCK_SIZE_4x4 = 0,
    
    D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_BLOCK_SIZE_8x8 = 1,
    
    D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_BLOCK_SIZE_16x16 = 2,
    
    D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_BLOCK_SIZE_32x32 = 3,
    
    D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_BLOCK_SIZE_64x64 = 4,
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_CONFIG.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_CONFIG {
    
    /// <summary>
    /// Fields keep their declared order under the default sequential struct layout, and native code
    /// reads them by offset. Reordering, removing or retyping any field, including the inline
    /// SegmentsData member, shifts every later offset.
    /// </summary>
    public ulong UpdateMap;

    public ulong TemporalUpdate;

    public ulong UpdateData;

    public ulong NumSegments;

    public Windows.Win32.Media.MediaFoundation.__D3D12_VIDEO_ENCODER_AV1_SEGMENT_DATA_8 SegmentsData;
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_MAP.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_AV1_SEGMENTATION_MAP {
    
    /// <summary>
    /// The byte length of the buffer at pSegmentsMap. The size and the pointer describe one block
    /// of memory, so they must change together.
    /// </summary>
    public uint SegmentsMapByteSize;

    /// <summary>
    /// This holds only a raw address. The struct neither owns the bytes nor keeps them alive, so a
    /// managed array placed here must stay pinned, for example with fixed or a GCHandle, for as
    /// long as native code may read through it.
    /// </summary>
    public unsafe byte* pSegmentsMap;
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_AV1_SEGMENT_DATA.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_AV1_SEGMENT_DATA {
    
    public ulong EnabledFeatures;

    public Windows.Win32.Media.MediaFoundation.__long_8 FeatureValue;
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_AV1_SEQUENCE_STRUCTURE.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_AV1_SEQUENCE_STRUCTURE {
    
    public uint IntraDistance;

    public uint InterFramePeriod;
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_AV1_TIER : int {
    
    D3D12_VIDEO_ENCODER_AV1_TIER_MAIN = 0,
    
    D3D12_VIDEO_ENCODER_AV1_TIER_HIGH = 1,
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// One transform mode chosen as an ordinal from 0 to 2. The matching bit in TX_MODE_FLAGS is 1
  /// &lt;&lt; mode, so SELECT (2) corresponds to flag 4.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_AV1_TX_MODE : int {
    
    D3D12_VIDEO_ENCODER_AV1_TX_MODE_ONLY4x4 = 0,
    
    D3D12_VIDEO_ENCODER_AV1_TX_MODE_LARGEST = 1,
    
    D3D12_VIDEO_ENCODER_AV1_TX_MODE_SELECT = 2,
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// The mask form of TX_MODE, with one bit per mode, so the set ONLY4x4 plus SELECT is 1 | 4 = 5.
  /// Convert a chosen mode with 1 &lt;&lt; (int)mode rather than a plain cast, because a cast would
  /// turn LARGEST (1) into the ONLY4x4 flag.
  /// </summary>
  [global::System.Flags]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_AV1_TX_MODE_FLAGS : int {
    
    D3D12_VIDEO_ENCODER_AV1_TX_MODE_FLAG_NONE = 0,
    
    D3D12_VIDEO_ENCODER_AV1_TX_MODE_FLAG_ONLY4x4 = 1,
    
    D3D12_VIDEO_ENCODER_AV1_TX_MODE_FLAG_LARGEST = 2,
    
    D3D12_VIDEO_ENCODER_AV1_TX_MODE_FLAG_SELECT = 4,
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Enum D3D12_VIDEO_ENCODER_CODEC.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_CODEC : int {
    
    /// <summary>
    /// The three values H264 = 0, HEVC = 1 and AV1 = 2 line up with the three pointer members of
    /// the D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION union. Nothing in that union records which of
    /// them is set.
    /// </summary>
    D3D12_VIDEO_ENCODER_CODEC_H264 = 0,
    
    D3D12_VIDEO_ENCODER_CODEC_HEVC = 1,
    
    D3D12_VIDEO_ENCODER_CODEC_AV1 = 2,
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_CODEC_AV1_LOOP_FILTER_CONFIG.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_CODEC_AV1_LOOP_FILTER_CONFIG {
    
    /// <summary>
    /// Declared order defines the layout. The __ulong_2, __long_8 and __long_2 members sit inline,
    /// so changing their types moves the offsets of every field after them.
    /// </summary>
    public Windows.Win32.Media.MediaFoundation.__ulong_2 LoopFilterLevel;

    public ulong LoopFilterLevelU;

    public ulong LoopFilterLevelV;

    public ulong LoopFilterSharpnessLevel;

    public ulong LoopFilterDeltaEnabled;

    public ulong UpdateRefDelta;

    public Windows.Win32.Media.MediaFoundation.__long_8 RefDeltas;

    public ulong UpdateModeDelta;

    public Windows.Win32.Media.MediaFoundation.__long_2 ModeDeltas;
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_CODEC_AV1_LOOP_FILTER_DELTA_CONFIG.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_CODEC_AV1_LOOP_FILTER_DELTA_CONFIG {
    
    public ulong DeltaLFPresent;

    public ulong DeltaLFMulti;

    public ulong DeltaLFRes;
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_CODEC_AV1_PICTURE_CONTROL_SUPPORT.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_CODEC_AV1_PICTURE_CONTROL_SUPPORT {
    
    public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_AV1_COMP_PREDICTION_TYPE PredictionMode;

    public uint MaxUniqueReferencesPerFrame;

    public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_AV1_FRAME_TYPE_FLAGS SupportedFrameTypes;

    public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_AV1_REFERENCE_WARPED_MOTION_TRANSFORMATION_FLAGS SupportedReferenceWarpedMotionFlags;
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_CODEC_AV1_QUANTIZATION_DELTA_CONFIG.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_CODEC_AV1_QUANTIZATION_DELTA_CONFIG {
    
    public ulong DeltaQPresent;

    public ulong DeltaQRes;
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION {
    
    /// <summary>
    /// The union follows this 4-byte field after alignment padding for its pointer. On a 64-bit
    /// process the union starts at offset 8, and on a 32-bit process at offset 4.
    /// </summary>
    public uint DataSize;

    public _Anonymous_e__Union Anonymous;

    /// <summary>
    /// Explicit layout places every pointer at offset 0, so the union is one pointer wide and
    /// writing one member overwrites the others. Reading a member other than the one last written
    /// reinterprets the same address as a different struct type.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct _Anonymous_e__Union {
      
      [global::System.Runtime.InteropServices.FieldOffset(0)]
      public unsafe Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264* pH264Config;

      [global::System.Runtime.InteropServices.FieldOffset(0)]
      public unsafe Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC* pHEVCConfig;

      [global::System.Runtime.InteropServices.FieldOffset(0)]
      public unsafe Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_AV1_CODEC_CONFIGURATION* pAV1Config;
    }
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264 {
    
    /// <summary>
    /// ConfigurationFlags is a combinable bit mask, while DirectModeConfig takes exactly one value
    /// from the ordinal DIRECT_MODES enum.
    /// </summary>
    public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_FLAGS ConfigurationFlags;

    public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_DIRECT_MODES DirectModeConfig;

    /// <summary>
    /// This field uses the separate ..._SLICES_DEBLOCKING_MODES type, whereas the support struct
    /// reports a ..._MODE_FLAGS mask. A mask read there cannot be assigned here without an explicit
    /// cast, and after a cast its bit values would not map one-to-one onto a single mode.
    /// </summary>
    public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_SLICES_DEBLOCKING_MODES DisableDeblockingFilterConfig;
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// An exclusive choice that is not a mask: 0 disables the setting, and 1 and 2 each select one
  /// mode.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_DIRECT_MODES : int {
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_DIRECT_MODES_DISABLED = 0,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_DIRECT_MODES_TEMPORAL = 1,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_DIRECT_MODES_SPATIAL = 2,
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// Options combine with OR. For example, CABAC with the adaptive 8x8 transform is 4 | 2 = 6, and
  /// 0 leaves every option off.
  /// </summary>
  [global::System.Flags]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_FLAGS : int {
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_FLAG_NONE = 0,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_FLAG_USE_CONSTRAINED_INTRAPREDICTION = 1,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_FLAG_USE_ADAPTIVE_8x8_TRANSFORM = 2,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_FLAG_ENABLE_CABAC_ENCODING = 4,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_FLAG_ALLOW_REQUEST_INTRA_CONSTRAINED_SLICES = 8,
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// Each name carries an index k, and its value is 1 &lt;&lt; k. Mode 0 is 1 and mode 6 is 64, so
  /// a reported set of modes 0 and 2 reads as 1 | 4 = 5.
  /// </summary>
  [global::System.Flags]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_SLICES_DEBLOCKING_MODE_FLAGS : int {
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_SLICES_DEBLOCKING_MODE_FLAG_NONE = 0,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_SLICES_DEBLOCKING_MODE_FLAG_0_ALL_LUMA_CHROMA_SLICE_BLOCK_EDGES_ALWAYS_FILTERED = 1,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_SLICES_DEBLOCKING_MODE_FLAG_1_DISABLE_ALL_SLICE_BLOCK_EDGES = 2,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_SLICES_DEBLOCKING_MODE_FLAG_2_DISABLE_SLICE_BOUNDARIES_BLOCKS = 4,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_SLICES_DEBLOCKING_MODE_FLAG_3_USE_TWO_STAGE_DEBLOCKING = 8,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_SLICES_DEBLOCKING_MODE_FLAG_4_DISABLE_CHROMA_BLOCK_EDGES = 16,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_SLICES_DEBLOCKING_MODE_FLAG_5_DISABLE_CHROMA_BLOCK_EDGES_AND_LUMA_BOUNDARIES = 32,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_SLICES_DEBLOCKING_MODE_FLAG_6_DISABLE_CHROMA_BLOCK_EDGES_AND_USE_LUMA_TWO_STAGE_DEBLOCKING = 64,
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// The CU edge length is 8 &lt;&lt; value: 0 is 8x8 and 3 is 64x64.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_CUSIZE : int {
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_CUSIZE_8x8 = 0,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_CUSIZE_16x16 = 1,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_CUSIZE_32x32 = 2,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_CUSIZE_64x64 = 3,
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// Nineteen options, one per bit from 1 &lt;&lt; 0 up to 1 &lt;&lt; 18 (262144), so any
  /// combination fits within the int underlying type.
  /// </summary>
  [global::System.Flags]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAGS : int {
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_NONE = 0,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_DISABLE_LOOP_FILTER_ACROSS_SLICES = 1,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_ALLOW_REQUEST_INTRA_CONSTRAINED_SLICES = 2,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_ENABLE_SAO_FILTER = 4,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_ENABLE_LONG_TERM_REFERENCES = 8,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_USE_ASYMETRIC_MOTION_PARTITION = 16,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_ENABLE_TRANSFORM_SKIPPING = 32,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_USE_CONSTRAINED_INTRAPREDICTION = 64,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_TRANSFORM_SKIP_ROTATION = 128,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_TRANSFORM_SKIP_CONTEXT = 256,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_IMPLICIT_RDPCM = 512,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_EXPLICIT_RDPCM = 1024,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_EXTENDED_PRECISION_PROCESSING = 2048,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_INTRA_SMOOTHING_DISABLED = 4096,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_HIGH_PRECISION_OFFSETS = 8192,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_PERSISTENT_RICE_ADAPTATION = 16384,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_CABAC_BYPASS_ALIGNMENT = 32768,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_SEPARATE_COLOUR_PLANE = 65536,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_TEMPORAL_MVP_ENABLED = 131072,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_FLAG_STRONG_INTRA_SMOOTHING_ENABLED = 262144,
  }
}

namespace Windows.Win32.Media.MediaFoundation {

  /// <summary>
  /// The TU edge length is 4 &lt;&lt; value, so 0 is 4x4 and 3 is 32x32. The CU sizes above start
  /// one step higher, at 8.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_TUSIZE : int {
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_TUSIZE_4x4 = 0,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_TUSIZE_8x8 = 1,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_TUSIZE_16x16 = 2,
    
    D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_HEVC_TUSIZE_32x32 = 3,
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT {
    
    /// <summary>
    /// As in the configuration struct, the union after this field starts at offset 8 on 64-bit and
    /// at offset 4 on 32-bit.
    /// </summary>
    public uint DataSize;

    public _Anonymous_e__Union Anonymous;

    /// <summary>
    /// Four pointer members share offset 0, one more than the configuration union, with separate
    /// HEVC and HEVC1 members. Only the member last written holds a meaningful address.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct _Anonymous_e__Union {
      
      [global::System.Runtime.InteropServices.FieldOffset(0)]
      public unsafe Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_H264* pH264Support;

      [global::System.Runtime.InteropServices.FieldOffset(0)]
      public unsafe Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC* pHEVCSupport;

      [global::System.Runtime.InteropServices.FieldOffset(0)]
      public unsafe Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_HEVC1* pHEVCSupport1;

      [global::System.Runtime.InteropServices.FieldOffset(0)]
      public unsafe Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_AV1_CODEC_CONFIGURATION_SUPPORT* pAV1Support;
    }
  }
}

namespace Windows.Win32.Media.MediaFoundation {
  //
  // Struct D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_H264.
  //

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_H264 {
    
    /// <summary>
    /// Both fields are bit sets. Test each option or mode with a bitwise AND: a deblocking mask of
    /// 5 includes mode 2 because 5 &amp; 4 is 4, and excludes mode 1 because 5 &amp; 2 is 0.
    /// </summary>
    public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_SUPPORT_H264_FLAGS SupportFlags;

    public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION_H264_SLICES_DEBLOCKING_MODE_FLAGS DisableDeblockingFilterSupportedModes;
  }
}
