/*
 * Describes dirty-region input for an encoder. The CONFIGURATION struct turns the feature on and
 * fixes the map source and the value meaning. Per frame, DIRTY_REGIONS uses MapSource to choose
 * between an opaque GPU buffer and a CPU-side DIRTY_RECT_INFO. The support flags report the
 * abilities as combinable bits.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;


namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_DIRTY_RECT_INFO
{
    /// <summary>
    /// When set, the frame is marked as identical to the referenced frame as a whole, instead of
    /// being described by rectangles.
    /// </summary>
    public BOOL FullFrameIdentical;
    public D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE MapValuesType;
    /// <summary>
    /// Number of RECT entries in the array at pDirtyRects. With 3, the array must hold 3
    /// rectangles.
    /// </summary>
    public uint NumDirtyRects;
    public unsafe RECT* pDirtyRects;
    public uint SourceDPBFrameReference;
}

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_DIRTY_REGIONS
{
    /// <summary>
    /// Chooses which overlapping union pointer is valid. The pointer that is not chosen shares the
    /// same bytes and has no meaning.
    /// </summary>
    public D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE MapSource;
    public _Anonymous_e__Union Anonymous;
    [StructLayout(LayoutKind.Explicit)]
    public struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        public unsafe Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged* pOpaqueLayoutBuffer;
        [FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_DIRTY_RECT_INFO* pCPUBuffer;
    }
}

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_DIRTY_REGIONS_CONFIGURATION
{
    public BOOL Enabled;
    public D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE MapSource;
    public D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE MapValuesType;
}




public enum D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE
{
    D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE_DIRTY = 0,
    D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE_SKIP = 1,

}
/// <summary>
/// Bits can be combined. For example, DIRTY_REGIONS together with REQUIRE_FULL_ROW gives 0x2 | 0x4
/// = 0x6.
/// </summary>
[Flags]
public enum D3D12_VIDEO_ENCODER_DIRTY_REGIONS_SUPPORT_FLAGS : int
{
    D3D12_VIDEO_ENCODER_DIRTY_REGIONS_SUPPORT_FLAG_NONE = 0x0,
    D3D12_VIDEO_ENCODER_DIRTY_REGIONS_SUPPORT_FLAG_REPEAT_FRAME = 0x1,
    D3D12_VIDEO_ENCODER_DIRTY_REGIONS_SUPPORT_FLAG_DIRTY_REGIONS = 0x2,
    D3D12_VIDEO_ENCODER_DIRTY_REGIONS_SUPPORT_FLAG_DIRTY_REGIONS_REQUIRE_FULL_ROW = 0x4,
}
