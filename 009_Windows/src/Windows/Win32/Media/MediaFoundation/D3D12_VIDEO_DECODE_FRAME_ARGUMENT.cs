namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_DECODE_FRAME_ARGUMENT
{
    public D3D12_VIDEO_DECODE_ARGUMENT_TYPE Type;

    public uint Size;

    public unsafe void* pData;
}
