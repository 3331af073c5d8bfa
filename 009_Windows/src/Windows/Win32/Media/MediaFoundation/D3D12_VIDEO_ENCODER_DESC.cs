/*
 * Describes what a video encoder is created with: the GPU node mask, flags, codec, profile, input
 * pixel format, codec configuration and the highest motion-estimation precision. Its sequential
 * layout must keep the field order of the native struct, or every later field will be read at the
 * wrong offset.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Graphics.Dxgi.Common;


namespace Windows.Win32.Media.MediaFoundation;



//https://learn.microsoft.com/en-us/windows/win32/api/d3d12video/ns-d3d12video-d3d12_video_encoder_desc
[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_DESC
{
    /// <summary>
    /// Bit mask that selects the GPU node or nodes the encoder is created on.
    /// </summary>
    public uint NodeMask;
    public D3D12_VIDEO_ENCODER_FLAGS Flags;
    public D3D12_VIDEO_ENCODER_CODEC EncodeCodec;
    public D3D12_VIDEO_ENCODER_PROFILE_DESC EncodeProfile;
    public DXGI_FORMAT InputFormat;
    public D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION CodecConfiguration;
    public D3D12_VIDEO_ENCODER_MOTION_ESTIMATION_PRECISION_MODE MaxMotionEstimationPrecision;
}

//https://learn.microsoft.com/en-us/windows/win32/api/d3d12video/ne-d3d12video-d3d12_video_encoder_flags
[Flags]
public enum D3D12_VIDEO_ENCODER_FLAGS : int
{
    /// <summary>
    /// NONE is the only value defined, so Flags can only be 0 here.
    /// </summary>
    D3D12_VIDEO_ENCODER_FLAG_NONE = 0x0,
}
