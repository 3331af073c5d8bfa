namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_RESOURCE_COORDINATE
{
    public ulong X;

    public uint Y;

    public uint Z;

    public uint SubresourceIndex;
}
