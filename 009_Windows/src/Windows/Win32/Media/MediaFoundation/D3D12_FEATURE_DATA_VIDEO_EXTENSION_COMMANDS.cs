namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_FEATURE_DATA_VIDEO_EXTENSION_COMMANDS
{
    public uint NodeIndex;

    public uint CommandCount;

    public unsafe D3D12_VIDEO_EXTENSION_COMMAND_INFO* pCommandInfos;
}
