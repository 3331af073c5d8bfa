/*
 * Vector precision with a single member, quarter pel, at zero, which is also the default.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum D3D12_VIDEO_MOTION_ESTIMATOR_VECTOR_PRECISION : int
{
    D3D12_VIDEO_MOTION_ESTIMATOR_VECTOR_PRECISION_QUARTER_PEL = 0,
}
