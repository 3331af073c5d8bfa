/*
 * Inputs for one motion estimation pass: an input texture and a reference texture, each with its
 * own subresource index, plus a motion vector heap supplied as hints.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_MOTION_ESTIMATOR_INPUT
{
    public global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pInputTexture2D;
    public uint InputSubresourceIndex;
    public global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pReferenceTexture2D;
    public uint ReferenceSubresourceIndex;
    public ID3D12VideoMotionVectorHeap pHintMotionVectorHeap;
}
