namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_DECODE_REFERENCE_FRAMES
{
    public uint NumTexture2Ds;

    public unsafe Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged** ppTexture2Ds;

    public unsafe uint* pSubresources;

    public unsafe ID3D12VideoDecoderHeap_unmanaged** ppHeaps;
}
