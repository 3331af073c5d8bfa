/*
 * Input arguments for resolving an input parameter layout: session information and the input map
 * data, both held by value.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_RESOLVE_INPUT_PARAM_LAYOUT_INPUT_ARGUMENTS
{
    public D3D12_VIDEO_ENCODER_INPUT_MAP_SESSION_INFO SessionInfo;

    public D3D12_VIDEO_ENCODER_INPUT_MAP_DATA InputData;
}
