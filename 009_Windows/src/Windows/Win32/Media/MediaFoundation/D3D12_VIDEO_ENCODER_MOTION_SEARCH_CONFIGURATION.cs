/*
 * Motion search settings: an on/off switch, whether hint maps come from a CPU buffer or a GPU
 * texture, the search mode, and whether bidirectional reference frames are used.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_MOTION_SEARCH_CONFIGURATION
{
    public Windows.Win32.Foundation.BOOL Enabled;

    public D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE MapSource;

    public D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE MotionSearchMode;

    public Windows.Win32.Foundation.BOOL BidirectionalRefFrameEnabled;
}
