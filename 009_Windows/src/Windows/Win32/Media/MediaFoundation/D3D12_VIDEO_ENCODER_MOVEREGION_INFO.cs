/*
 * Move-region hints: a count and a pointer to move rectangles, plus the search mode, source
 * reference index, motion precision and flags.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_MOVEREGION_INFO
{
    /// <summary>
    /// Element count for pMoveRegions; the count and the pointer must describe the same array.
    /// </summary>
    public uint NumMoveRegions;

    public unsafe D3D12_VIDEO_ENCODER_MOVE_RECT* pMoveRegions;

    public D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_CONFIG MotionSearchModeConfiguration;

    public uint SourceDPBFrameReference;

    public D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION MotionUnitPrecision;

    public D3D12_VIDEO_ENCODER_MOVEREGION_INFO_FLAGS Flags;
}
