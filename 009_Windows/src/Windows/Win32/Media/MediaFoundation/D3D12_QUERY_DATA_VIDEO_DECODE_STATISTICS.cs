namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_QUERY_DATA_VIDEO_DECODE_STATISTICS
{
    public ulong Status;

    public ulong NumMacroblocksAffected;

    public Windows.Win32.Graphics.Dxgi.Common.DXGI_RATIONAL FrameRate;

    public uint BitRate;
}
