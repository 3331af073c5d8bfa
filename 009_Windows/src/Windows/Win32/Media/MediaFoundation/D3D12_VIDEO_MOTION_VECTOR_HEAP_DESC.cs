/*
 * Motion vector heap settings with the same five fields, in the same order, as the motion
 * estimator descriptor: node mask, input format, block size, precision and size range.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC
{
    public uint NodeMask;
    public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT InputFormat;
    public D3D12_VIDEO_MOTION_ESTIMATOR_SEARCH_BLOCK_SIZE BlockSize;
    public D3D12_VIDEO_MOTION_ESTIMATOR_VECTOR_PRECISION Precision;
    public D3D12_VIDEO_SIZE_RANGE SizeRange;
}
