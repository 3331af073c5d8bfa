/*
 * Describes, as blittable interop structs, what a D3D12 video encoder supports for per-picture
 * control. The outer struct pairs a byte size with a union of three pointers, one per codec, that
 * all sit at offset 0. Nothing in the struct records which codec is meant, so the caller must read
 * the pointer that matches the codec it queried. The H264 and HEVC structs have the same layout of
 * five uint limits on references and on decoded-picture-buffer capacity.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Windows.Win32.Media.MediaFoundation;

//https://learn.microsoft.com/en-us/windows/win32/api/d3d12video/ns-d3d12video-d3d12_video_encoder_codec_picture_control_support
[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT
{
    /// <summary>
    /// Byte size of the codec struct the union points at. For example, the H264 or HEVC struct is
    /// 20, from five 4-byte uints.
    /// </summary>
    public uint DataSize;
    public _Anonymous_e__Union Anonymous;
    [StructLayout(LayoutKind.Explicit)]
    public struct _Anonymous_e__Union
    {
        /// <summary>
        /// The three pointers overlap, so writing one replaces the others, and only the one for the
        /// queried codec is valid.
        /// </summary>
        [FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT_H264* pH264Support;
        [FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT_HEVC* pHEVCSupport;
        [FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_CODEC_AV1_PICTURE_CONTROL_SUPPORT* pAV1Support;
    }
}



//https://learn.microsoft.com/en-us/windows/win32/api/d3d12video/ns-d3d12video-d3d12_video_encoder_codec_picture_control_support_h264
[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT_H264
{
    public uint MaxL0ReferencesForP;
    public uint MaxL0ReferencesForB;
    public uint MaxL1ReferencesForB;
    public uint MaxLongTermReferences;
    public uint MaxDPBCapacity;
}

//https://learn.microsoft.com/en-us/windows/win32/api/d3d12video/ns-d3d12video-d3d12_video_encoder_codec_picture_control_support_hevc
[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_CODEC_PICTURE_CONTROL_SUPPORT_HEVC
{
    public uint MaxL0ReferencesForP;
    public uint MaxL0ReferencesForB;
    public uint MaxL1ReferencesForB;
    public uint MaxLongTermReferences;
    public uint MaxDPBCapacity;
}
