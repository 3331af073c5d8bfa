/*
 * Declares managed mirrors of native DXVA2 and DXVA-HD video types: enums whose numbers must match
 * the native constants, and structs whose field order and widths set the memory layout exchanged
 * with native code. No methods are declared. The types are linked only by nesting and by pairing:
 * a DXVAHD_BLT_STATE or stream-state selector goes with a matching *_DATA struct and a byte size,
 * capability structs carry OR-ed flag enums in plain uint fields, and DXVAHD_COLOR overlays RGB
 * and YCbCr views on the same bytes. Reordering, resizing or renumbering any member changes what
 * native code reads.
 */
namespace Windows.Win32.Media.MediaFoundation
{
  /// <summary>Specifies the type of a render target surface.</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVA2_VideoRenderTargetType
  {
    /// <summary>
    /// The values 0 to 2 are passed across as plain integers, so renumbering a member silently
    /// selects a different kind of render target on the native side.
    /// </summary>
    DXVA2_VideoDecoderRenderTarget = 0,
    DXVA2_VideoProcessorRenderTarget = 1,
    DXVA2_VideoSoftwareRenderTarget = 2,
  }

  /// <summary>The <c>DXVA2_VideoSample</c> structure contains information about a video sample.</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVA2_VideoSample
  {
    /// <summary>Specifies the starting time for the sample.</summary>
    public long Start;

    /// <summary>Specifies the ending time for the sample.</summary>
    public long End;

    /// <summary>A <c>DXVA2_ExtendedFormat</c> structure that describes the format of the sample.</summary>
    public Windows.Win32.Media.MediaFoundation.DXVA2_ExtendedFormat SampleFormat;

    /// <summary>Specifies a pointer to the 3-D device surface that contains the sample data.</summary>
    public Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 SrcSurface;

    /// <summary>Specifies a <c>RECT</c> structure that identifies the source rectangle on the device surface.</summary>
    public Windows.Win32.Foundation.RECT SrcRect;

    /// <summary>Specifies a <c>RECT</c> structure that identifies the destination rectangle on the device surface.</summary>
    public Windows.Win32.Foundation.RECT DstRect;

    /// <summary>
    /// Specifies an array of 16 <c>DXVA2_AYUVSample8</c> structures that contain the palette for palettized formats (AI44 or
    /// IA44).
    /// </summary>
    public Windows.Win32.Media.MediaFoundation.__DXVA2_AYUVSample8_16 Pal;

    /// <summary>Specifies a planar alpha value to blend the entire video frame with the background.</summary>
    public Windows.Win32.Media.MediaFoundation.DXVA2_Fixed32 PlanarAlpha;

    /// <summary>
    /// Field order in this struct is its native layout, so this last member must stay after
    /// PlanarAlpha and keep its 4-byte width.
    /// </summary>
    public uint SampleData;
  }

/// <summary>Defines values for the transfer matrix.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVA2_VideoTransferMatrix
  {
    /// <summary>Mask of all valid <c>DXVA2_VideoTransferMatrix</c> values.</summary>
    DXVA2_VideoTransferMatrixMask = 7,

    /// <summary>Transfer matrix unknown.</summary>
    DXVA2_VideoTransferMatrix_Unknown = 0,

    /// <summary>ITU-R BT.709.</summary>
    DXVA2_VideoTransferMatrix_BT709 = 1,

    /// <summary>ITU-R BT.601.</summary>
    DXVA2_VideoTransferMatrix_BT601 = 2,

    /// <summary>SMPTE 240M.</summary>
    DXVA2_VideoTransferMatrix_SMPTE240M = 3,
  }

    /// <summary>
    /// Describes one region inside a compressed buffer, read as a base pointer plus a byte offset
    /// and a length; for example, an offset of 16 with a size of 4096 covers bytes 16 through 4111
    /// past pCompSurface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVABufferInfo
  {
    /// <summary>
    /// A raw unmanaged pointer, so the struct can only be built in unsafe code, and nothing here
    /// keeps the memory it points to alive.
    /// </summary>
    public unsafe void* pCompSurface;

    public uint DataOffset;

    public uint DataSize;
  }

  /// <summary>The <c>DXVACompBufferInfo</c> structure describes a bundle of DirectX Video Acceleration (DXVA) compressed buffers.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVACompBufferInfo
  {
    /// <summary>
    /// The count, size, usage, pool and format fields together describe how many buffers to create
    /// and with which Direct3D 9 allocation settings.
    /// </summary>
    public uint NumCompBuffers;

    public uint WidthToCreate;

    public uint HeightToCreate;

    public uint BytesToAllocate;

    public uint Usage;

    public Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool;

    public Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format;
  }

    /// <summary>
    /// The DXVAHDETW_ records keep object and surface addresses in ulong rather than pointer
    /// fields, so each field is 8 bytes wide in both 32-bit and 64-bit processes and the layout
    /// does not depend on bitness.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHDETW_CREATEVIDEOPROCESSOR
  {
    /// <summary>
    /// The same pObject field recurs in every DXVAHDETW_ record, which is what lets records be
    /// grouped by the processor object they belong to.
    /// </summary>
    public ulong pObject;

    public ulong pD3D9Ex;

    public global::System.Guid VPGuid;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHDETW_DESTROYVIDEOPROCESSOR
  {
    public ulong pObject;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHDETW_VIDEOPROCESSBLTHD
  {
    public ulong pObject;

    public ulong pOutputSurface;

    public Windows.Win32.Foundation.RECT TargetRect;

    public Windows.Win32.Graphics.Direct3D9.D3DFORMAT OutputFormat;

    public uint ColorSpace;

    public uint OutputFrame;

    public uint StreamCount;

    /// <summary>
    /// Enter is a BOOL, a 4-byte integer, not a 1-byte C# bool, so the record size stays fixed.
    /// </summary>
    public Windows.Win32.Foundation.BOOL Enter;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHDETW_VIDEOPROCESSBLTHD_STREAM
  {
    public ulong pObject;

    public ulong pInputSurface;

    public Windows.Win32.Foundation.RECT SourceRect;

    public Windows.Win32.Foundation.RECT DestinationRect;

    public Windows.Win32.Graphics.Direct3D9.D3DFORMAT InputFormat;

    public Windows.Win32.Media.MediaFoundation.DXVAHD_FRAME_FORMAT FrameFormat;

    public uint ColorSpace;

    public uint StreamNumber;

    public uint OutputIndex;

    public uint InputFrameOrField;

    public uint PastFrames;

    public uint FutureFrames;
  }

    /// <summary>
    /// State says which blit setting the record is about, and DataSize is the byte size of that
    /// setting's payload; SetState separates a set from a get.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHDETW_VIDEOPROCESSBLTSTATE
  {
    public ulong pObject;

    public Windows.Win32.Media.MediaFoundation.DXVAHD_BLT_STATE State;

    public uint DataSize;

    /// <summary>
    /// BOOL is nonzero for true; code that reads it should test for nonzero rather than compare
    /// with 1.
    /// </summary>
    public Windows.Win32.Foundation.BOOL SetState;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHDETW_VIDEOPROCESSSTREAMSTATE
  {
    public ulong pObject;

    public uint StreamNumber;

    public Windows.Win32.Media.MediaFoundation.DXVAHD_STREAM_STATE State;

    public uint DataSize;

    public Windows.Win32.Foundation.BOOL SetState;
  }

    /// <summary>
    /// Selects how the output alpha channel is filled during a blit.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVAHD_ALPHA_FILL_MODE
  {
    DXVAHD_ALPHA_FILL_MODE_OPAQUE = 0,
    DXVAHD_ALPHA_FILL_MODE_BACKGROUND = 1,
    DXVAHD_ALPHA_FILL_MODE_DESTINATION = 2,
    /// <summary>
    /// Only with this mode does StreamNumber in DXVAHD_BLT_STATE_ALPHA_FILL_DATA choose which input
    /// stream supplies alpha.
    /// </summary>
    DXVAHD_ALPHA_FILL_MODE_SOURCE_STREAM = 3,
  }

    /// <summary>
    /// Each value from 0 to 4 pairs with a *_DATA struct below, for example TARGET_RECT with
    /// DXVAHD_BLT_STATE_TARGET_RECT_DATA, and the byte size passed with it must be that struct's
    /// size.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVAHD_BLT_STATE
  {
    DXVAHD_BLT_STATE_TARGET_RECT = 0,
    DXVAHD_BLT_STATE_BACKGROUND_COLOR = 1,
    DXVAHD_BLT_STATE_OUTPUT_COLOR_SPACE = 2,
    DXVAHD_BLT_STATE_ALPHA_FILL = 3,
    DXVAHD_BLT_STATE_CONSTRICTION = 4,
    /// <summary>
    /// The private value sits apart at 1000, so new standard states can take the small numbers
    /// without colliding with it.
    /// </summary>
    DXVAHD_BLT_STATE_PRIVATE = 1000,
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_BLT_STATE_ALPHA_FILL_DATA
  {
    public Windows.Win32.Media.MediaFoundation.DXVAHD_ALPHA_FILL_MODE Mode;

    public uint StreamNumber;
  }

    /// <summary>
    /// The YCbCr flag decides which view of the BackgroundColor union is meant, because both views
    /// share the same 16 bytes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_BLT_STATE_BACKGROUND_COLOR_DATA
  {
    public Windows.Win32.Foundation.BOOL YCbCr;

    public Windows.Win32.Media.MediaFoundation.DXVAHD_COLOR BackgroundColor;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_BLT_STATE_CONSTRICTION_DATA
  {
    public Windows.Win32.Foundation.BOOL Enable;

    public Windows.Win32.Foundation.SIZE Size;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_BLT_STATE_PRIVATE_DATA
  {
    public global::System.Guid Guid;

    public uint DataSize;

    public unsafe void* pData;
  }

    /// <summary>
    /// Sequential layout gives a 4-byte BOOL followed by a 16-byte RECT of four ints, so this
    /// payload is 20 bytes with no padding.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_BLT_STATE_TARGET_RECT_DATA
  {
    public Windows.Win32.Foundation.BOOL Enable;

    public Windows.Win32.Foundation.RECT TargetRect;
  }

    /// <summary>
    /// Explicit layout with both fields at offset 0 makes this a union of 16 bytes (four floats),
    /// not 32.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
  public struct DXVAHD_COLOR
  {
    [global::System.Runtime.InteropServices.FieldOffset(0)]
    public Windows.Win32.Media.MediaFoundation.DXVAHD_COLOR_RGBA RGB;

    /// <summary>
    /// Writing YCbCr.Y overwrites RGB.R, because both are the first float at offset 0; the same
    /// holds for Cb and G, Cr and B, and the two alpha values.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(0)]
    public Windows.Win32.Media.MediaFoundation.DXVAHD_COLOR_YCbCrA YCbCr;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_COLOR_RGBA
  {
    public float R;

    public float G;

    public float B;

    public float A;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_COLOR_YCbCrA
  {
    public float Y;

    public float Cb;

    public float Cr;

    public float A;
  }

    /// <summary>
    /// CustomRate is a ratio of output frames to input frames or fields; for example, 5 output
    /// frames for 2 inputs gives 5/2.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_CUSTOM_RATE_DATA
  {
    public Windows.Win32.Media.MediaFoundation.DXVAHD_RATIONAL CustomRate;

    public uint OutputFrames;

    public Windows.Win32.Foundation.BOOL InputInterlaced;

    public uint InputFramesOrFields;
  }

    /// <summary>
    /// The values are powers of two so they can be OR-ed into the uint DeviceCaps field; for
    /// example, 5 means LINEAR_SPACE together with RGB_RANGE_CONVERSION.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVAHD_DEVICE_CAPS
  {
    DXVAHD_DEVICE_CAPS_LINEAR_SPACE = 1,
    DXVAHD_DEVICE_CAPS_xvYCC = 2,
    DXVAHD_DEVICE_CAPS_RGB_RANGE_CONVERSION = 4,
    DXVAHD_DEVICE_CAPS_YCbCr_MATRIX_CONVERSION = 8,
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVAHD_DEVICE_TYPE
  {
    DXVAHD_DEVICE_TYPE_HARDWARE = 0,
    DXVAHD_DEVICE_TYPE_SOFTWARE = 1,
    DXVAHD_DEVICE_TYPE_REFERENCE = 2,
    DXVAHD_DEVICE_TYPE_OTHER = 3,
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVAHD_DEVICE_USAGE
  {
    DXVAHD_DEVICE_USAGE_PLAYBACK_NORMAL = 0,
    DXVAHD_DEVICE_USAGE_OPTIMAL_SPEED = 1,
    DXVAHD_DEVICE_USAGE_OPTIMAL_QUALITY = 2,
  }

    /// <summary>
    /// The flags combine the same way in FeatureCaps; for example, a value of 3 reports both alpha
    /// fill and constriction.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVAHD_FEATURE_CAPS
  {
    DXVAHD_FEATURE_CAPS_ALPHA_FILL = 1,
    DXVAHD_FEATURE_CAPS_CONSTRICTION = 2,
    DXVAHD_FEATURE_CAPS_LUMA_KEY = 4,
    DXVAHD_FEATURE_CAPS_ALPHA_PALETTE = 8,
  }

    /// <summary>
    /// The filter range is given in integer steps, and Multiplier converts a step to the real
    /// value; for example, a level of 50 with a Multiplier of 0.01 means 0.5.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_FILTER_RANGE_DATA
  {
    public int Minimum;

    public int Maximum;

    /// <summary>
    /// Default and any Level set through DXVAHD_STREAM_STATE_FILTER_DATA are expected to lie
    /// between Minimum and Maximum.
    /// </summary>
    public int Default;

    public float Multiplier;
  }

    /// <summary>
    /// Progressive is 0, and the two interlaced values give the order in which fields are
    /// presented.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVAHD_FRAME_FORMAT
  {
    DXVAHD_FRAME_FORMAT_PROGRESSIVE = 0,
    DXVAHD_FRAME_FORMAT_INTERLACED_TOP_FIELD_FIRST = 1,
    DXVAHD_FRAME_FORMAT_INTERLACED_BOTTOM_FIELD_FIRST = 2,
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVAHD_INPUT_FORMAT_CAPS
  {
    DXVAHD_INPUT_FORMAT_CAPS_RGB_INTERLACED = 1,
    DXVAHD_INPUT_FORMAT_CAPS_RGB_PROCAMP = 2,
    DXVAHD_INPUT_FORMAT_CAPS_RGB_LUMA_KEY = 4,
    DXVAHD_INPUT_FORMAT_CAPS_PALETTE_INTERLACED = 8,
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVAHD_OUTPUT_RATE
  {
    DXVAHD_OUTPUT_RATE_NORMAL = 0,
    DXVAHD_OUTPUT_RATE_HALF = 1,
    DXVAHD_OUTPUT_RATE_CUSTOM = 2,
  }

    /// <summary>
    /// These flags combine in ProcessorCaps of DXVAHD_VPCAPS; for example, 6 means bob and adaptive
    /// deinterlacing are both offered.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVAHD_PROCESSOR_CAPS
  {
    DXVAHD_PROCESSOR_CAPS_DEINTERLACE_BLEND = 1,
    DXVAHD_PROCESSOR_CAPS_DEINTERLACE_BOB = 2,
    DXVAHD_PROCESSOR_CAPS_DEINTERLACE_ADAPTIVE = 4,
    DXVAHD_PROCESSOR_CAPS_DEINTERLACE_MOTION_COMPENSATION = 8,
    DXVAHD_PROCESSOR_CAPS_INVERSE_TELECINE = 16,
    DXVAHD_PROCESSOR_CAPS_FRAME_RATE_CONVERSION = 32,
  }

    /// <summary>
    /// Both parts are unsigned integers, so a non-integer rate such as 29.97 frames per second is
    /// written exactly as 30000/1001, and a zero Denominator gives no defined value.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_RATIONAL
  {
    public uint Numerator;

    public uint Denominator;
  }

    /// <summary>
    /// Groups everything the processor needs for one input stream in a single blit: the current
    /// surface plus past and future reference surfaces.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_DATA
  {
    public Windows.Win32.Foundation.BOOL Enable;

    public uint OutputIndex;

    public uint InputFrameOrField;

    /// <summary>
    /// PastFrames and FutureFrames give the number of entries expected in ppPastSurfaces and
    /// ppFutureSurfaces respectively.
    /// </summary>
    public uint PastFrames;

    public uint FutureFrames;

    /// <summary>
    /// Managed arrays and interface references make this struct depend on marshalling, unlike the
    /// plain-value structs in this namespace.
    /// </summary>
    public Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9[] ppPastSurfaces;

    public Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pInputSurface;

    public Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9[] ppFutureSurfaces;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_ALPHA_DATA
  {
    public Windows.Win32.Foundation.BOOL Enable;

    public float Alpha;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_ASPECT_RATIO_DATA
  {
    public Windows.Win32.Foundation.BOOL Enable;

    public Windows.Win32.Media.MediaFoundation.DXVAHD_RATIONAL SourceAspectRatio;

    public Windows.Win32.Media.MediaFoundation.DXVAHD_RATIONAL DestinationAspectRatio;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_D3DFORMAT_DATA
  {
    public Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_DESTINATION_RECT_DATA
  {
    public Windows.Win32.Foundation.BOOL Enable;

    public Windows.Win32.Foundation.RECT DestinationRect;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_FILTER_DATA
  {
    public Windows.Win32.Foundation.BOOL Enable;

    public int Level;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_FRAME_FORMAT_DATA
  {
    public Windows.Win32.Media.MediaFoundation.DXVAHD_FRAME_FORMAT FrameFormat;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_LUMA_KEY_DATA
  {
    public Windows.Win32.Foundation.BOOL Enable;

    /// <summary>
    /// Lower and Upper bound the luma range that is keyed out; they are floats and are read as a
    /// pair.
    /// </summary>
    public float Lower;

    public float Upper;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_OUTPUT_RATE_DATA
  {
    public Windows.Win32.Foundation.BOOL RepeatFrame;

    public Windows.Win32.Media.MediaFoundation.DXVAHD_OUTPUT_RATE OutputRate;

    /// <summary>
    /// CustomRate only matters when OutputRate is DXVAHD_OUTPUT_RATE_CUSTOM; for the normal and
    /// half rates it is not used.
    /// </summary>
    public Windows.Win32.Media.MediaFoundation.DXVAHD_RATIONAL CustomRate;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_PALETTE_DATA
  {
    /// <summary>
    /// Count gives the number of 32-bit entries at pEntries; for example, 16 entries take 64 bytes.
    /// </summary>
    public uint Count;

    public unsafe uint* pEntries;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_PRIVATE_DATA
  {
    /// <summary>
    /// Guid names the private setting, and DataSize gives the number of bytes at pData that belong
    /// to it.
    /// </summary>
    public global::System.Guid Guid;

    public uint DataSize;

    public unsafe void* pData;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_PRIVATE_IVTC_DATA
  {
    public Windows.Win32.Foundation.BOOL Enable;

    public uint ITelecineFlags;

    public uint Frames;

    public uint InputField;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_STREAM_STATE_SOURCE_RECT_DATA
  {
    public Windows.Win32.Foundation.BOOL Enable;

    public Windows.Win32.Foundation.RECT SourceRect;
  }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public enum DXVAHD_SURFACE_TYPE
  {
    DXVAHD_SURFACE_TYPE_VIDEO_INPUT = 0,
    DXVAHD_SURFACE_TYPE_VIDEO_INPUT_PRIVATE = 1,
    DXVAHD_SURFACE_TYPE_VIDEO_OUTPUT = 2,
  }

    /// <summary>
    /// Capabilities of one video processor, reported per processor GUID; ProcessorCaps holds OR-ed
    /// DXVAHD_PROCESSOR_CAPS flags and CustomRateCount gives how many custom rates it supports.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_VPCAPS
  {
    public global::System.Guid VPGuid;

    /// <summary>
    /// These counts give how many reference frames before and after the current one the processor
    /// needs, which sets the array sizes used in DXVAHD_STREAM_DATA.
    /// </summary>
    public uint PastFrames;

    public uint FutureFrames;

    public uint ProcessorCaps;

    public uint ITelecineCaps;

    public uint CustomRateCount;
  }

    /// <summary>
    /// Device-wide capabilities; DeviceCaps, FeatureCaps and InputFormatCaps carry OR-ed flags from
    /// the matching enums, and the count fields size the lists of formats and processors the device
    /// reports.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAHD_VPDEVCAPS
  {
    public Windows.Win32.Media.MediaFoundation.DXVAHD_DEVICE_TYPE DeviceType;

    public uint DeviceCaps;

    public uint FeatureCaps;

    public uint FilterCaps;

    public uint InputFormatCaps;

    public Windows.Win32.Graphics.Direct3D9.D3DPOOL InputPool;

    public uint OutputFormatCount;

    public uint InputFormatCount;

    public uint VideoProcessorCount;

    /// <summary>
    /// MaxInputStreams limits how many DXVAHD_STREAM_DATA entries one blit may use.
    /// </summary>
    public uint MaxInputStreams;

    public uint MaxStreamStates;
  }

  /// <summary>The <c>DXVAUncompDataInfo</c> structure defines buffer information for uncompressed video.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVAUncompDataInfo
  {
    /// <summary>
    /// Width and height are in pixels of the uncompressed surface, paired with UncompFormat to
    /// describe its layout.
    /// </summary>
    public uint UncompWidth;

    public uint UncompHeight;

    /// <summary>The video surface format for the uncompressed data.</summary>
    public Windows.Win32.Graphics.Direct3D9.D3DFORMAT UncompFormat;
  }

  /// <summary>The <c>DXVA_AYUVsample2</c> structure contains the color and blend factor values of a sample in the AYUV color space.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
  public struct DXVA_AYUVsample2
  {
    /// <summary>A <c>byte</c> value that specifies the Cr (red component) color value for the pixel.</summary>
    public byte bCrValue;

    /// <summary>A <c>byte</c> value that specifies the Cb (blue component) color value for the pixel.</summary>
    public byte bCbValue;

    /// <summary>A <c>byte</c> value that specifies the Y (luminance) color value for the pixel.</summary>
    public byte bY_Value;

    /// <summary>A <c>byte</c> value that specifies the blend factor alpha for the pixel.</summary>
    public byte bSampleAlpha8;
  }
}
