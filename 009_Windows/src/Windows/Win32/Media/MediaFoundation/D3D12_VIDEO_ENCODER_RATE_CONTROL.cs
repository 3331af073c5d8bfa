/*
 * Groups a rate-control mode, flags, configuration and target frame rate. Mode and ConfigParams
 * are separate fields, and nothing here checks that they agree.
 */
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_RATE_CONTROL
{
    public D3D12_VIDEO_ENCODER_RATE_CONTROL_MODE Mode;

    public D3D12_VIDEO_ENCODER_RATE_CONTROL_FLAGS Flags;

    public D3D12_VIDEO_ENCODER_RATE_CONTROL_CONFIGURATION_PARAMS ConfigParams;

    public DXGI_RATIONAL TargetFrameRate;
}
