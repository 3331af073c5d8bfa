/*
 * Describes, as interop structs, what a D3D12 video encoder supports for subregion layout, and the
 * ways a frame can be split into subregions. The support struct pairs a byte size with a union
 * that holds only an AV1 pointer, so it has no member for any other codec. The layout mode is a
 * plain value from 0 to 7, not a set of flags, so a frame uses exactly one mode.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_CONFIG_SUPPORT
{
    /// <summary>
    /// Byte size of the AV1 struct that pAV1Support points at.
    /// </summary>
    public uint DataSize;
    public _Anonymous_e__Union Anonymous;
    [StructLayout(LayoutKind.Explicit)]
    public struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_AV1_FRAME_SUBREGION_LAYOUT_CONFIG_SUPPORT* pAV1Support;
    }
}

/// <summary>
/// The values are sequential, not bits, so modes cannot be combined. For example, AUTO is 7, not
/// 0x4 | 0x2 | 0x1.
/// </summary>
public enum D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE : int
{
    D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_FULL_FRAME = 0,
    D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_BYTES_PER_SUBREGION = 0x1,
    D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_SQUARE_UNITS_PER_SUBREGION_ROW_UNALIGNED = 0x2,
    D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_UNIFORM_PARTITIONING_ROWS_PER_SUBREGION = 0x3,
    D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_UNIFORM_PARTITIONING_SUBREGIONS_PER_FRAME = 0x4,
    D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_UNIFORM_GRID_PARTITION = 0x5,
    D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_CONFIGURABLE_GRID_PARTITION = 0x6,
    D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE_AUTO = 0x7,
}
