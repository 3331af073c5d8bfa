/*
 * Describes where an encoder writes its compressed output. The first struct holds a managed
 * resource interface and a byte offset. The `_unmanaged` struct holds the same data as a raw
 * pointer. The raw form is the one placed in BITSTREAM1's explicit union, because the runtime does
 * not allow an object reference to overlap other fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Graphics.Direct3D12;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM
{
    public ID3D12Resource pBuffer;

    /// <summary>
    /// Byte offset inside pBuffer where the frame's output begins.
    /// </summary>
    public ulong FrameStartOffset;
}

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM1
{
    /// <summary>
    /// Chooses the union member to read. FULL_FRAME (0) means FrameOutputBuffer, and SUBREGIONS (1)
    /// means SubregionOutputBuffers.
    /// </summary>
    public D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_NOTIFICATION_MODE NotificationMode;
    public _Anonymous_e__Union Anonymous;
    [StructLayout(LayoutKind.Explicit)]
    public struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_unmanaged FrameOutputBuffer;
        [FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_SUBREGION_COMPRESSED_BITSTREAM_unmanaged SubregionOutputBuffers;
    }
}

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_unmanaged
{
    public unsafe Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged* pBuffer;
    public ulong FrameStartOffset;
}

public enum D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_NOTIFICATION_MODE
{
    D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_NOTIFICATION_MODE_FULL_FRAME = 0,
    D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM_NOTIFICATION_MODE_SUBREGIONS = 0x1,
}
