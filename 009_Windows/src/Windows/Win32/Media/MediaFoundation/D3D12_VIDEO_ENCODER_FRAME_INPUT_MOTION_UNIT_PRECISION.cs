/*
 * Defines motion-vector precision as a plain value (0, 1, 2) and the matching support mask as
 * bits. The support bit for a precision p is 1 << p. For example, QUARTER_PIXEL is 2, so its
 * support flag is 1 << 2 = 0x4. Only the support enum is a [Flags] type, so support values can be
 * combined while a precision holds exactly one value.
 */
using System;

namespace Windows.Win32.Media.MediaFoundation;

//https://learn.microsoft.com/en-us/windows/win32/api/d3d12video/ne-d3d12video-d3d12_video_encoder_frame_input_motion_unit_precision
public enum D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION : int
{
    D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_FULL_PIXEL = 0,
    D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_HALF_PIXEL = 0x1,
    D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_QUARTER_PIXEL = 0x2,
}

//https://learn.microsoft.com/en-us/windows/win32/api/d3d12video/ne-d3d12video-d3d12_video_encoder_frame_input_motion_unit_precision_support_flags
[Flags]
public enum D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_SUPPORT_FLAGS : int
{
    D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_SUPPORT_FLAG_NONE = 0x0,
    D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_SUPPORT_FLAG_FULL_PIXEL = 0x1,
    D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_SUPPORT_FLAG_HALF_PIXEL = 0x2,
    D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION_SUPPORT_FLAG_QUARTER_PIXEL = 0x4,
}
