namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_RESOLVE_VIDEO_MOTION_VECTOR_HEAP_INPUT
{
    public ID3D12VideoMotionVectorHeap pMotionVectorHeap;

    public uint PixelWidth;

    public uint PixelHeight;
}
