/*
 * Defines the motion-search mode and its configuration. It also defines per-frame motion-vector
 * input, where MapSource chooses between an opaque GPU buffer and a CPU-side MOVEREGION_INFO in
 * the union.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Windows.Win32.Media.MediaFoundation;

public enum D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE : int
{
    D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_FULL_SEARCH = 0,
    D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_START_HINT = 0x1,
    D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_START_HINT_LIMITED_DISTANCE = 0x2,
}

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_CONFIG
{
    public D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE MotionSearchMode;
    /// <summary>
    /// Limit that goes with MotionSearchMode. Its meaning depends on the mode chosen.
    /// </summary>
    public uint SearchDeviationLimit;
}

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_FRAME_MOTION_VECTORS
{
    /// <summary>
    /// Chooses which overlapping union pointer is read. Only the pointer that matches MapSource is
    /// valid.
    /// </summary>
    public D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE MapSource;
    public _Anonymous_e__Union Anonymous;
    [StructLayout(LayoutKind.Explicit)]
    public struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        public unsafe Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged* pOpaqueLayoutBuffer;
        [FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_MOVEREGION_INFO* pCPUBuffer;
    }
}
