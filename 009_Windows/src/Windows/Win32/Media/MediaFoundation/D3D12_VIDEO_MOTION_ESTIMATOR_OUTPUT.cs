/*
 * Carries the single motion vector heap that receives the results of a motion estimation pass.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_MOTION_ESTIMATOR_OUTPUT
{
    public ID3D12VideoMotionVectorHeap pMotionVectorHeap;
}
