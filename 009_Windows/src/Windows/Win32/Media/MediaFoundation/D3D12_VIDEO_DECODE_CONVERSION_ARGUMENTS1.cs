namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_DECODE_CONVERSION_ARGUMENTS1
{
    public Windows.Win32.Foundation.BOOL Enable;

    public Windows.Win32.Graphics.Direct3D12.ID3D12Resource pReferenceTexture2D;

    public uint ReferenceSubresource;

    public Windows.Win32.Graphics.Dxgi.Common.DXGI_COLOR_SPACE_TYPE OutputColorSpace;

    public Windows.Win32.Graphics.Dxgi.Common.DXGI_COLOR_SPACE_TYPE DecodeColorSpace;

    public uint OutputWidth;

    public uint OutputHeight;
}
