namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_RESOLVE_VIDEO_MOTION_VECTOR_HEAP_OUTPUT
{
    public Windows.Win32.Graphics.Direct3D12.ID3D12Resource pMotionVectorTexture2D;

    public D3D12_RESOURCE_COORDINATE MotionVectorCoordinate;
}
